using UnityEngine;

/// <summary>
/// 客户端设置
/// </summary>
public class ClientDefine
{
    /// <summary>
    /// 资源是否从 StreamingAssets 的资源包里读（否则从 Resources 读）
    /// </summary>
    public static bool _IsFirstUseStreamingAssets = false;

    /// <summary>
    /// 音效文件名的后缀，加在 ".ogg" 前面
    /// </summary>
    public static string SUF_NAME = "";

    /// <summary>
    /// 程序版本 "大版本.半年版本.月更版本"
    /// </summary>
    public static string LOCAL_PROGRAM_VERSION
    {
        get { return Application.version; }
    }
}
