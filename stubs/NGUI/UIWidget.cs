// Stand-in for NGUI's widgets (UIWidget, UILabel): they keep their values; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UILabel : UIWidget
{
    public string text = "";
}
