/*
 * Uploads an audio file and, on success, writes the audio info into a chat object and notifies
 * Lua. UpdateAudioFile stores the info and the target object, then starts the upload through
 * JARUtilTools. The inherited onSuccessAbstract callback later reads those stored fields. The
 * other listener callbacks are empty.
 */
using UnityEngine;
using UI.Controller;
using System;
using LuaInterface;
using Utils;



public class GameAudioUpdate : QuanoRia_AsyncHttpResponseListner
{
    public static GameAudioUpdate Instance;

    public override void onStartAbstract()
    {
    }

    public override void onProgressAbstract(long currentSize, long totalSize)
    {

    }
    public override void onFailureAbstract(string statusCode, string msg)
    {
        
    }

    public override void onFinishAbstract()
    {
    }

    public override void onRetryAbstract()
    {
    }

    private GameObject chatGameObject;  //传入chatPopUp

    void Awake()
    {
        Instance = this;
        InitData();
    }



    void Start()
    {
    }
    void Update()
    {
    }

    private void InitData()
    {
        
    }

    string sUpdateAudioInfo = "";
    /// <summary>
    /// Reads whatever UpdateAudioFile stored last, so overlapping uploads report the latest info.
    /// </summary>
    public override void onSuccessAbstract(string statusCode, string filePath, string msg)
    {
        if(chatGameObject != null)
        {
            ComponentData.Get(chatGameObject).Text = sUpdateAudioInfo;
            UIManager.CallLuaFuncCall("BattleMainWin:AudioUpdateComplete", chatGameObject);
        }        
    }

    public void UpdateAudioFile(string sAudioInfo,GameObject chatGo)
    {        
        sUpdateAudioInfo = sAudioInfo;
        chatGameObject = chatGo;
        // sAudioInfo is comma-separated and needs at least one comma. Field 0 is the file name
        // under persistentDataPath/Audio. If field 1 is empty, nothing is uploaded.
        string[] strList = sAudioInfo.Split(',');
        if (string.IsNullOrEmpty(strList[1]))
            return;
        string sPath = Application.persistentDataPath;
        sPath = sPath.Replace("\\", "/");
        sPath = string.Format("{0}/Audio/{1}", sPath, strList[0]);
        sdk.SDKManager.RequestTaiJiDunLoginIpPort();
        
        JARUtilTools tools = UtilTools.GetJARUtilTools();
        if (tools != null)
        {
            tools.asyncHttpUploadFile(sdk.SDKManager.GetSaveUrl(sdk.SDKManager.AudioUpUrl), false,
                strList[0], sPath,
                transform.name);
        }
    }

}
