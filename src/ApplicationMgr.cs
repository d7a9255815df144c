using System.Collections;
using sluaAux;
using UnityEngine;
using Utils;

/// <summary>
/// 游戏初始化：StartUpScene.StartUp 添加本组件后，依次加载配置表、加载 Lua (玩家数据由 StartUpScene.Awake 创建)，完成后 _bInitOK
/// </summary>
public class ApplicationMgr : MonoBehaviour
{
    public static bool _bInitOK = false;

    /// <summary>
    /// The init step under way: 1 the config tables, 5 the Lua scripts, -1 none.
    /// </summary>
    public int InitOkStep { get; private set; }

    void Awake()
    {
        _bInitOK = false;
        InitOkStep = -1;
        StartCoroutine(Init());
    }

    IEnumerator Init()
    {
        InitOkStep = 1;
        yield return StartCoroutine(ConfigDataMgr.getInstance().LoadAllConfig());

        InitOkStep = 5;
        bool bLuaLoaded = false;
        Singleton<luaSvrManager>.getInstance().StartLuaSvr(() => bLuaLoaded = true);
        while (!bLuaLoaded)
        {
            yield return null;
        }

        InitOkStep = -1;
        _bInitOK = true;
        LogSys.Log("ApplicationMgr: init OK");
    }
}
