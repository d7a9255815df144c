using UnityEngine;
using UnityEngine.EventSystems;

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

    /// <summary>
    /// 点击（指针）是否在UI上
    /// </summary>
    public static bool ClickUI()
    {
        EventSystem es = EventSystem.current;
        return es != null && es.IsPointerOverGameObject();
    }

    private static FPSByTime fpsByTime;

    /// <summary>
    /// 在 time 秒内把帧率提到 fps（如拖动时），之后恢复原帧率；再次调用会延长时间
    /// </summary>
    public static void SetFPSByTime(int fps, float time)
    {
        if (fpsByTime == null)
        {
            GameObject go = new GameObject("FPSByTime");
            Object.DontDestroyOnLoad(go);
            fpsByTime = go.AddComponent<FPSByTime>();
        }
        fpsByTime.Raise(fps, time);
    }

    private class FPSByTime : MonoBehaviour
    {
        private bool raised = false;
        private int normalFPS;
        private float endTime;

        public void Raise(int fps, float time)
        {
            if (!raised)
            {
                normalFPS = Application.targetFrameRate;
                raised = true;
            }
            Application.targetFrameRate = fps;
            endTime = Mathf.Max(endTime, Time.realtimeSinceStartup + time);
        }

        void Update()
        {
            if (raised && Time.realtimeSinceStartup >= endTime)
            {
                Application.targetFrameRate = normalFPS;
                raised = false;
            }
        }
    }
}
