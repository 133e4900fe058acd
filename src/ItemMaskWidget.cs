/*
 * Fades a mask texture in and out. A non-static mask raises its alpha each frame, turns round at
 * full alpha and calls Remove once alpha falls to zero. A static mask keeps the alpha given to
 * Init.
 */
using UnityEngine;

public class ItemMaskWidget : AbstractWidget
{
    private UITexture texture;
    private bool isStatic;
    private int fadeSpeed = 2;

    void Awake()
    {
        texture = GetComponent<UITexture>();
    }

    public override void Start()
	{
    }

    void Update()
    {
        if (!isStatic)
        {
            texture.alpha += Time.deltaTime * fadeSpeed;

            if (texture.alpha >= 1)
            {
                // Flipping the sign makes the following frames lower the alpha at the same rate.
                fadeSpeed = -fadeSpeed;
            }
            else if (texture.alpha <= 0)
            {
                Remove();
            }
        }
    }

    public ItemMaskWidget Init(float alpha, int? depth, bool staticMask)
    {
        isStatic = staticMask;
        texture.alpha = alpha;
        // A null depth keeps the prefab's depth.
        if (depth.HasValue)
        {
            texture.depth = depth.Value;
        }
        return this;
    }

    public static ItemMaskWidget Create(GameObject parent, float alpha, int? depth, bool staticMask)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemMask"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(0f, 0f, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        return go.GetComponent<ItemMaskWidget>().Init(alpha, depth, staticMask);
    }

    public float Duration
    {
        get
        { 
            // With fadeSpeed 2 this gives 1 / 2 * 2 = 1 second, half of it rising from 0 to 1 and
            // half falling back. Once the fade has turned, fadeSpeed is negative, and so is the
            // result.
            return 1f / this.fadeSpeed * 2;
        }
    }
}
