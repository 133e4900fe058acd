using UnityEngine;

/// <summary>
/// 关卡详情: shows a level's goals and rewards. Start loads the loading screen for the level's race
/// scene; back closes the detail and calls the delegate it was made with.
/// </summary>
public class LevelDetailController : AbstractController
{
    public const string LOADING_SCENE = "LoadingScene";

    private LevelDetailView view;
    private LevelInfo levelInfo;
    private UIEventListener.VoidDelegate backDelegate;

    void Awake()
    {
        view = GetComponent<LevelDetailView>();
    }

    void Start()
    {
        PushView(this);
    }

    private void StartRace(GameObject go)
    {
        Constant.LoadingInfo = levelInfo.TrackInfo.ModelSceneName;
        Application.LoadLevel(LOADING_SCENE);
    }

    public override void Back(GameObject go)
    {
        Remove();
        if (null != backDelegate)
        {
            backDelegate(go);
        }
    }

    /// <summary>
    /// Parents the window beside the PanelRoot object, in the same space.
    /// </summary>
    public static LevelDetailController Create(LevelInfo info, UIEventListener.VoidDelegate callback)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewLevelDetail"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        go.transform.parent = panelRoot.transform.parent;
        go.transform.localPosition = panelRoot.transform.localPosition;
        go.transform.localScale = panelRoot.transform.localScale;

        LevelDetailController controller = go.GetComponent<LevelDetailController>();
        controller.levelInfo = info;
        controller.backDelegate = callback;
        controller.view.Init(info, controller.StartRace, controller.Back);
        return controller;
    }
}
