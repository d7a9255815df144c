using UnityEngine;

/// <summary>
/// 客户端定义
/// </summary>
public static class ClientDefine
{
    /// <summary>
    /// Resources come from the asset bundles shipped in StreamingAssets (unpacked on first use),
    /// not from Resources.
    /// </summary>
    public static bool _IsFirstUseStreamingAssets = true;

    /// <summary>
    /// Sound file name suffix ("" for none).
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
