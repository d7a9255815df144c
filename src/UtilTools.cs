/*
 * Static helpers used across the game. Some create their host object on first use and then reuse
 * it: the sound listener and the frame-rate holder are kept across scene loads, and the message
 * dialog lives under uiRoot. The others read or forward to a component found at call time.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 通用工具
/// </summary>
public class UtilTools
{
    private static JARUtilTools _jarUtilTools;

    /// <summary>
    /// 原生（Android）工具库：文件上传
    /// </summary>
    public static JARUtilTools GetJARUtilTools()
    {
        if (_jarUtilTools == null)
        {
            _jarUtilTools = new JARUtilTools();
        }
        return _jarUtilTools;
    }

    /// <summary>
    /// 数字字符对应的字符串（BigNumber 显示用）
    /// </summary>
    public static readonly System.Collections.Generic.Dictionary<char, string> numberStr = new System.Collections.Generic.Dictionary<char, string>()
    {
        { '0', "0" }, { '1', "1" }, { '2', "2" }, { '3', "3" }, { '4', "4" },
        { '5', "5" }, { '6', "6" }, { '7', "7" }, { '8', "8" }, { '9', "9" }
    };

    /// <summary>
    /// Lua 数字的文本（如 "1e+15"、"12.0"）转成普通数字串（"1000000000000000"、"12"）
    /// </summary>
    public static string LuaNumberConvert(string num)
    {
        if (string.IsNullOrEmpty(num))
            return num;
        string text = num;
        // The sign is set aside and the digits are handled unsigned; a leading '+' is dropped.
        string sign = text[0] == '-' ? "-" : "";
        if (text[0] == '-' || text[0] == '+')
            text = text.Substring(1);
        int exp = 0;
        int e = text.IndexOfAny(new char[] { 'e', 'E' });
        if (e >= 0)
        {
            // A malformed exponent returns the input unchanged.
            if (!int.TryParse(text.Substring(e + 1), out exp))
                return num;
            text = text.Substring(0, e);
        }
        int dot = text.IndexOf('.');
        string digits = dot < 0 ? text : text.Remove(dot, 1);
        // point is where the decimal point falls in digits after the exponent shifts it: "1.5e-3"
        // gives digits "15" and point 1-3 = -2.
        int point = (dot < 0 ? text.Length : dot) + exp;
        // A point at or before the first digit is padded with leading zeros so it sits after one
        // digit: "15" with point -2 becomes "00015" with point 1, which gives "0.0015".
        if (point <= 0)
        {
            digits = new string('0', 1 - point) + digits;
            point = 1;
        }
        // A point past the last digit gets zeros appended: "1e+15" has digits "1" and point 16, so
        // fifteen zeros follow.
        if (point > digits.Length)
            digits += new string('0', point - digits.Length);
        string intPart = digits.Substring(0, point).TrimStart('0');
        string decimalPart = digits.Substring(point).TrimEnd('0');
        if (intPart.Length == 0)
            intPart = "0";
        // Zero returns "0" without a sign, so "-0.0" gives "0".
        if (intPart == "0" && decimalPart.Length == 0)
            return intPart;
        return decimalPart.Length == 0 ? sign + intPart : sign + intPart + "." + decimalPart;
    }

    /// <summary>
    /// 播放音效：经常驻的 "Listener" 对象上的 QuanoRia_SoundEffect 播放
    /// </summary>
    /// <param name="strSoundName">音效名</param>
    /// <param name="fVolume">音量</param>
    /// <param name="bStopOthers">是否先停掉正在播放的音效</param>
    public static void PlaySoundEffect(string strSoundName, float fVolume = 1.0f, bool bStopOthers = false)
    {
        // The listener is found by name on each call. If it is absent, it is made with an
        // AudioListener and kept across scene loads, so later calls find it.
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
        // False when the scene has no EventSystem.
        return es != null && es.IsPointerOverGameObject();
    }

    private static FPSByTime fpsByTime;

    /// <summary>
    /// 在 time 秒内把帧率提到 fps（如拖动时），之后恢复原帧率；再次调用会延长时间
    /// </summary>
    public static void SetFPSByTime(int fps, float time)
    {
        // One holder object is made on the first call and kept across scene loads.
        if (fpsByTime == null)
        {
            GameObject go = new GameObject("FPSByTime");
            Object.DontDestroyOnLoad(go);
            fpsByTime = go.AddComponent<FPSByTime>();
        }
        fpsByTime.Raise(fps, time);
    }

    /// <summary>
    /// Raises Application.targetFrameRate until a real-time deadline, and Update restores it.
    /// </summary>
    private class FPSByTime : MonoBehaviour
    {
        private bool raised = false;
        private int normalFPS;
        private float endTime;

        public void Raise(int fps, float time)
        {
            // Only the first raise records the rate to restore, so overlapping calls never save a
            // raised rate as the normal one.
            if (!raised)
            {
                normalFPS = Application.targetFrameRate;
                raised = true;
            }
            Application.targetFrameRate = fps;
            // The deadline only moves later: a call at t=10 for 5 s, then one at t=11 for 2 s,
            // keeps 15. The newer fps still applies.
            endTime = Mathf.Max(endTime, Time.realtimeSinceStartup + time);
        }

        void Update()
        {
            // realtimeSinceStartup ignores Time.timeScale, so a paused game still restores the
            // rate.
            if (raised && Time.realtimeSinceStartup >= endTime)
            {
                Application.targetFrameRate = normalFPS;
                raised = false;
            }
        }
    }

    /// <summary>
    /// Turns the written line breaks ("\\n") of a text from a table into real ones.
    /// </summary>
    public static string Wrap(string text)
    {
        return text.Replace("\\n", "\n");
    }

    /// <summary>
    /// 启动界面 (VersionCheck) 上的提示文字与进度条
    /// </summary>
    public static void SetServerListTip(string tip, bool bShowBar = false, float fPercent = 0f)
    {
        // Found by type on each call; nothing happens when no VersionCheckMono is loaded.
        VersionCheckMono versionCheck = Object.FindObjectOfType<VersionCheckMono>();
        if (versionCheck != null)
        {
            versionCheck.SetTip(tip, bShowBar, fPercent);
        }
    }

    /// <summary>
    /// 客户端时间（秒）
    /// </summary>
    public static int GetClientTime()
    {
        return (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// 提示框：文字记入日志并显示在 UIRoot 下的 "MessageDialog" 窗口 (无美术资源：空白对象)；
    /// 点击确定隐藏窗口，callback 不为空时调用当前场景上该名字的方法
    /// </summary>
    public static void MessageDialog(string text, string callback)
    {
        Utils.LogSys.Log("MessageDialog: " + text + (string.IsNullOrEmpty(callback) ? "" : " [" + callback + "]"));
        // Reuses an existing "MessageDialog" child of uiRoot; otherwise builds one with the "Text"
        // and "Confirm" children that the Find calls below rely on.
        Transform win = UI.Controller.UIManager.uiRoot.transform.Find("MessageDialog");
        if (win == null)
        {
            win = new GameObject("MessageDialog").transform;
            win.SetParent(UI.Controller.UIManager.uiRoot.transform, false);
            new GameObject("Text").AddComponent<UnityEngine.UI.Text>().transform.SetParent(win, false);
            new GameObject("Confirm").transform.SetParent(win, false);
        }
        win.Find("Text").GetComponent<UnityEngine.UI.Text>().text = text;
        // Assigned with =, so it replaces the handler of an earlier dialog and only this call's
        // callback runs on confirm.
        UIEventListener.Get(win.Find("Confirm").gameObject).onClick = go =>
        {
            win.gameObject.SetActive(false);
            if (!string.IsNullOrEmpty(callback))
                Scene.GameSceneManager.getInstance().SceneMono.SendMessage(callback);
        };
        win.gameObject.SetActive(true);
    }

    /// <summary>
    /// 退出登录
    /// </summary>
    public static void Logout()
    {
        sdk.SDKManager.getInstance().CommonSDKInterface.logout();
    }
}
