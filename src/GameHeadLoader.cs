/*
 * Caches player avatar textures by player UUID in static dictionaries shared by all instances, and
 * on disk as Icon/<uuid>.png under persistentDataPath, with an INI section mapping each UUID to
 * the URL its picture came from. InitData reloads that mapping at Awake; LoadHead downloads when
 * the URL is new or changed, loads the saved file when the URL matches but no texture is in
 * memory, and otherwise reuses the memory texture. LoadHeadComplete records the texture and URL in
 * memory and in the INI, then applies it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using SLua;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using Utils;

public class GameHeadLoader : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        // The last instance to run Awake becomes Instance.
        Instance = this;
        InitData();
    }

    void InitData()
    {
        string AppData = UnityEngine.Application.persistentDataPath;
        AppData = AppData.Replace("\\", "/");

        QuanoRia_INIParser parser = new QuanoRia_INIParser();

        // Creates the Icon directory when missing so the PNG files and IconConfig.ini have a
        // folder.
        if (!System.IO.Directory.Exists(string.Format("{0}/Icon", AppData)))
        {
            System.IO.Directory.CreateDirectory(string.Format("{0}/Icon", AppData));
            System.IO.File.SetAttributes(string.Format("{0}/Icon", AppData), FileAttributes.Normal);
        }

        parser.Open(string.Format("{0}/Icon/IconConfig.ini", AppData));

        Dictionary<string, string> list = parser.GetOneSection("IconList");
        if (list != null)
        {
            foreach (var p in list)
            {
                // Entries whose PNG is missing are skipped, so LoadHead downloads those again.
                if (File.Exists(string.Format("{0}/Icon/{1}.png", AppData, p.Key)))
                    picUrlList[p.Key] = p.Value;
            }
        }
        parser.Close();
    }

    public void LoadHead(string headUrl, RawImage head, string playerUUID)
    {
        if (string.IsNullOrEmpty(headUrl)) return;

        if (head == null) return;
        string headPath = Application.persistentDataPath;
        headPath = headPath.Replace("\\", "/");
        headPath = string.Format("{0}/Icon/{1}.png", headPath, playerUUID);
        // Example: a UUID stored with URL u1. LoadHead with u2 downloads; with u1 the first call
        // loads the saved PNG and later calls reuse the memory texture.
        if (picUrlList.ContainsKey(playerUUID))
        {
            if (picUrlList[playerUUID] != headUrl)
            {
                LoadHeadAsync(head, headUrl, headPath, playerUUID);
            }
            else
            {
                if (!savePic.ContainsKey(playerUUID))
                {
                    headPath = "file://" + headPath;
                    StartCoroutine(LoadHeadFromLocal(head, headUrl, headPath, playerUUID));
                }
                else
                {
                    head.texture = savePic[playerUUID];
                }
            }
        }
        else if (savePic.ContainsKey(playerUUID))
        {
            head.texture = savePic[playerUUID];
        }
        else
        {
            LoadHeadAsync(head, headUrl, headPath, playerUUID);
        }
    }

    IEnumerator LoadHeadFromLocal(RawImage head, string downloadUrl, string fileAbsolutePath, string playerUUID)
    {
        WWW www = new WWW(fileAbsolutePath);
        yield return www;
        // On a read error the image keeps its current texture.
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            LoadHeadComplete(head, www.texture, downloadUrl, playerUUID);
        }
    }

    // 异步下载头像
    public void LoadHeadAsync(RawImage head, string downloadUrl, string fileAbsolutePath, string playerUUID)
    {
        LogSys.Log("LoadHead Start:" + downloadUrl);
        Singleton<QuanoRia_AsyncHttpUpDown>.getInstance().DownloadTexture(downloadUrl, fileAbsolutePath,
            delegate (int errorCode, Texture2D tex2d)
            {
                // errorCode is not checked here; a null texture is dropped by LoadHeadComplete.
                this.LoadHeadComplete(head, tex2d, downloadUrl, playerUUID);
            });
    }

    void LoadHeadComplete(RawImage head, Texture2D tex2d, string downloadUrl, string playerUUID)
    {
        // Unity's overloaded == also treats a destroyed RawImage as null, so a late callback for a
        // removed image stops here.
        if (head == null || tex2d == null) return;

        LogSys.Log("LoadHead5");

        savePic[playerUUID] = tex2d;

        if (picUrlList.ContainsKey(playerUUID))
        {
            picUrlList[playerUUID] = downloadUrl;
        }
        else
        {
            picUrlList.Add(playerUUID, downloadUrl);
        }

        // Other waiting images for the same URL get the texture; they are collected first because
        // removing from waitUI inside the foreach would throw.
        List<RawImage> list = new List<RawImage>();
        foreach (KeyValuePair<RawImage, string> p in waitUI)
        {
            if (p.Key != head)
            {
                if (p.Value == downloadUrl)
                {
                    p.Key.texture = tex2d;
                    list.Add(p.Key);
                }
            }
        }

        for (int i = 0; i < list.Count; i++)
        {
            waitUI.Remove(list[i]);
        }
        waitUI.Remove(head);


        LogSys.Log("LoadHead6");
        QuanoRia_INIParser parser = new QuanoRia_INIParser();
        string AppData = Application.persistentDataPath;
        parser.Open(string.Format("{0}/Icon/IconConfig.ini", AppData));
        parser.WriteValue("IconList", playerUUID, downloadUrl);
        parser.Close();
        head.texture = tex2d;
    }


    public static GameHeadLoader Instance;

    private static Dictionary<string, Texture2D> savePic = new Dictionary<string, Texture2D>();
    private static Dictionary<string, string> picUrlList = new Dictionary<string, string>();
    private static Dictionary<RawImage, string> waitUI = new Dictionary<RawImage, string>();
    private static List<string> audioList = new List<string>();
}
