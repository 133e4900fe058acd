/*
 * Runs the loading screen. Start records the first launch time, plays the loading sound, starts
 * loading MainScene asynchronously in a coroutine and loads the saved game data. The coroutine and
 * Update both push the load progress to PreloadView as a percentage.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 加载游戏控制器（加载游戏过程中需要做的工作）
/// 
/// 1.加载游戏数据
/// 2.加载并跳转到主场景
/// 
/// </summary>
public class PreloadController : AbstractController
{

    private PreloadView preloadView;

    /// <summary>
    /// 要加载的场景。
    /// </summary>
    private string mReadyLoadLevel;

    /// <summary>
    /// 场景加载操作。
    /// </summary>
    private AsyncOperation mLevelLoadOperation;

    /// <summary>
    /// 当前进度。
    /// </summary>
    private int mCurrentPrecent = 0;


    /// <summary>
    /// 数据是否加载完成。
    /// </summary>
    private bool mIsLoadedData = false;

    private void Awake()
    {
        // 绑定显示层
        preloadView = GetComponent<PreloadView>();

    }

    private void Start()
    {
        if (string.IsNullOrEmpty(GameSettings.firstLaunchTime))
        {
            // Stored once, as a string of total seconds since DateTime's zero tick in local time.
            GameSettings.firstLaunchTime = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds.ToString();
        }

        AudioUtil.PlaySoundEffect(preloadView.soundBG);

        mReadyLoadLevel = "MainScene";
        // The coroutine runs only up to its first yield here, so mLevelLoadOperation is still null
        // when LoadData is called next.
        StartCoroutine(StartPreloadLevelDataCoroutine());
        LoadData();
    }

    /// <summary>
    /// 预加载数据。
    /// </summary>
    /// <returns>协程指令。</returns>
    IEnumerator StartPreloadLevelDataCoroutine()
    {
        yield return new WaitForEndOfFrame();
        mLevelLoadOperation = Application.LoadLevelAsync(mReadyLoadLevel);

        // 这里必须设置为 true
        mLevelLoadOperation.allowSceneActivation = true;

        // The loop stops at 90% progress; a progress of 0.45 shows 45.
        while (mLevelLoadOperation.progress < 0.9f)
        {
            preloadView.RefreshProgress((int)(mLevelLoadOperation.progress * 100));
            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForEndOfFrame();
    }

    public override void Update()
    {
        GameSettings.CheckGravitySensor();
    
        // Until the load operation exists, the view keeps showing 0.
        if (null != mLevelLoadOperation)
        {
            mCurrentPrecent = (int)(mLevelLoadOperation.progress * 100);
        }

        preloadView.RefreshProgress(mCurrentPrecent);
    }

    public override void Back(GameObject gameObject)
    {

    }

    /// <summary>
    /// 加载游戏数据。
    /// </summary>
    protected void LoadData()
    {
        // 这里需要屏蔽非第一次加载。
        if (mIsLoadedData)
        {
            return;
        }
        mIsLoadedData = true;

        // 加载用户游戏数据
        GameSettings.LoadData();

        // 强制转到下一页。
        if (null != mLevelLoadOperation)
        {
            mLevelLoadOperation.allowSceneActivation = true;
        }
    }

    // Use this for destroy.
    private void OnDestroy()
    {
    }
}
