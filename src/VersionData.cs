using System.IO;
using UnityEngine;

/// <summary>
/// 本地资源版本
/// </summary>
public class VersionData
{
    public const string VERSION_FILE = "version.txt";

    /// <summary>
    /// The resource version (an integer) of version.txt, the unpacked or updated copy in
    /// persistentDataPath first, else the shipped one in streamingAssetsPath; "0" when neither exists.
    /// </summary>
    public static string GetLocalVersion()
    {
        foreach (string folder in new[] { Application.persistentDataPath, Application.streamingAssetsPath })
        {
            string file = Path.Combine(folder, VERSION_FILE);
            if (File.Exists(file))
            {
                return File.ReadAllText(file).Trim();
            }
        }
        return "0";
    }
}
