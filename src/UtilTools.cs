using UnityEngine;

/// <summary>
/// 通用工具
/// </summary>
public class UtilTools
{
    /// <summary>
    /// 播放音效：经常驻的 "Listener" 对象上的 QuanoRia_SoundEffect 播放
    /// </summary>
    /// <param name="strSoundName">音效名</param>
    /// <param name="fVolume">音量</param>
    /// <param name="bStopOthers">是否先停掉正在播放的音效</param>
    public static void PlaySoundEffect(string strSoundName, float fVolume = 1.0f, bool bStopOthers = false)
    {
        GameObject listener = GameObject.Find("Listener");
        if (listener == null)
        {
            listener = new GameObject("Listener");
            listener.AddComponent<AudioListener>();
            Object.DontDestroyOnLoad(listener);
        }
        sound.QuanoRia_SoundEffect effect = listener.GetComponent<sound.QuanoRia_SoundEffect>();
        if (effect == null)
        {
            effect = listener.AddComponent<sound.QuanoRia_SoundEffect>();
        }
        if (bStopOthers)
        {
            effect.Stop();
        }
        effect.Volume = fVolume;
        effect.Play(strSoundName);
    }
}
