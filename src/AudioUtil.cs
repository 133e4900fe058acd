using UnityEngine;

/// <summary>
/// 音效播放
/// </summary>
public class AudioUtil
{
    /// <summary>
    /// Plays the clip on the object tagged SoundEffect, unless the sound switch is off.
    /// </summary>
    public static void PlaySoundEffect(AudioClip clip)
    {
        if (GameSettings.soundSwitch == (int)GameSettings.SwitchEnum.OFF || clip == null)
        {
            return;
        }
        GameObject effect = GameObject.FindGameObjectWithTag("SoundEffect");
        if (effect != null && effect.audio != null)
        {
            effect.audio.clip = clip;
            effect.audio.Play();
        }
    }
}
