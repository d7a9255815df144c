using System.Collections;
using Scene;
using Utils;
using UnityEngine;

/// <summary>
/// 启动界面 (场景的 VersionCheck)：检查版本后开始游戏 (StartUpScene.StartUp)；显示启动提示、进度条与登录按钮
/// </summary>
public class VersionCheckMono : MonoBehaviour
{
    public string tip = "";
    public bool bShowBar = false;
    public float fPercent = 0f;
    public bool bShowLoginBtn = false;

    IEnumerator Start()
    {
        StartUpScene scene = GetComponentInParent<StartUpScene>();
        // The plane on this screen bobs while the check runs.
        scene.SendMessage("InitPlane");
        yield return StartCoroutine(scene.GetVersionXml());
        scene.StartUp();
    }

    /// <summary>
    /// Shows the tip (logged when it changes) and the progress bar.
    /// </summary>
    public void SetTip(string text, bool showBar, float percent)
    {
        if (text != tip)
        {
            LogSys.Log(text);
        }
        tip = text;
        bShowBar = showBar;
        fPercent = percent;
    }

    public void ShowLoginBtn()
    {
        bShowLoginBtn = true;
        bShowBar = false;
    }
}
