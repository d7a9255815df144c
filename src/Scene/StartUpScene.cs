/*
 * Runs the client's startup scene. Awake finds or creates the persistent Listener, Singleton and
 * UIRoot objects, shows the version-check UI, starts the notice download and subscribes to socket
 * connect and reconnect events. StartUp finds or creates ApplicationMgr and sets _startUpStep to
 * 1. Update then shows load progress until ApplicationMgr._bInitOK is set, and after that moves
 * through steps 2 to 4 in order: preload common resources, load atlases and open WaitingWin, then
 * start the Lua login and unpack or preload resources. Other members return to login, restart the
 * version check, send HTTP requests and compare local versions with a remote XML.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UI.Controller;
using Utils;
using player;
using System;
using asset;
using assetloader;
using object_c;
using UnityEngine.UI;
using EventManager;
using UnityEngine.Networking;
using sdk;
using System.Security;
using Mono.Xml;
using System.Xml.Linq;

namespace Scene
{
    /// <summary>
    /// Scene component that Lua can see; it registers itself as GameSceneManager's SceneMono in
    /// Awake.
    /// </summary>
    [SLua.CustomLuaClass]
    public class StartUpScene : BaseScene
    {
        /// <summary>
        /// Signature for the CheckFileExist callback; it receives the caller's flag and path
        /// unchanged, whether or not the file appeared.
        /// </summary>
        public delegate void FileCheckCallback(bool bValue, string filePath);

        /// <summary>
        /// Set only by StartUp; until then Update returns at once, so _applicationMgr is never read
        /// before StartUp assigns it.
        /// </summary>
        private bool _bStartUp = false;
        /// <summary>
        /// Startup stage: 0 before StartUp, 1 after it, then 2, 3 and 4 as Update advances;
        /// ReturnToLogin jumps straight to 4.
        /// </summary>
        private int _startUpStep = 0;
        /// <summary>
        /// Assigned in StartUp; Update reads its InitOkStep every frame.
        /// </summary>
        private ApplicationMgr _applicationMgr = null;
        public static string bindString = "";
        /// <summary>
        /// Both camera fields are static and are filled in Start from the Cameras/SceneCamera
        /// child.
        /// </summary>
        public static Transform _tfSceneCamera;
        public static Camera _sceneCamera;
        /// <summary>
        /// Static reference to the single Listener object that Awake keeps across scene loads.
        /// </summary>
        public static GameObject _listenerObject;

        public string _tmpLoginUrl;//从固定信道，读取版本号，更新中心地址，登录地址

        /// <summary>
        /// Builds the persistent root objects first, so that CheckGameHead and UIManager can later
        /// find them by name.
        /// </summary>
        void Awake()
        {
            base.bCanClick = false;
            Input.multiTouchEnabled = false;

            // Reuses an existing Listener from an earlier load, so only one AudioListener object
            // is created here.
            _listenerObject = GameObject.Find("Listener");
            if (_listenerObject == null)
            {
                _listenerObject = new GameObject("Listener");
                _listenerObject.AddComponent<AudioListener>();
            }
            DontDestroyOnLoad(_listenerObject);

            GameObject singletonRoot = GameObject.Find("Singleton");
            if (singletonRoot == null)
            {
                singletonRoot = new GameObject("Singleton");
                singletonRoot.transform.position = new Vector3(0, 0, 0);
            }
            DontDestroyOnLoad(singletonRoot);

            // Same find-or-create pattern for the UI root, which is stored in UIManager.uiRoot.
            UIManager.uiRoot = GameObject.Find("UIRoot");
            if (UIManager.uiRoot == null)
            {
                UIManager.uiRoot = new GameObject("UIRoot");
                UIManager.uiRoot.transform.position = Vector3.zero;
            }
            DontDestroyOnLoad(UIManager.uiRoot);

            // Creates both singletons up front; the App Store check below relies on SDKManager.
            SDKManager.getInstance();
            SpriteAtlasTools.getInstance();

            // ObjectCCallback is added to the singleton root only on App Store builds, and only if
            // it is not already there.
            if (SDKManager.isAppStoreVersion())
            {
                ObjectCCallback objCCallback = singletonRoot.GetComponent<ObjectCCallback>();
                if (objCCallback == null)
                {
                    singletonRoot.AddComponent<ObjectCCallback>();
                    LogSys.Log("XXXXXXXXXXXXXXXX--Add ObjectCCallback--XXXXXXXXXXXXXXXX");
                }
            }

            // Runs after UIRoot is set up; objects tagged "uiroot" after the first one in the
            // returned array are destroyed.
            DestroyUnUsedUIRoot();

            // Throws if the VersionCheck child is missing; CheckGameHead runs before the
            // version-check UI becomes active.
            GameObject uiVersionCheckRoot = transform.Find("VersionCheck").gameObject;
            CheckGameHead();
            uiVersionCheckRoot.gameObject.SetActive(true);

            // Registers this scene so that StartUp later sees a StartUpScene here and skips
            // sceneLoadCompleteAndInit.
            GameSceneManager.getInstance().SceneMono = this;

            // 获取公告 (写入玩家数据，故先创建)
            GameDataMgr.InitData();
            GetNotice();

            //监听客户端网络通信消息
            EventSystem.RegisterEvent(EventID.SOKECT_CONNECT_RESULT, OnEventSocketConnectOK);
            // Both handlers only forward the result to the Lua LoginController.
            EventSystem.RegisterEvent(EventID.SOKECT_CHANGE_RESULT, OnEventSocketChangeOK);
        }

        

        /// <summary>
        /// Adds a GameHeadLoader to the object named UIRoot at most once; if no such object exists,
        /// nothing is added.
        /// </summary>
        void CheckGameHead()
        {
            GameObject uiRoot = GameObject.Find("UIRoot");
            if (uiRoot != null)
            {
                GameHeadLoader gameHeadLoader = uiRoot.GetComponent<GameHeadLoader>();
                if (gameHeadLoader == null)
                {
                    uiRoot.AddComponent<GameHeadLoader>();
                }
            }
        }

        /// <summary>
        /// True only when VersionCheck and all of its parents are active.
        /// </summary>
        public bool VersionCheckIsShow()
        {
            return transform.Find("VersionCheck").gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Starts endless 3-second yoyo tweens: the plane rises 20 units while its shadow sinks 20,
        /// shrinks to 0.7 scale and fades its image to 0.5 alpha, so the two move in opposite
        /// directions.
        /// </summary>
        void InitPlane()
        {
            Transform root = transform.Find("VersionCheck").Find("Container/Plane");
            Transform plane = root.Find("Plane");
            Transform shadow = root.Find("Shadow");
            Image img = shadow.GetComponent<Image>();

            plane.DOLocalMoveY(plane.transform.localPosition.y + 20f, 3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
            shadow.DOLocalMoveY(shadow.transform.localPosition.y - 20f, 3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
            shadow.DOScale(0.7f, 3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
            img.DOFade(0.5f, 3f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
        }

        /// <summary>
        /// Does not call base.Start; StartUp calls it later. It sends device code "1", initialises
        /// the tool and common SDKs and caches the scene camera.
        /// </summary>
        public override void Start()
        {
            //开始游戏时，发送品牌唯一识别码
            SDKManager.getInstance().sendNewbieguideDeviceUniqueIdentifier("1");
            SDKManager.getInstance().initToolSDK();
            SDKManager.getInstance().initCommonSDK();

            _tfSceneCamera = transform.Find("Cameras/SceneCamera");
            _sceneCamera = _tfSceneCamera.GetComponent<Camera>();
        }

        /// <summary>
        /// With zero tagged objects nothing happens; with one it is kept; with three the first is
        /// kept and two are destroyed.
        /// </summary>
        void DestroyUnUsedUIRoot()
        {
            GameObject[] uiRootArray = GameObject.FindGameObjectsWithTag("uiroot");
            int iCount = uiRootArray.Length;
            if (iCount >= 1)
            {
                //保留第一个
                DontDestroyOnLoad(uiRootArray[0]);
            }
            if (iCount >= 2)
            {
                //从第二个开始销毁
                for (int i = 1; i < iCount; i++)
                {
                    Destroy(uiRootArray[i]);
                }
            }
        }

        /// <summary>
        /// Runs only after StartUp. Before _bInitOK it updates the tip for init steps 1 and 5;
        /// after it, at most one stage advances per frame, each waiting for its own condition.
        /// </summary>
        public override void Update()
        {
            if (!_bStartUp)
            {
                return;
            }
            base.Update();
            
            int iInitStep = _applicationMgr.InitOkStep;
            if (!ApplicationMgr._bInitOK)
            {
                if (iInitStep != -1)
                {
                    switch (iInitStep)
                    {
                        case 1:
                            {
                                // Config progress is a fraction; for example 0.456 becomes 45.6
                                // and is floored to "45".
                                float fLoadPercent = ConfigDataMgr.getInstance().GetConfigLoadProcess();
                                UtilTools.SetServerListTip(GameText.Format("initingLoadXml", Mathf.FloorToInt((fLoadPercent * 100)).ToString()));
                            }
                            break;
                        case 5:
                            {
                                // _loadLuaPercent is on a 0–100 scale; 60 becomes a bar fraction
                                // of 0.6, while the text shows "60".
                                float fLoadPercent = sluaAux.luaSvrManager._loadLuaPercent / 100f;
                                string strFormat = GameText.Format("loadingNotice", sluaAux.luaSvrManager._loadLuaPercent.ToString());
                                UtilTools.SetServerListTip(strFormat, true, fLoadPercent);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            if (ApplicationMgr._bInitOK)
            {
                // Step 1 moves on as soon as init completes; the tip is set after StartUp_step2
                // starts preloading.
                if (_startUpStep == 1)
                {
                    StartUp_step2();

                    UtilTools.SetServerListTip(GameText.GetStr("preloadSource"));
                }
                else if (_startUpStep == 2 && AssetManager.IsPreLoadComplete())
                {
                    // Waits until AssetManager reports the common preload is complete.
                    StartUp_step3();
                }
                else if (_startUpStep == 3 && UIManager.IsWinShow("WaitingWin"))
                {
                    // WaitingWin was created in step 3; step 4 waits until UIManager reports it
                    // shown.
                    StartUp_step4();
                }
            }
        }
        
        /// <summary>
        /// Starts login through the common SDK interface.
        /// </summary>
        void ________thirdPartyLogin()
        {
            //第三方登录
            SDKManager.getInstance().CommonSDKInterface.login();
        }

        /// <summary>
        /// Sends device code "5".
        /// </summary>
        void sendDeviceUniqueIdentifierNewBie()
        {
            // 发送登录页面打开时新手引导的，设备唯一识别码
            SDKManager.getInstance().sendNewbieguideDeviceUniqueIdentifier("5");
        }

        /// <summary>
        /// Starts the sequence: sends device code "2", sets _bStartUp so Update begins polling, and
        /// finds or creates the persistent ApplicationMgr object.
        /// </summary>
        public void StartUp()
        {
            //发送热补丁更新安装启动的设备唯一识别码
            SDKManager.getInstance().sendNewbieguideDeviceUniqueIdentifier("2");
            _bStartUp = true;
            GameObject appManager = GameObject.Find("ApplicationMgr");
            if (appManager == null)
            {
                appManager = new GameObject("ApplicationMgr");
                appManager.transform.position = new Vector3(0, 0, 0);
                _applicationMgr = appManager.AddComponent<ApplicationMgr>();
            }
            else
            {
                _applicationMgr = appManager.GetComponent<ApplicationMgr>();
            }
            GameObject.DontDestroyOnLoad(appManager);

            // If no scene is registered or it is not a StartUpScene, the scene manager is told
            // that "startUpScene" finished loading, with a default SceneConfig.
            BaseScene sceneMono = GameSceneManager.getInstance().SceneMono;
            bool bType = (sceneMono is StartUpScene);
            if (sceneMono == null || !bType)
            {
                SceneConfig st = new SceneConfig();
                GameSceneManager.getInstance().sceneLoadCompleteAndInit("startUpScene", st);
            }

            // The base Start runs here rather than in the overridden Start.
            base.Start();

            // Update starts from step 1 once ApplicationMgr reports that init is complete.
            _startUpStep = 1;
            UtilTools.SetServerListTip("检查资源中...");
        }

        /// <summary>
        /// Moves to stage 2; Update waits for this preload before step 3.
        /// </summary>
        void StartUp_step2()
        {
            //加载常用的公共资源
            _startUpStep = 2;
            AssetManager.PreLoadCommonResources();
        }

        /// <summary>
        /// Moves to stage 3, starts atlas loading and creates WaitingWin without showing it.
        /// </summary>
        void StartUp_step3()
        {
            _startUpStep = 3;
            SpriteAtlasTools.getInstance().StartLoadAtlas();
            UIManager.CreateLuaWin("WaitingWin", false);
        }

        /// <summary>
        /// Final stage: hands control to the Lua login and starts resource unpacking or preloading.
        /// </summary>
        void StartUp_step4()
        {
            _startUpStep = 4;
            UIManager.CallLuaFuncCall("LoginController:StartLogin");

            StartUnpackAndPreload();
        }

        /// <summary>
        /// When streaming assets are used for the first time and are not yet unpacked, preload
        /// starts from the unpack EventFinished handler, so it runs after unpacking; otherwise it
        /// starts at once.
        /// </summary>
        void StartUnpackAndPreload()
        {
            if (ClientDefine._IsFirstUseStreamingAssets && !AssetSingleton<UnpackResourcesAsset>.getInstance().IsUnpacked())
            {
                AssetSingleton<UnpackResourcesAsset>.getInstance().EventFinished += () =>
                {
                    AssetSingleton<PreloadCacheResourcesAsset>.getInstance().StartPreload();
                };
                AssetSingleton<UnpackResourcesAsset>.getInstance().StartUnpack();
            }
            else
            {
                AssetSingleton<PreloadCacheResourcesAsset>.getInstance().StartPreload();
            }
        }

        /// <summary>
        /// Setting stage 4 stops Update from matching any step. It shows the version-check UI with
        /// its login button and, if LoadingWin exists, shows it for 0.5 seconds before HideWaitWin
        /// hides it.
        /// </summary>
        public void ReturnToLogin()
        {
            _startUpStep = 4;//回到登陆界面

            VersionCheckMono versionCheck = transform.Find("VersionCheck").GetComponent<VersionCheckMono>();
            versionCheck.gameObject.SetActive(true);//显示升级提示
            versionCheck.ShowLoginBtn();//显示输入按钮

            GameObject uiRoot = GameObject.Find("UIRoot");
            if (uiRoot == null)
            {
                return;
            }
            Transform waitingUi = uiRoot.transform.Find("LoadingWin");
            if (waitingUi != null)
            {
                waitingUi.gameObject.SetActive(true);
                base.Invoke("HideWaitWin", 0.5f);
            }
        }

        /// <summary>
        /// Hides LoadingWin and cancels any pending HideWaitWin call; ReturnToLogin invokes it with
        /// a delay.
        /// </summary>
        public void HideWaitWin()
        {
            GameObject uiRoot = GameObject.Find("UIRoot");
            if (uiRoot == null)
            {
                return;
            }
            Transform waitingUi = uiRoot.transform.Find("LoadingWin");
            if (waitingUi != null)
            {
                waitingUi.gameObject.SetActive(false);
                base.CancelInvoke("HideWaitWin");
            }
        }

        /// <summary>
        /// Replaces VersionCheckMono with a new instance so its startup runs again; Unity destroys
        /// the old component at the end of the frame, so both exist briefly.
        /// </summary>
        public void RestartVersionUpdate()
        {
            Component versionCheck = transform.Find("VersionCheck");
            VersionCheckMono versionCheckMono = versionCheck.GetComponent<VersionCheckMono>();
            if (versionCheckMono != null)
            {
                Destroy(versionCheckMono);
            }
            versionCheck.gameObject.SetActive(true);
            versionCheck.gameObject.AddComponent<VersionCheckMono>();
        }

        public void CheckFileExist(bool bValue, string filePath, FileCheckCallback func)
        {
            StartCoroutine(CheckFileExist_Callback(bValue, filePath, func));
        }

        /// <summary>
        /// Checks every 0.1 s until the file exists or the UtilTools.GetClientTime reading has
        /// grown by more than 10 since the start; then, if func is set, waits another 0.2 s and
        /// calls it.
        /// </summary>
        IEnumerator CheckFileExist_Callback(bool bValue, string filePath, FileCheckCallback func)
        {
            int iCurTime = UtilTools.GetClientTime();
            do
            {
                yield return new WaitForSeconds(0.1f);
            }
            while (!System.IO.File.Exists(filePath) && ((UtilTools.GetClientTime() - iCurTime) <= 10));

            if (func != null)
            {
                yield return new WaitForSeconds(0.2f);
                func.Invoke(bValue, filePath);
            }
        }

        /// <summary>
        /// Removes every double-quote character.
        /// </summary>
        private string extractString(string str)
        {
            return str.Replace("\"", "");
        }

        //全局使用的 http test
        public void PostHttpMessage(string targetUrl, string sPostParam)
        {
            StartCoroutine(PostHttpMessageAsync(targetUrl, sPostParam));
        }

        /// <summary>
        /// sPostParam holds comma-separated key=value pairs; "a=1,b=2" adds fields a=1 and b=2. A
        /// pair without '=' throws IndexOutOfRangeException, and the response is not read.
        /// </summary>
        IEnumerator PostHttpMessageAsync(string targetUrl, string sPostParam)
        {
			WWWForm postForm = new WWWForm();
			string[] paramDic = sPostParam.Split(',');

			foreach (string param in paramDic) 
			{
				string[] keyandvalue = param.Split('=');
				postForm.AddField (keyandvalue [0], keyandvalue [1]);
			}
				
            using WWW www = new WWW(targetUrl, postForm);
            yield return www;
        }

		public void SendHttpMessage(string targetUrl) 
		{
			StartCoroutine(SendHttpMessageAsync(targetUrl));
		}

		/// <summary>
		/// Sends a GET request and ignores the response; the WWW is disposed when the coroutine
		/// ends.
		/// </summary>
		IEnumerator SendHttpMessageAsync(string targetUrl)
		{
			using WWW www = new WWW (targetUrl);
			yield return www;
		}

        #region 客户端socket连接通知
        /// <summary>
        /// The "result" argument defaults to true when it is absent, so a missing argument counts
        /// as success.
        /// </summary>
        public void OnEventSocketConnectOK(EventManager.EventMultiArgs args)
        {
            bool result = args.GetArg<bool>("result", true);
            if (result)
            {
                //通知客户端连接服务器成功
                UIManager.CallLuaFuncCall("LoginController:SocketConnectOK");
            }
            else
            {
                UIManager.CallLuaFuncCall("LoginController:SocketConnectFailed");
            }
        }
        #endregion
        #region 客户端socket重连通知
        /// <summary>
        /// Same pattern as the connect handler, but for reconnects.
        /// </summary>
        public void OnEventSocketChangeOK(EventManager.EventMultiArgs args)
        {
            bool result = args.GetArg<bool>("result", true);
            if (result)
            {
                //客户端重连服务器成功
                UIManager.CallLuaFuncCall("LoginController:SocketChangeOK");
            }
            else
            {
                UIManager.CallLuaFuncCall("LoginController:SocketChangeFailed");
            }
        }
        #endregion
        #region 公告

        //获取公告
        public void GetNotice()
        {
            StartCoroutine(GetNoticeXml());
        }

        //版本检查
        public void CheckIsNeedUpdate()
        {
            StartCoroutine(GetVersionXml());
        }

        //获取公告
        IEnumerator GetNoticeXml()
        {
            // With no notice URL set, nothing is fetched and the player's notice is left
            // unchanged.
            if (string.IsNullOrEmpty(SDKManager.NoticeUrl))
            {
                yield break;
            }

            // Adding the client time as "p" makes each request URL different.
            string url = SDKManager.NoticeUrl + "?p=" + UtilTools.GetClientTime();

            yield return new WaitForSeconds(1);

            if (url == null || url.Trim().Equals(""))
            {
                LogSys.Log("can not find notice");
                yield break;
            }
            // Makes up to three download attempts in total; only the third failure is logged and
            // shown to the player.
            WWW www = new WWW(url);
            //等待下载完成
            yield return www;

            if (www.error != null)
            {
                www = new WWW(url);
                //等待下载完成
                yield return www;
            }
            if (www.error != null)
            {
                www = new WWW(url);
                yield return www;
            }
            if (www.error != null)
            {
                LogSys.LogError(www.error);
                UtilTools.MessageDialog(GameText.GetStr("loadingNoticeFailed"), "");
            }
            else
            {
                // Parses only on success; the WWW is disposed on both paths.
                ParseNoticeXML(www.text);
            }
            www.Dispose();
        }

        //解析公告
        public void ParseNoticeXML(string xml)
        {
            SecurityParser sParser = new SecurityParser();

            try
            {
                sParser.LoadXml(xml);
                var children = sParser.ToXml().Children;
                foreach (SecurityElement securityElement in children)
                {
                    if (securityElement.Tag == "Content")
                    {
                        string content = securityElement.Attribute("text");
                        var switchValue = securityElement.Attribute("switch");

                        GameDataMgr.PLAYER_DATA.setNoticeStr(content);
                        if (string.IsNullOrEmpty(switchValue) || switchValue == "0")
                        {
                            GameDataMgr.PLAYER_DATA.NoticeSwitch = false;
                        }
                        else
                        {
                            GameDataMgr.PLAYER_DATA.NoticeSwitch = true;
                        }
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                LogSys.LogError(e.Message);
            }
        }
        #endregion

        #region 游戏版本
        /// <summary>
        /// Downloads the version XML; a failed download or an empty body ends without any message.
        /// </summary>
        public IEnumerator GetVersionXml()
        {
            string url = SDKManager.VersionXMLUrl + "?p=" + UtilTools.GetClientTime();

            using WWW www = new WWW(url);

            //等待下载完成
            yield return www;

            // save the content (if any)
            XDocument docTemp = null;
            if (www.isDone && string.IsNullOrEmpty(www.error))
            {
                if (www.text.Length == 0)
                {
                    yield break;
                }

                // parse
                docTemp = XDocument.Parse(www.text);
                if (docTemp == null)
                {
                    yield return null;
                }

                // Checks each programVersion in document order. A remote program version newer
                // than LOCAL_PROGRAM_VERSION shows the update dialog and stops; an equal one goes
                // on to the resource-version check below.
                foreach (var programVersionElement in docTemp.Root.Descendants("programVersion"))
                {
                    var versionAttr = programVersionElement.Attribute("version");
                    // Throws NullReferenceException if a programVersion element has no version
                    // attribute.
                    var version = versionAttr.Value;

                    int compareProgramResult = CompareProgramVersion(ClientDefine.LOCAL_PROGRAM_VERSION, version);
                    if (compareProgramResult == -1)
                    {
                        UtilTools.MessageDialog(GameText.GetStr("check_version_update1"), "CheckIsNeedUpdate");
                        yield break;
                    }
                    else if (compareProgramResult == 0)
                    {
                        //比较资源更新
                        string curVersion = VersionData.GetLocalVersion();
                        foreach (var sourceElement in programVersionElement.Descendants("sourceVersion"))
                        {
                            if (sourceElement.Attribute("version") != null)
                            {
                                var sourceVersion = sourceElement.Attribute("version").Value;
                                // The first sourceVersion newer than the local resource version
                                // sets PlayerPrefs "check_update" to 1 and shows the same dialog
                                // as a program update.
                                if (CompareVersion(curVersion, sourceVersion) == -1)
                                {
                                    PlayerPrefs.SetInt("check_update", 1);
                                    UtilTools.MessageDialog(GameText.GetStr("check_version_update1"), "CheckIsNeedUpdate");
                                    yield break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 执行退出登录操作，并退出到登录界面
        /// </summary>
        public static void ReturnToLoginAndUpdate()
        {
            //执行退出登录操作，并退出到登录界面
            UtilTools.Logout();
            GameDataMgr.ClearAllData();
            UIManager.CallLuaFuncCall("ReturnToLoginScene");

            //执行本地检查版本更新
            GameObject sceneRoot = GameObject.Find("Scene");
            if (sceneRoot)
            {
                StartUpScene startUpScene = sceneRoot.GetComponent<StartUpScene>();
                if (startUpScene)
                {
                    startUpScene.RestartVersionUpdate();
                }
            }
        }

        /// <summary>
        /// Compares the two values as whole integers, and text that does not parse counts as 0;
        /// "12" against "15" gives -1, "15" against "12" gives 1.
        /// </summary>
        static int CompareVersion(string sVersionSrc, string sVersionDes)
        {
            int iResult = 0;
            int versionSrc = 0;
            int versionDes = 0;
            int.TryParse(sVersionSrc, out versionSrc);
            int.TryParse(sVersionDes, out versionDes);

            if (versionSrc < versionDes)
            {
                return -1;
            }
            else if (versionSrc > versionDes)
            {
                return 1;
            }

            return iResult;
        }

        /// <summary>
        /// Compares three dot-separated parts in order, and the first difference decides. "1.2.10"
        /// against "1.3.0" gives -1 at the second part. A part that does not parse counts as 0, and
        /// a missing part throws only if it is reached, so "2.0" against "1.5.3" returns 1.
        /// </summary>
        static int CompareProgramVersion(string sVersion1, string sVersion2)
        {
            string[] s1 = sVersion1.Split('.');
            string[] s2 = sVersion2.Split('.');

            //这个是最大的大版本
            int iVersionOne1 = 0;
            //这个是半年的大版本
            int iVersionOne2 = 0;
            //这个是月更的版本
            int iVersionOne3 = 0;

            int iVersionTwo1 = 0;
            int iVersionTwo2 = 0;
            int iVersionTwo3 = 0;

            int.TryParse(s1[0], out iVersionOne1);
            int.TryParse(s2[0], out iVersionTwo1);

            if (iVersionOne1 < iVersionTwo1)
            {
                return -1;
            }
            else if (iVersionOne1 > iVersionTwo1)
            {
                return 1;
            }

            int.TryParse(s1[1], out iVersionOne2);
            int.TryParse(s2[1], out iVersionTwo2);

            if (iVersionOne2 < iVersionTwo2)
            {
                return -1;
            }
            else if (iVersionOne2 > iVersionTwo2)
            {
                return 1;
            }

            int.TryParse(s1[2], out iVersionOne3);
            int.TryParse(s2[2], out iVersionTwo3);

            if (iVersionOne3 < iVersionTwo3)
            {
                return -1;
            }
            else if (iVersionOne3 > iVersionTwo3)
            {
                return 1;
            }

            return 0;
        }

        #endregion
    }
}
