/*
 * Ensures one background-music object and one sound-effect object exist when this component wakes,
 * reusing objects already in the scene with those tags and instantiating the prefabs only when
 * none is found.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour {

	public GameObject soundBackgroundPrefab;
	public GameObject soundEffectPrefab;
	private GameObject soundBgObj;
	private GameObject soundEffectObj;
    // Use this for initialization

    void Awake()
    {
        soundBgObj = GameObject.FindGameObjectWithTag("SoundBackground");

        if (null == soundBgObj && null != soundBackgroundPrefab) { 
            soundBgObj = GameObject.Instantiate(soundBackgroundPrefab) as GameObject;

            // Only a newly created music object is set from musicSwitch; a reused one keeps its
            // state. OFF disables TweenVolume before stopping, and other values leave the prefab's
            // state.
            switch (GameSettings.musicSwitch)
            {
                case (int)GameSettings.SwitchEnum.ON:
                    soundBgObj.audio.Play();
                    break;
                case (int)GameSettings.SwitchEnum.OFF:
                    soundBgObj.GetComponent<TweenVolume>().enabled = false;
                    soundBgObj.audio.Stop();
                    break;
                default:
                    break;
            }
        }


        soundEffectObj = GameObject.FindGameObjectWithTag("SoundEffect");
        if (null == soundEffectObj && null != soundEffectPrefab)
        {
            soundEffectObj = GameObject.Instantiate(soundEffectPrefab) as GameObject;
        }
    }
}
