/*
 * Serves activity textures by file name, looking in three places in turn: an in-memory texture
 * cache, files saved under persistentDataPath/ActivityImage and listed in ActivityImageConfig.ini,
 * and a network download. InitData runs from Awake and rebuilds the list of local files from the
 * ini's ImageList section. A successful download is cached, recorded in the ini with its URL, and
 * passed to the callback. Callbacks get 0 with a texture or 1 with null. Both dictionaries are
 * static, so every instance shares them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Utils;


public class ActivityImageDowloader : Singleton<ActivityImageDowloader>
{
    void Awake()
    {
        // The local file index is loaded first, because GetActivityTexture uses picUrlList to
        // choose between disk and network.
        InitData();
    }

    /// <summary>
    /// Maps an image file name to the URL it came from, and holds only names whose file existed
    /// when InitData last ran.
    /// </summary>
    static Dictionary<string, string> picUrlList = new Dictionary<string, string>();//本地已下载图片信息
    /// <summary>
    /// 初始化本地Texture数据
    /// </summary>
    public void InitData()
    {
        string sPath = Application.persistentDataPath;
        sPath = sPath.Replace("\\", "/");
        if (!System.IO.Directory.Exists(string.Format("{0}/ActivityImage", sPath)))
        {
            System.IO.Directory.CreateDirectory(string.Format("{0}/ActivityImage", sPath));
            File.SetAttributes(string.Format("{0}/ActivityImage", sPath), FileAttributes.Hidden);
        }
        QuanoRia_INIParser ini = new QuanoRia_INIParser();
        ini.Open(string.Format("{0}/ActivityImage/ActivityImageConfig.ini", sPath));
        // Cleared first so a repeated InitData rebuilds the index instead of failing on duplicate
        // keys in Add.
        picUrlList.Clear();
        Dictionary<string, string> res = ini.GetOneSection("ImageList");
        if (res != null)
        {
            foreach (var entry in res)
            {
                // An entry whose file is gone is left out, so a later request for it goes to the
                // network.
                if (System.IO.File.Exists(string.Format("{0}/ActivityImage/{1}", sPath, entry.Key)))
                {

                    picUrlList.Add(entry.Key, entry.Value);
                }
            }
        }
    }


    static Dictionary<string, Texture2D> savePicList = new Dictionary<string, Texture2D>();//以下载好的图片
    /// <summary>
    /// 获取活动图片
    /// </summary>
    public void GetActivityTexture(string url, QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh callBack)
    {
        // A null or empty URL returns without calling back.
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        string[] strList = url.Split('\\', '/');
        string fileName = strList[strList.Length - 1];
        if (!string.IsNullOrEmpty(fileName))
        {
            if (savePicList.ContainsKey(fileName))
            {
                if (callBack != null)
                {
                    // A cached texture is answered synchronously, before GetActivityTexture
                    // returns. The disk and network paths answer later.
                    callBack(0, savePicList[fileName]);
                }
            }
            else if (picUrlList.ContainsKey(fileName))//本地文件是否存在
            {
                getTextureFromLocal(fileName, callBack);
            }
            else
            {
                getTextureFromNetWork(url, fileName, callBack);
            }
        }
    }

    void getTextureFromLocal(string fileName, QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh callBack)
    {
        string sPath = Application.persistentDataPath;
        StartCoroutine(loadPicFromLocal(string.Format("{0}/ActivityImage/{1}", sPath, fileName), callBack));
    }



    IEnumerator loadPicFromLocal(string filePath, QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh callBack)
    {
        WWW www = new WWW("file://" + filePath);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            if (callBack != null)
            {
                callBack(1, null);
            }
        }
        else if (www.isDone)
        {
            string[] strList = filePath.Split('\\', '/');
            string fileName = strList[strList.Length - 1];
            // Indexer assignment instead of Add covers another load of the same name that finished
            // first.
            if (savePicList.ContainsKey(fileName))
            {
                savePicList[fileName] = www.texture;
            }
            else
            {
                savePicList.Add(fileName, www.texture);
            }
            if (callBack != null)
            {
                callBack(0, www.texture);
            }
        }
        www.Dispose();
    }

    /// <summary>
    /// 通过网络加载
    /// </summary>
    void getTextureFromNetWork(string path, string fileName, QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh callBack)
    {
        string sPath = Application.persistentDataPath;
        Singleton<QuanoRia_AsyncHttpUpDown>.getInstance().DownloadTexture(path, string.Format("{0}/ActivityImage/{1}", sPath, fileName),
            delegate(int resultCode, Texture2D tex)
            {
                // The download reports 0 for success. Any other code is passed on as 1 with a null
                // texture.
                if (resultCode == 0)
                {
                    if (savePicList.ContainsKey(fileName))
                    {
                        savePicList[fileName] = tex;
                    }
                    else
                    {
                        savePicList.Add(fileName, tex);
                    }
                    // Writes file name = URL into ImageList, so the next InitData counts the file
                    // as local.
                    QuanoRia_INIParser ini = new QuanoRia_INIParser();
                    ini.Open(string.Format("{0}/ActivityImage/ActivityImageConfig.ini", sPath));
                    ini.WriteValue("ImageList", fileName, path);
                    ini.Close();
                    if (callBack != null)
                    {
                        callBack(0, tex);
                    }
                }
                else
                {
                    if (callBack != null)
                    {
                        callBack(1, null);
                    }
                }
            });
    }
}
