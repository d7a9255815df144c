/*
 * Downloads an image in a coroutine, writes the raw bytes to savePath after creating its folder,
 * then hands the decoded texture to the callback; on a request error nothing is written and the
 * callback gets code 1 and null.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using Utils;

/// <summary>
/// 异步下载：下载图片、存到本地并回调纹理
/// </summary>
public class QuanoRia_AsyncHttpUpDown : Singleton<QuanoRia_AsyncHttpUpDown>
{
    /// <summary>
    /// code 0 on success with the texture, 1 on failure with null.
    /// </summary>
    public delegate void delegateOnDownTextureFinsh(int code, Texture2D tex);

    public void DownloadTexture(string url, string savePath, delegateOnDownTextureFinsh callBack)
    {
        StartCoroutine(Download(url, savePath, callBack));
    }

    IEnumerator Download(string url, string savePath, delegateOnDownTextureFinsh callBack)
    {
        WWW www = new WWW(url);
        // Yielding the WWW waits until the request has finished.
        yield return www;
        if (www.error != null)
        {
            LogSys.LogError("download " + url + ": " + www.error);
            if (callBack != null)
            {
                callBack(1, null);
            }
            yield break;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(savePath));
        // An existing file at savePath is overwritten.
        File.WriteAllBytes(savePath, www.bytes);
        if (callBack != null)
        {
            callBack(0, www.texture);
        }
    }
}
