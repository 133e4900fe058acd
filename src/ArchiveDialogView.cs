/*
 * Fills the archive dialog from ArchiveInfoManager's current archive and the ArchiveInfoData
 * table, and pages through a strip of three archive thumbnails. InitDialog must run first: it
 * wires the exit callback to the button and the background, sets the photo, labels and kill
 * target, then picks the starting window and draws it. UpPage and DownPage move the shared window
 * start currentArcivemnets by three and redraw through UpArchive, which highlights the slot that
 * matches the current progress.
 */
using UnityEngine;

public class ArchiveDialogView : AbstractView
{
	#region 常量池
	#endregion

	#region 变量池
	/// <summary>
	/// 对话框背景图
	/// </summary>
	public UITexture DialogBgSprite;
	/// <summary>
	/// 锚点
	/// </summary>
	public GameObject Panel;
	/// <summary>
	/// 退出锚点
	/// </summary>
	public GameObject ExitPanel;
	/// <summary>
	/// 退出按钮
	/// </summary>
	public ImageButtonWidget ExitButton;
	/// <summary>
	/// 档案名称图
	/// </summary>
	public UISprite ArchiveNameSprite;
	/// <summary>
	/// 档案照片精致边框
	/// </summary>
	public UISprite ArchiveIcon;
	/// <summary>
	/// 档案照片
	/// </summary>
	public UISprite ArchivePhoto;
	/// <summary>
	/// 档案照片
	/// </summary>
	public UISprite [] UIthumb;
	/// <summary>
	/// 当前等级文字
	/// </summary>
	public UILabel LevelLabel;
	/// <summary>
	/// 照片描述
	/// </summary>
	public UILabel DescriptionLabel;
	/// <summary>
	/// 当前等级数字
	/// </summary>
	public UILabel CurrLevelLabel;
	/// <summary>
	///  还要击杀？敌人
	/// </summary>
	public UILabel KillEnemyLabel;
	/// <summary>
	/// 奖励文字 被击杀一次可以获得奖励火花
	/// </summary>
	public UILabel AwardLabel;
	/// <summary>
	/// 缩略图边框
	/// </summary>
	public UISprite[] UIthumbledemo;
	/// <summary>
	/// 档案标签
	/// </summary>
	public UILabel[] UIArchiveName;
	public UILabel[] UILevelLabel;
	public ImageButtonWidget UpButton;//上翻页按钮
	public ImageButtonWidget DownButton;//下翻页按钮
	/// <summary>
	/// 本层控制器
	/// </summary>
	CommonController _storeAndLevelController;
	/// <summary>
	/// 退出回调
	/// </summary>
	private UIEventListener.VoidDelegate _exitCallback;


	#endregion
	private bool IsFadeOut=true;
	
	#region 公共函数
	/// <summary>
	/// 初始化对话框
	/// </summary>
	/// <param name="exitCallback">退出回调函数</param>
	public void InitDialog(UIEventListener.VoidDelegate exitCallback) 
	{
		ExitButton.SetDelegate(exitCallback);
		UIEventListener.Get(DialogBgSprite.gameObject).onClick = exitCallback;
		ArchivePhoto.spriteName = ArchiveInfoManager.GetCurrentArchivement().ImageName;
		ArchiveIcon.spriteName = ArchiveInfoManager.GetCurrentArchivement().SpriteName;
		ArchiveNameSprite.spriteName = ArchiveInfoManager.GetCurrentArchivement().ArchiveNameSprite;
		LevelLabel.text = i18n.GetString(179);
		DescriptionLabel.text = i18n.GetString(180);
		CurrLevelLabel.text = ArchiveInfoManager.sTotalUserMedal.ToString();
		// A next archive exists only while progress+1 is below 10. The label then shows that
		// archive's target minus the medals held; for example, a target of 30 with 22 medals gives
		// 8. At the last archive both labels are hidden.
		if(ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress+1 < 10)
		{
			int enemyleft = ArchiveInfoData.ArchiveInfoArray[ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress+1].Target - ArchiveInfoManager.sTotalUserMedal;
			KillEnemyLabel.text = string.Format(i18n.GetString(182), enemyleft, ArchiveInfoData.ArchiveInfoArray[ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress+1].Name);
			AwardLabel.text = i18n.GetString(183);
		}
		else
		{
			KillEnemyLabel.gameObject.SetActive(false);
			AwardLabel.gameObject.SetActive(false);
		}
		//缩略图
		currentArcivemnets = ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress/3;
		currentArcivemnets *= 3;
		if(currentArcivemnets == 9)
			currentArcivemnets = 7;
		// DownButton is wired to UpPage, which moves the start by +3, and UpButton to DownPage,
		// which moves it by -3.
		DownButton.SetDelegate(UpPage);
		UpButton.SetDelegate(DownPage);
		UpArchive ();
	}
    
	public void MoveOut()
	{
		Panel.GetComponent<SwitchScaleWidget>().Out();
		// Adds a fresh TweenAlpha that fades the dialog from 1 to 0 over 0.2 seconds while the
		// panel scales out; each call adds another component.
		TweenAlpha ta1 = base.gameObject.AddComponent<TweenAlpha>();
		ta1.from = 1;
		ta1.to = 0;
		ta1.duration = 0.2f;
		ta1.method = UITweener.Method.EaseOut;
	}
	#endregion
	private void UpPage(GameObject NULL)
	{
		//向上翻看
		currentArcivemnets += 3;
		// Window starts go 0, 3, 6 and then 7, which keeps the last slot at index 9.
		if(currentArcivemnets > 6)
			currentArcivemnets = 7;
		UpArchive();
	}
	private void DownPage(GameObject NULL)
	{
		//向下翻看
		currentArcivemnets -= 3;
		if(currentArcivemnets < 0)
			currentArcivemnets = 0;
		UpArchive();
	}
	int currentArcivemnets;
	//图标
	private void UpArchive()
	{
		for(int i = 0; i < 3;i++)
		{
			UIthumb[i].spriteName = ArchiveInfoData.ArchiveInfoArray[currentArcivemnets + i].ImageName ;
			UIthumbledemo[i].spriteName = ArchiveInfoData.ArchiveInfoArray[currentArcivemnets + i].SpriteName;
			// The slot whose index equals the current progress gets its target and name wrapped in
			// NGUI colour markup; the other slots show plain text.
			if(currentArcivemnets + i == ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress)
			{
				UILevelLabel[i].text = "[FFE400]"+ArchiveInfoData.ArchiveInfoArray[currentArcivemnets + i].Target.ToString() +"[-]" ;
				UIArchiveName[i].text = "[FFE400]"+ArchiveInfoData.ArchiveInfoArray[currentArcivemnets + i].Name+"[-]";
			}else
			{
				UILevelLabel[i].text = ArchiveInfoData.ArchiveInfoArray[currentArcivemnets + i].Target.ToString() ;
				UIArchiveName[i].text = ArchiveInfoData.ArchiveInfoArray[currentArcivemnets + i].Name;
			}
		}
	}
}
