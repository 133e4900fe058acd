// Stand-in for NGUI's panels, toggles and button helpers (UIPanel, UIDrawCall, UIToggle,
// UICenterOnChild, UIDraggablePanel, UIButton, UIButtonScale, UIPlaySound, UIAtlas, NGUITools):
// they keep their values; nothing is drawn or played.
using System;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public int depth;
    public Vector4 clipRange;
}

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue = 3000;
}

/// <summary>A tap turns it on (or flips it, outside a group); the others of its group go off.
/// A change calls the method named in functionName on eventReceiver, as the prefab sets them.</summary>
public class UIToggle : MonoBehaviour
{
    public int group;
    public GameObject eventReceiver;
    public string functionName = "OnChange";
    private bool state;
    private bool known;

    public bool value
    {
        get { return state; }
        set
        {
            if (known && state == value) return;
            known = true;
            state = value;
            if (value && group != 0)
                foreach (GameObject go in EngineHost.AllObjects())
                {
                    UIToggle other = go.GetComponent<UIToggle>();
                    if (other != null && other != this && other.group == group) other.value = false;
                }
            if (eventReceiver != null) eventReceiver.SendMessage(functionName);
        }
    }

    private void OnClick()
    {
        value = group != 0 || !value;
    }
}

/// <summary>Centres its grid on the child set in closestObj.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public Transform closestObj;

    public void Recenter()
    {
        if (closestObj != null) transform.localPosition = Vector3.zero - closestObj.localPosition;
    }
}

public class UIDraggablePanel : MonoBehaviour
{
    public delegate void OnDragFinished();

    public OnDragFinished onDragFinished;

    public void ResetPosition()
    {
        transform.localPosition = Vector3.zero;
    }
}

public class UIButton : MonoBehaviour
{
}

public class UIButtonScale : MonoBehaviour
{
}

public class UIPlaySound : MonoBehaviour
{
    public AudioClip audioClip;
}

public class UISpriteData
{
    public int width;
    public int height;
}

/// <summary>A blank atlas: every sprite answers the same size.</summary>
public class UIAtlas : UnityEngine.Object
{
    public Texture texture = new Texture();
    public Material spriteMaterial = new Material();

    public UISpriteData GetSprite(string name)
    {
        return new UISpriteData { width = 64, height = 64 };
    }
}

public static class NGUITools
{
    public static float soundVolume = 1f;

    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        UISprite sprite = AddWidget<UISprite>(go);
        sprite.spriteName = spriteName;
        return sprite;
    }

    public static T AddWidget<T>(GameObject go) where T : UIWidget
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        return child.AddComponent<T>();
    }

    public static AudioSource PlaySound(AudioClip clip, float volume)
    {
        return null;
    }
}
