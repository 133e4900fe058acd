/*
 * Edits the hero's name and head image. Start loads both from GameSettings into the input and the
 * face toggles, and keeps copies of the old values. OnNameSubmit stores a cleaned name. Callback
 * saves the chosen head, reports the change against the copies and refreshes views tagged as
 * showing hero info.
 */
using UnityEngine;

public class ItemProfileWidget : AbstractWidget
{
    public UILabel labelBaseInfo;

    public UIInput inputUserName;

    private string mCacheHeroName;

    private string mCacheHeroImg;

    public UILabel labelAccessor;

    public GameObject goFaceGroup;

    public ItemProfileWidget()
    {
    }

    private void Awake()
    {
    }

    public override void Start()
    {
        UMengConstant.CheckFirstPersonalView();
        // These are cached before any edit, so Callback can pass the old name and head to
        // CheckFirstPersonalChange.
        mCacheHeroName = GameSettings.heroName;
        mCacheHeroImg = GameSettings.heroHead;

        inputUserName.value = GameSettings.heroName;

        UIToggle[] toggles = goFaceGroup.GetComponentsInChildren<UIToggle>();

        // Selects the first toggle whose child sprite name equals the saved head; if none matches,
        // none is set here.
        foreach (UIToggle toggle in toggles)
        {
            if (GameSettings.heroHead.Equals(toggle.GetComponentInChildren<UISprite>().spriteName))
            {
                toggle.value = true;
                break;
            }
        }
    }

    /// <summary>
    /// Raises the on name submit event.
    /// </summary>
    public void OnNameSubmit()
    {
        string label = NGUIText.StripSymbols(inputUserName.value);

        if (!string.IsNullOrEmpty(label))
        {
            // Names are cut to 8 characters and the input shows the cut value; a 10-character
            // entry keeps its first 8.
            if (label.Length > 8)
            {
                label = label.Substring(0, 8);
                inputUserName.value = label;
            }
            GameSettings.heroName = label;
        }
        else
        {
            // An entry that is empty after symbols are stripped is rejected, and the stored name
            // reappears.
            inputUserName.value = GameSettings.heroName;
        }
    }

    public void Init()
    {
        AdaptView();
    }

    public void Callback()
    {
        // The face toggle that is on names the hero head.
        foreach (UIToggle toggle in goFaceGroup.GetComponentsInChildren<UIToggle>())
        {
            // If several toggles are on, the last one in child order wins.
            if (toggle.value)
            {
                GameSettings.heroHead = toggle.GetComponentInChildren<UISprite>().spriteName;
            }
        }
        UMengConstant.CheckFirstPersonalChange(mCacheHeroName, mCacheHeroImg);

        GameObject[] goes = GameObject.FindGameObjectsWithTag("TitleBarInfo");
        if (null != goes && goes.Length > 0)
        {
            foreach (GameObject go in goes)
            {
                go.GetComponent<TitleBarInfoWidget>().UpdateHeroInfo(null);
            }
        }

        GameObject goDetailView = GameObject.FindGameObjectWithTag("ViewLevelDetail");
        
        if (null != goDetailView)
        {
            goDetailView.GetComponent<LevelDetailView>().UpdateHeroInfo();
        }
    }

    public static ItemProfileWidget Create(GameObject goParent)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemProfile"));

        go.transform.parent = goParent.transform;
        go.transform.localPosition = new Vector3(0, 0, 0);
        go.transform.localScale = goParent.transform.localScale;
        go.transform.localEulerAngles = goParent.transform.localEulerAngles;

        ItemProfileWidget itemProfileWidget = go.GetComponent<ItemProfileWidget>();

        itemProfileWidget.Init();

        return itemProfileWidget;
    }
}
