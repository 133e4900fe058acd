/*
 * Sets up the main menu. In Start each LabelButtonWidget gets its click delegate from the public
 * delegate fields, and its text or image from numbers, archive totals or GameSettings.
 * PlayBackgroundMusic matches the background audio to the music switch setting.
 */
using UnityEngine;

/// <summary>
/// 游戏主界面视图.
/// </summary>
public class MainView : AbstractView
{

    public LabelButtonWidget buttonFeature;

    public LabelButtonWidget buttonChallenge;

    public LabelButtonWidget buttonOption;

    public LabelButtonWidget buttonLevel;

    public LabelButtonWidget buttonShop;
       
    public LabelButtonWidget buttonAnimate;

    public LabelButtonWidget buttonDictionary;

    public LabelButtonWidget buttonArchive;

    public LabelButtonWidget buttonAbout;

    public LabelButtonWidget buttonAdv;

    public LabelButtonWidget buttonAvatar;


    public GameObject particleBubble;
    
    public DrawerAnimationWidget drawerAnimationWidget;

    public DrawerAvatar mDrawerAvatar;


    /// <summary>
    /// These delegates are read once in Start, so they must be assigned before Start runs.
    /// Reassigning a field later does not change what a button already received.
    /// </summary>
    public UIEventListener.VoidDelegate optionDelegate;

    public UIEventListener.VoidDelegate levelDelegate;

    public UIEventListener.VoidDelegate animateDelegate;

    public UIEventListener.VoidDelegate shopDelegate;

    public UIEventListener.VoidDelegate dictionaryDelegate;
 
    public UIEventListener.VoidDelegate archiveDelegate;

    public UIEventListener.VoidDelegate helpAboutDelegate;

    public UIEventListener.VoidDelegate challengeDelegate;
 
    public UIEventListener.VoidDelegate advDelegate;

    public AudioClip clickBubble;

    public GameObject mGameObjectBubbleGroup;



    private void Awake()
    {
    }

    private void Start()
    {
        buttonFeature.SetDelegate(optionDelegate);
        buttonFeature.SetLabel(150);

        buttonShop.SetDelegate(shopDelegate);
        buttonShop.SetLabel(167);
        
        buttonAnimate.SetDelegate(animateDelegate);
        buttonAnimate.SetLabel(39);
        
        // buttonLevel, buttonAbout and buttonChallenge get a delegate but no label here.
        buttonLevel.SetDelegate(levelDelegate);
       
        buttonDictionary.SetDelegate(dictionaryDelegate);
        buttonDictionary.SetLabel(34);
 
        buttonArchive.SetDelegate(archiveDelegate);
        buttonArchive.SetLabel(36);
 
        buttonAbout.SetDelegate(helpAboutDelegate);
 
        buttonChallenge.SetDelegate(challengeDelegate);
        
        buttonAvatar.SetLabel(ArchiveInfoManager.sTotalUserMedal.ToString());
        buttonAvatar.SetFGImg(ArchiveInfoManager.GetCurrentArchivement().ImageName);

        buttonOption.SetLabel(GameSettings.heroName);
        // The image name is built from the index: avatarIndex 3 gives "Avatar_3".
        buttonOption.SetFGImg("Avatar_"+GameSettings.avatarIndex);

        // The ad button is shown only when a delegate was supplied.
        if (null != advDelegate)
        {
            buttonAdv.gameObject.SetActive(true);
        }
        else
        {
            buttonAdv.gameObject.SetActive(false);
        }

        buttonAdv.SetDelegate(advDelegate);
    }

    private void Update()
    {

    }

    /// <summary>
    /// 设置背景音乐.
    /// </summary>
    public void PlayBackgroundMusic()
    {
        GameObject backgroundManager = GameObject.FindGameObjectWithTag("SoundBackground");
        // Without an object tagged SoundBackground nothing happens.
        if (null != backgroundManager)
        {
            int switcher = GameSettings.musicSwitch;
            // Only ON and OFF act, and each checks isPlaying first, so a playing track is not
            // restarted. Any other value leaves the audio as it is.
            switch (switcher)
            {
                case (int)GameSettings.SwitchEnum.ON:{
                    if (!backgroundManager.audio.isPlaying)
                    {
                        backgroundManager.audio.Play();
                    }
                } 
                break;
                case (int)GameSettings.SwitchEnum.OFF:{
                    if (backgroundManager.audio.isPlaying)
                    {
                        backgroundManager.audio.Stop();
                    }
                  
                } 
                break;
            }
        }
    }

}
