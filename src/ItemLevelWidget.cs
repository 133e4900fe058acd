/*
 * Shows one level entry in a level-selection grid. Create instantiates the prefab, places it in a
 * three-column grid and calls Init, which stores the level, its index and a detail callback, then
 * fills the view. A click hides the main panel through the LevelView on the object tagged "UIRoot"
 * and records the index in GameSettings. A tenth of a second later it opens the level detail with
 * the stored callback. HighLight lays a fading overlay on the entry and destroys it when its tween
 * ends.
 */
using UnityEngine;

public class ItemLevelWidget : AbstractWidget
{
    private LevelInfo levelInfo;
    private int levelIndex;
    private UIEventListener.VoidDelegate detailDelegate;
    private UITexture highlightTexture;
    public UISprite den;
    public UISprite ࠍ;
    public UISprite deo;
    public UISprite ࡳ;
    public UILabel dep;
    public GameObject ࢀ;
    public ItemMedalListWidget ࢢ;

    private static Color normalColor = new UnityEngine.Color(0f, 1f, 1f);
    private static Color highlightColor = new UnityEngine.Color(1f, 1f, 0f, 0.8f);

    void Awake()
    {
        SetDelegate(new UIEventListener.VoidDelegate(OnItemClick));
    }

    public override void Start()
	{
    }

    private void UpdateView(LevelInfo info)
    {
        if (info != null)
        {
            dep.text = info.TrackInfo.TrackName;
            ࢢ.SetMedal(GameSettings.GetLevelMedal(info.levelId));
            // The background sprite is sized from the label after the name is set, 16 units wider,
            // so a 120-wide name gives 136.
            ࠍ.width = dep.width + 16;
        }
        else
        {
            den.alpha = 0f;
            // GetComponentsInChildren also returns this object's own transform, first in the
            // array, so starting at 2 keeps that entry and the next one and destroys every later
            // entry.
            Transform[] children = base.gameObject.GetComponentsInChildren<Transform>();
            for (int i = 2; i < children.Length; i++)
            {
                Object.Destroy(children[i].gameObject);
            }
        }
    }

    private void OnItemClick(GameObject go)
    {
        GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelView>().HidePanMain();
        GameSettings.indexLevelItem = levelIndex;
        // Invoke finds the method by its name, so renaming ShowDetailInvoke breaks the delayed
        // call without a compile error.
        base.Invoke("ShowDetailInvoke", 0.1f);
    }

    protected void ShowDetailInvoke()
    {
        LevelDetailController.Create(levelInfo, detailDelegate);
    }

    public void Unlock()
    {
        Object.Destroy(ࢀ);
    }

    public void HighLight()
    {
        // Clears the new-unlock flag first, then lays a white 280x120 texture at depth 12 over the
        // entry.
        GameSettings.SetLevelNewUnlock(levelInfo, false);

        highlightTexture = NGUITools.AddWidget<UITexture>(base.gameObject);
        highlightTexture.depth = 12;
        highlightTexture.width = 280;
        highlightTexture.height = 120;
        highlightTexture.color = new Color(1, 1, 1, 1); ;

        TweenAlpha tween = highlightTexture.gameObject.AddComponent<TweenAlpha>();
        tween.from = 1;
        tween.to = 0;
        tween.method = UITweener.Method.EaseInOut;
        tween.delay = 0.1f;
        tween.duration = 0.5f;

        // Delay plus duration is 0.1 + 0.5 = 0.6 seconds, so the overlay is destroyed as its alpha
        // reaches 0. The method is looked up by name.
        base.Invoke("HighLightInvoke", tween.duration + tween.delay);
    }

    protected void HighLightInvoke()
    {
        Object.Destroy(highlightTexture.gameObject);
    }

    public ItemLevelWidget Init(LevelInfo info, int index, UIEventListener.VoidDelegate callback)
    {
        levelInfo = info;
        levelIndex = index;
        detailDelegate = callback;
        this.AdaptView();
        UpdateView(info);
        return this;
    }

    public static ItemLevelWidget Create(GameObject parent, int index, LevelInfo info, UIEventListener.VoidDelegate callback)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemLevel"));
        go.transform.parent = parent.transform;
        // Three entries per row, 300 apart, with rows 146 apart: index 4 is column 1, row 1, at
        // (0, -36).
        go.transform.localPosition = new Vector3(-300 + 300 * (index % 3), 110 - 146 * (index / 3), 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        return go.GetComponent<ItemLevelWidget>().Init(info, index, callback);
    }
}
