/*
 * Runs the loading screen. On wake it frees cached resources. It then loads the scene named in
 * Constant.LoadingInfo asynchronously, holding back activation, and passes percent progress to
 * LoadingView. When loading reaches Unity's 0.9 hold point it hands the view a click callback. The
 * first click plays a sound, and 1.35 seconds later StartInvoke lets the scene activate.
 */
using System.Collections;
using UnityEngine;

public class LoadingController : AbstractController
{
    private LoadingView loadingView;
    private AsyncOperation async;
    private int loadLevelMode;
    
    private bool clicked;

    public LoadingController()
    {
    }

    void Awake()
    {
        ReleaseAllResources();
        loadingView = gameObject.GetComponent<LoadingView>();
    }

    void Start()
    {
        UMengConstant.CheckFirstIntoLoading();

        // Nothing loads when Constant.LoadingInfo is null or empty, and in that case the view
        // never receives the click callback.
        if (!string.IsNullOrEmpty(Constant.LoadingInfo))
        {
            StartCoroutine(LoadScene(Constant.LoadingInfo));
        }
    }

    /// <summary>
    /// StartInvoke 用于延迟加载，所有的数据和相关函数都要在这之前弄好
    /// </summary>
    protected void StartInvoke() 
    {
        async.allowSceneActivation = true;      //加载Scene! 正式
        UMengConstant.CheckPassEventFirstPlay(LevelInfoManager.GetSelectedLevelInfo().levelId);
        UMengConstant.CheckFirstClickStart();
        UMengConstant.StartLevel("Level-" + LevelInfoManager.GetSelectedLevelInfo().levelId);
    }

    IEnumerator LoadScene(string prepareToLoadScene)
    {
        yield return new WaitForEndOfFrame();
        async = Application.LoadLevelAsync(prepareToLoadScene);
        async.allowSceneActivation = false;   // 先不加载scene
        // While activation is held back, Unity's progress stops at 0.9 and never reaches 1, so 0.9
        // marks loading as done. A progress of 0.45 is shown as 45.
        while (async.progress < 0.9f)
        {
            loadingView.RefreshProgress((int)(async.progress * 100));
            yield return new WaitForEndOfFrame();
        }
        loadingView.RefreshProgress(ClickToContinue);
        yield return new WaitForEndOfFrame();
    }

    public override void Update()
    {
    }

    public void ClickToContinue(GameObject gameObject)
    {
        if (!clicked)
        {
            clicked = true;
            AudioUtil.PlaySoundEffect(loadingView.clickSound);
            // Invoke finds StartInvoke by its name, so renaming that method breaks this delayed
            // call. The flag stops the view's countdown, which fires this callback every frame
            // once it reaches zero, from scheduling it again.
            Invoke("StartInvoke", 1.35f);
        }
    }

    public override void Back(GameObject backEvent)
    {
        Debug.Log("loading");
    }

    public static void ReleaseAllResources()
    {
        CarFacotry.RelleaseAll();
        MaterialFactory.ReleaseAll();
        // This runs after the two factory release calls, so anything they let go of can be
        // reclaimed by this collection and by the asset unload that follows.
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    public static void ClearAtlas()
    {
        UIAtlas[] atlases = (Resources.FindObjectsOfTypeAll(typeof(UIAtlas)) as UIAtlas[]);
        foreach (UIAtlas go in atlases)
        {
            Debug.Log(go.name);
            if (go.name == "Archive Atlas" || go.name == "Avatar Atlas")
            {    
                Resources.UnloadAsset(go.texture);
                Resources.UnloadAsset(go.spriteMaterial);
            }
        }
    }

    void OnDestroy() {
        ReleaseAllResources();
    }
}
