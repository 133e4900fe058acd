using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡选择界面: a page of level cells for each chapter, with page dots. A tap on an open level
/// hides the grid and opens the level's detail; going back from the detail shows the grid again.
/// Sits on the UIRoot object, where the cells look for it.
/// </summary>
public class LevelView : AbstractView
{
    public GameObject viewLevel;
    public GameObject panMain;
    public UICenterOnChild pages;
    public ItemIndexWidget indexWidget;
    public LabelButtonWidget btnBack;

    private List<ItemLevelWidget[]> cells;

    /// <summary>
    /// Shaped as a click handler for the menu's level button; the cells are built the first time.
    /// </summary>
    public void Show(GameObject go)
    {
        viewLevel.SetActive(true);
        if (null == cells)
        {
            BuildPages();
            ShowGuide();
        }
    }

    /// <summary>
    /// The first time the level screen opens its guide points at the first level; once the second
    /// level takes a tap, the second guide points at that one.
    /// </summary>
    private void ShowGuide()
    {
        if (GuideConstant.NeedShowGuideSimpleLevel())
        {
            SimpleLevelGuide.Create(viewLevel, 0, this);
        }
        else if (GuideConstant.NeedShowGuideSimpleLevel2() && null != GetItemLevelWidget(0, 1).eventDelegate)
        {
            SimpleLevelGuide2.Create(viewLevel, 0, this);
        }
    }

    private void Hide(GameObject go)
    {
        viewLevel.SetActive(false);
    }

    private void BuildPages()
    {
        btnBack.SetDelegate(Hide);
        cells = new List<ItemLevelWidget[]>();
        List<ChapterInfo> chapters = LevelInfoManager.GetLevelChapters();
        for (int page = 0; page < chapters.Count; page++)
        {
            GameObject pageObject = new GameObject("Page" + page);
            pageObject.transform.parent = pages.transform;
            pageObject.transform.localPosition = new Vector3(Screen.width * page, 0f, 0f);
            ItemLevelWidget[] pageCells = new ItemLevelWidget[LevelInfoData.LEVELS_PER_CHAPTER];
            for (int i = 0; i < pageCells.Length; i++)
            {
                // A chapter with fewer levels leaves the rest of its page as empty cells.
                LevelInfo info = i < chapters[page].levels.Count ? chapters[page].levels[i] : null;
                pageCells[i] = ItemLevelWidget.Create(pageObject, i, info, ShowPanMain);
                pageCells[i].name = "ItemLevel" + (page * LevelInfoData.LEVELS_PER_CHAPTER + i);
                SetState(pageCells[i], info);
            }
            cells.Add(pageCells);
        }
        pages.closestObj = pages.transform.Find("Page" + GameSettings.indexLevelPage);
        pages.Recenter();
        indexWidget.Init(chapters.Count, 40, 5);
        indexWidget.SetIndex(GameSettings.indexLevelPage);
    }

    /// <summary>
    /// A locked level keeps its lock and takes no tap, nor does an empty cell; an open level that
    /// was unlocked since it was last shown flashes once.
    /// </summary>
    private void SetState(ItemLevelWidget cell, LevelInfo info)
    {
        if (null == info || GameSettings.GetLevelLocked(info, null, false))
        {
            cell.SetDelegate(null);
            return;
        }
        cell.Unlock();
        if (GameSettings.GetLevelNewUnlock(info))
        {
            cell.HighLight();
        }
    }

    private void ShowPanMain(GameObject go)
    {
        panMain.SetActive(true);
    }

    public void HidePanMain()
    {
        panMain.SetActive(false);
    }

    public ItemLevelWidget GetItemLevelWidget(int page, int index)
    {
        return cells[page][index];
    }

    /// <summary>
    /// Taps on the level screen do nothing until EnableView.
    /// </summary>
    public void DisableView()
    {
        AbstractWidget.DisableAll(viewLevel);
    }

    public void EnableView()
    {
        AbstractWidget.EnableAll(viewLevel);
    }
}
