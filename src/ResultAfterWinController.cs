/*
 * Runs the result screen shown after a win. Create instantiates the prefab and calls Init on its
 * controller before returning it; Awake, which runs during instantiation, has already bound the
 * view's gift and rank buttons to common scenes 0 and 1. Back moves on only once the view reports
 * every treasure opened.
 */
using UnityEngine;

public class ResultAfterWinController : AbstractController
{
    private ResultAfterWinView _view;

    private UIEventListener.VoidDelegate _backR;

    public ResultAfterWinController()
    {
    }

    private void Awake()
    {
        _view = GetComponent<ResultAfterWinView>();
        _view.btnGiftDelegate = BlackR;
        _view.btnRankDelegate = ReturnR;
    }

    private void Start()
    {
        PushView(this);
    }

    public override void Update()
    {
        base.Update();
    }

    private void Init(ResultInfo info)
    {
        ItemAssistantWidget.Create(_view.gameObj, 100, null, false, null);
        _view.Init(info);
        // Back calls this stored handler, so it also leads to common scene 1.
        _backR = ReturnR;
        // At most one guide is queued, and the first guide takes priority over the simple-result
        // one.
        if (GuideConstant.NeedShowGuideOne())
        {
            _view.ShowGuideResultReward("ShowGuideResultRewardInvoke");
        }
        else
        {
            if (GuideConstant.NeedShowGuideSimpleResultWin())
            {
                _view.ShowGuideResultReward("ShowGuideSimpleResultWinInvoke");
            }
        }
    }

    private void BlackR(GameObject go)
    {
        SceneConstant.ShowCommonScene(0);
    }

    private void ReturnR(GameObject go)
    {
        SceneConstant.ShowCommonScene(1);
    }

    public override void Back(GameObject go)
    {
        if (_view.IsTreasureAllOpened())
        {
            _backR(go);
        }
    }

    public static AbstractController Create(ResultInfo info)
    {
        GameObject obj = Instantiate(Resources.Load("Prefab/View/ViewResultAfterWin")) as GameObject;
        obj.GetComponent<ResultAfterWinController>().Init(info);

        return obj.GetComponent<ResultAfterWinController>();
    }
}
