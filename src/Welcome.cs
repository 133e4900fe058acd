/*
 * Splash screen that applies the saved sound switch, sets the global screen ratios and loads
 * PreloadScene after 1.1 seconds.
 */
using UnityEngine;

public class Welcome : MonoBehaviour {
	
	private float time = 0;
	private float showTime = 1.1F;
	            


	public AudioSource sound;
	// Use this for initialization
	void Awake()
	{
		int switchSound=PlayerPrefs.GetInt("sound_switch",(int)GameSettings.SwitchEnum.DEFAULT);
		if(switchSound==(int)GameSettings.SwitchEnum.OFF)
			sound.enabled=false;
	}
	void Start () {

		UMengConstant.CheckFirstLaunch();
		// True when the screen is wider than 16:9. The shorter axis gets a ratio below 1: a
		// 2400x1080 screen gives heightRatio 0.8, and a 1440x1080 screen gives widthRatio 0.75.
		// Constant.ratio copies that value.
		if(1080.0f / Screen.height  >  1920.0f / Screen.width)
		{
			Constant.widthRatio = 1.0f;
			Constant.heightRatio = (1920.0f * Screen.height) / (1080.0f * Screen.width);
			Constant.ratio = Constant.heightRatio;
		}
		else
		{
			Constant.widthRatio = (1080.0f * Screen.width) / (1920.0f * Screen.height);
			Constant.heightRatio = 1.0f;
			Constant.ratio = Constant.widthRatio;
		}
	}
	
	// Update is called once per frame
	void Update () {
		time+=Time.deltaTime;
		if(time>showTime)
		{
		
			Application.LoadLevel("PreloadScene");
		}
	}
	

}
