// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture): they keep their values;
// nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public int depth;
    public Pivot pivot = Pivot.Center;
    public UIDrawCall drawCall;
    public int width;
    public int height;
    public Color color = Color.white;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
}

public class UITexture : UIWidget
{
}
