/*
 * Builds the startup scene through Program.BuildScene and advances it with the frame driver. The
 * cases check the persistent roots and singletons, the SDK calls, the version check and its
 * dialog, notices, unpacking and preloading, the Lua login hooks, the return to login, and HTTP
 * messages. Before each case the constructor resets shared static state: version, SDK URLs
 * pointing at the test folder, a fresh lua folder, game data, the init flag and event handlers.
 * Dialogs keeps a running total of logged MessageDialog lines, so the asserts count dialogs shown
 * so far.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using EventManager;
using PlatformSDK;
using Scene;
using sdk;
using sluaAux;
using UI.Controller;
using UnityEngine;
using UnityEngine.UI;
using Utils;
using Xunit;

namespace Game.Tests
{
    // The program's start: the startup scene built by the host, run by the frame driver.
    public class StartUpTests : AppFolderTest
    {
        public StartUpTests()
        {
            // Version 1.2.3 matches the programVersion written below with sourceVersion 0; with
            // these files, the cases that add no update file expect no update dialog.
            Application.version = "1.2.3";
            SDKManager.NoticeUrl = "";
            SDKManager.VersionXMLUrl = Url("version.xml");
            WriteVersion("<root><programVersion version='1.2.3'><sourceVersion version='0'/></programVersion></root>");
            // Gives each case its own lua folder under dir; WriteLua writes main.lua into it.
            luaSvrManager.luaScriptsPath = Directory.CreateDirectory(Path.Combine(dir, "lua")).FullName;
            GameDataMgr.ClearAll();
            ApplicationMgr._bInitOK = false;
            // handlers of the scenes that earlier tests built stay registered: start with none
            ((System.Collections.IDictionary)typeof(EventSystem).GetField("_handlers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        public override void Dispose()
        {
            // Base cleanup runs first, then the streaming flag and the version set by the
            // constructor or a case are put back.
            base.Dispose();
            ClientDefine._IsFirstUseStreamingAssets = false;
            Application.version = "1.0.0";
        }

        /// <summary>
        /// A file URI inside dir, so the scene's downloads read local files.
        /// </summary>
        private string Url(string file) { return new Uri(Path.Combine(dir, file)).AbsoluteUri; }
        private void WriteVersion(string xml) { File.WriteAllText(Path.Combine(dir, "version.xml"), xml); }
        private void WriteLua(string source) { File.WriteAllText(Path.Combine(luaSvrManager.luaScriptsPath, "main.lua"), source); }
        private static int Dialogs() { lock (Debug.lines) return Debug.lines.Count(l => l.Contains("MessageDialog: ")); }

        /// <summary>
        /// Allows up to 600 frames for ApplicationMgr._bInitOK to become true and returns whether
        /// it did.
        /// </summary>
        private static bool InitOK() { return FrameDriver.RunUntil(() => ApplicationMgr._bInitOK, 600); }

        [Fact]
        public void AwakeBuildsThePersistentRootsAndSingletons()
        {
            StartUpScene scene = Program.BuildScene();

            // Right after Awake the scene ignores clicks and multi-touch is off. The roots and
            // singletons exist, and the scene is the scene manager's current scene.
            Assert.False(scene.bCanClick);
            Assert.False(Input.multiTouchEnabled);
            Assert.NotNull(GameObject.Find("Listener").GetComponent<AudioListener>());
            Assert.Same(GameObject.Find("UIRoot"), UIManager.uiRoot);
            Assert.NotNull(UIManager.uiRoot.GetComponent<GameHeadLoader>());
            Assert.True(SDKManager.Instance != null);
            Assert.True(SpriteAtlasTools.Instance != null);
            Assert.Same(scene, GameSceneManager.getInstance().SceneMono);

            // Changing to the main scene destroys the startup scene on the next frame, which
            // Unity's == null detects, while the three root objects survive.
            GameSceneManager.getInstance().ChangeToSceneImpl(SceneName.s_MainScene);
            FrameDriver.Step();
            Assert.True(scene == null);
            foreach (string root in new[] { "Listener", "Singleton", "UIRoot" }) Assert.NotNull(GameObject.Find(root));
        }

        [Fact]
        public void AwakeFindsAnInactiveVersionCheck()
        {
            // Awake still finds the version check when it was built inactive, and afterwards it
            // counts as shown.
            StartUpScene scene = Program.BuildScene(versionCheckActive: false);

            Assert.True(scene.VersionCheckIsShow());
            Assert.Same(scene, GameSceneManager.getInstance().SceneMono);
        }

        [Fact]
        public void StartInitsTheSdksAndCachesTheSceneCamera()
        {
            StartUpScene scene = Program.BuildScene();
            // One frame runs Start. It records the SDK calls, including track 1 with the device
            // id, and caches the scene camera in a static field.
            FrameDriver.Step();

            Assert.Contains("ToolSDK.track 1 " + SystemInfo.deviceUniqueIdentifier, SDKCalls.calls);
            Assert.Contains("ToolSDK.init", SDKCalls.calls);
            Assert.Contains("CommonSDK.init", SDKCalls.calls);
            Assert.Same(scene.transform.Find("Cameras/SceneCamera").GetComponent<Camera>(), StartUpScene._sceneCamera);

            // After 1.5 seconds the plane has moved up about 10 and its shadow down about 10, with
            // the shadow's alpha near 0.75.
            FrameDriver.RunFor(1.5f);
            Transform plane = scene.transform.Find("VersionCheck/Container/Plane");
            Assert.InRange(plane.Find("Plane").localPosition.y, 9.5f, 10.5f);
            Assert.InRange(plane.Find("Shadow").localPosition.y, -10.5f, -9.5f);
            Assert.InRange(plane.Find("Shadow").GetComponent<Image>().color.a, 0.74f, 0.76f);
        }

        [Fact]
        public void VersionCheckAsksForTheUpdateOnceWhenANewerVersionIsListed()
        {
            WriteVersion("<root><programVersion version='1.2.3'><sourceVersion version='5'/><sourceVersion version='6'/></programVersion></root>");
            File.WriteAllText(Path.Combine(streaming, VersionData.VERSION_FILE), "4");
            // The server lists source versions 5 and 6 for 1.2.3 and the local file holds 4. So
            // one update dialog appears, check_update is saved as 1 and track 2 is sent.
            StartUpScene scene = Program.BuildScene();
            FrameDriver.Run(3);

            Assert.Equal(1, Dialogs());
            Assert.True(Logged(GameText.GetStr("check_version_update1")));
            Assert.Equal(1, PlayerPrefs.GetInt("check_update"));
            Assert.Contains("ToolSDK.track 2 " + SystemInfo.deviceUniqueIdentifier, SDKCalls.calls);

            PlayerPrefs.SetInt("check_update", 0);
            // A newer program version also brings the dialog, but check_update, reset to 0, stays
            // 0.
            WriteVersion("<root><programVersion version='1.2.4'/><programVersion version='1.3.0'/></root>");
            scene.CheckIsNeedUpdate();
            FrameDriver.Run(3);
            Assert.Equal(2, Dialogs());
            Assert.Equal(0, PlayerPrefs.GetInt("check_update"));

            // Source version 4, equal to the local 4, is no update, so no dialog is added.
            WriteVersion("<root><programVersion version='1.2.3'><sourceVersion version='4'/></programVersion></root>");
            scene.CheckIsNeedUpdate();
            FrameDriver.Run(3);
            Assert.Equal(2, Dialogs());
            Assert.Equal(0, PlayerPrefs.GetInt("check_update"));
        }

        // A left click on the dialog's confirm, as the input module sends it.
        private static void Confirm()
        {
            UIManager.uiRoot.transform.Find("MessageDialog/Confirm").GetComponent<UIEventListener>()
                .OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null) { button = UnityEngine.EventSystems.PointerEventData.InputButton.Left });
            // Gives the scene three frames to act on the click.
            FrameDriver.Run(3);
        }

        [Fact]
        public void UpdateDialogShowsItsTextAndItsConfirmChecksAgain()
        {
            WriteVersion("<root><programVersion version='1.3.0'/></root>");
            StartUpScene scene = Program.BuildScene();
            FrameDriver.Run(3);
            Assert.True(UIManager.IsWinShow("MessageDialog"));
            Assert.Equal(GameText.GetStr("check_version_update1"), UIManager.uiRoot.transform.Find("MessageDialog/Text").GetComponent<Text>().text);

            // Confirm checks again. While 1.3.0 is listed a second dialog appears; once only 1.2.3
            // is listed, confirming closes the dialog, adds no new one, and init completes.
            Confirm();
            Assert.Equal(2, Dialogs());
            Assert.True(UIManager.IsWinShow("MessageDialog"));

            WriteVersion("<root><programVersion version='1.2.3'/></root>");
            Confirm();
            Assert.Equal(2, Dialogs());
            Assert.False(UIManager.IsWinShow("MessageDialog"));
            Assert.True(InitOK());

            WriteVersion("<root><programVersion version='1.3.0'/></root>");
            // A missing notice file shows loadingNoticeFailed within 1.2 seconds, and confirming
            // it closes the dialog without adding another.
            SDKManager.NoticeUrl = Url("missing.xml");
            scene.GetNotice();
            FrameDriver.RunFor(1.2f);
            Assert.Equal(GameText.GetStr("loadingNoticeFailed"), UIManager.uiRoot.transform.Find("MessageDialog/Text").GetComponent<Text>().text);
            Confirm();
            Assert.Equal(3, Dialogs());
            Assert.False(UIManager.IsWinShow("MessageDialog"));
        }

        [Fact]
        public void StartUpStepsThroughInitPreloadLoginThenUnpackAndPreload()
        {
            // Streaming mode: PathData maps two prefab paths to bundle files a and b, a exists in
            // streaming, main.lua requires login, and the common atlas and prefab b are in
            // Resources.
            ClientDefine._IsFirstUseStreamingAssets = true;
            File.WriteAllText(Path.Combine(streaming, "PathData.txt"), "Prefabs/a.prefab=a\nPrefabs/b.prefab=b\n");
            File.WriteAllText(Path.Combine(streaming, "a"), "a");
            WriteLua("require 'login'");
            File.WriteAllText(Path.Combine(luaSvrManager.luaScriptsPath, "login.lua"), "LoginController = {}");
            Resources.Add("SpritAtlas/Common/CommonAtlas", new UnityEngine.U2D.SpriteAtlas());
            Resources.Add("Prefabs/b", new ScriptableObject());
            Program.BuildScene();
            UnityEngine.U2D.SpriteAtlas bound = null;
            // A request made before the scene loads the common atlas; it must be answered with
            // CommonAtlas by the time unpacking starts.
            UnityEngine.U2D.SpriteAtlasManager.RequestAtlas("CommonAtlas", atlas => bound = atlas);

            // By the time UnpackResources exists, the waiting window is shown, preloading is done
            // and the common atlas bundle is loaded. The missing-function log shows that
            // StartLogin was called on LoginController.
            Assert.True(FrameDriver.RunUntil(() => UnpackResources.Instance != null, 600));
            Assert.True(UIManager.IsWinShow("WaitingWin"));
            Assert.True(asset.AssetManager.IsPreLoadComplete());
            Assert.True(asset.AssetManager.getInstance().isAssetbundleLoaded(UIPrefabPath.ATLAS_COMMON));
            Assert.Equal("CommonAtlas", bound.name);
            Assert.True(Logged("no Lua function LoginController:StartLogin"));
            Assert.True(PreloadCacheResources.Instance == null); // a destroyed one from an earlier test is null too

            // Unpacking copies a into the persistent folder, and preloading loads prefab b's
            // bundle.
            Assert.True(FrameDriver.RunUntil(() => PreloadCacheResources.Instance != null && PreloadCacheResources.Instance.IsPreloaded(), 100));
            Assert.True(UnpackResources.Instance.IsUnpacked());
            Assert.True(File.Exists(Path.Combine(persistent, "a")));
            Assert.True(asset.AssetManager.getInstance().isAssetbundleLoaded("Prefabs/b.prefab"));

            // The four progress tips must all be logged and appear in this order; the second is
            // cut at its first brace to drop its format part.
            string[] tips = { "检查资源中...", GameText.GetStr("initingLoadXml").Split('{')[0], GameText.Format("loadingNotice", "50"), GameText.GetStr("preloadSource") };
            int[] at;
            lock (Debug.lines) at = tips.Select(t => Debug.lines.FindIndex(l => l.StartsWith("Log: " + t))).ToArray();
            Assert.DoesNotContain(-1, at);
            Assert.Equal(at.OrderBy(i => i), at);
        }

        // A loopback http listener on a free port.
        private static HttpListener Listen(out string url)
        {
            // Port 0 lets the OS choose a free port, which is read back and released so
            // HttpListener can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/msg/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            return listener;
        }

        [Fact]
        public void NoticeSetsThePlayerDataOrShowsTheFailure()
        {
            File.WriteAllText(Path.Combine(dir, "notice.xml"), "<Notice><Content text='Servers open' switch='1'/></Notice>");
            SDKManager.NoticeUrl = Url("notice.xml");
            using var versionServer = Listen(out string versionUrl);
            SDKManager.VersionXMLUrl = versionUrl;
            // Waiting starts before the build so the scene's version request is caught.
            var versionAsked = versionServer.GetContextAsync();
            Program.BuildScene();
            FrameDriver.RunFor(1.2f);
            Assert.True(versionAsked.Wait(5000));
            versionAsked.Result.Response.Close(); // the version server answers after the notice
            // Each frame sleeps 2 ms so real time passes for the HTTP replies, for up to 2000
            // frames.
            Assert.True(FrameDriver.RunUntil(() => { System.Threading.Thread.Sleep(2); return ApplicationMgr._bInitOK; }, 2000));

            // The notice's switch='1' turns NoticeSwitch on, and no dialog is shown.
            Assert.True(GameDataMgr.PLAYER_DATA.NoticeSwitch);
            Assert.Equal(0, Dialogs());

            SDKManager.NoticeUrl = Url("missing.xml");
            GameObject.Find("Scene").GetComponent<StartUpScene>().GetNotice();
            FrameDriver.RunFor(1.2f);
            Assert.Equal(1, Dialogs());
            Assert.True(Logged(GameText.GetStr("loadingNoticeFailed")));
        }

        [Fact]
        public void SocketResultsReachTheLoginController()
        {
            // main.lua defines LoginController with four functions, each appending its own name
            // and a semicolon to calls.
            WriteLua("calls = ''\nLoginController = {}\n" +
                "for _, f in ipairs({'SocketConnectOK', 'SocketConnectFailed', 'SocketChangeOK', 'SocketChangeFailed'}) do\n" +
                "  LoginController[f] = function(self) calls = calls .. f .. ';' end\nend");
            Program.BuildScene();
            Assert.True(InitOK());

            EventSystem.DispatchEvent(EventID.SOKECT_CONNECT_RESULT, new EventMultiArgs().AddArg("result", true));
            EventSystem.DispatchEvent(EventID.SOKECT_CONNECT_RESULT, new EventMultiArgs().AddArg("result", false));
            EventSystem.DispatchEvent(EventID.SOKECT_CHANGE_RESULT, new EventMultiArgs());
            EventSystem.DispatchEvent(EventID.SOKECT_CHANGE_RESULT, new EventMultiArgs().AddArg("result", false));

            // A true result reaches SocketConnectOK and false reaches SocketConnectFailed. A
            // change event without a result reaches SocketChangeOK, and one with false reaches
            // SocketChangeFailed, in dispatch order.
            Assert.Equal("SocketConnectOK;SocketConnectFailed;SocketChangeOK;SocketChangeFailed;",
                Singleton<luaSvrManager>.Instance.GetLuaState()["calls"]);
        }

        [Fact]
        public void ReturnToLoginShowsTheLoginAndBrieflyTheLoadingWindow()
        {
            StartUpScene scene = Program.BuildScene();
            FrameDriver.Step();
            GameObject versionCheck = scene.transform.Find("VersionCheck").gameObject;
            // Hiding the version check first shows that ReturnToLogin brings it back with the
            // login button on.
            versionCheck.SetActive(false);

            scene.ReturnToLogin();
            Assert.True(scene.VersionCheckIsShow());
            Assert.True(versionCheck.GetComponent<VersionCheckMono>().bShowLoginBtn);
            Assert.True(UIManager.IsWinShow("LoadingWin"));
            // The loading window stays up more than 0.4 seconds and is gone by 0.6.
            FrameDriver.RunFor(0.4f);
            Assert.True(UIManager.IsWinShow("LoadingWin"));
            FrameDriver.RunFor(0.2f);
            Assert.False(UIManager.IsWinShow("LoadingWin"));

            // With LoadingWin destroyed, ReturnToLogin and HideWaitWin must still run and show the
            // version check.
            UnityEngine.Object.DestroyImmediate(UIManager.uiRoot.transform.Find("LoadingWin").gameObject);
            scene.ReturnToLogin();
            scene.HideWaitWin();
            Assert.True(scene.VersionCheckIsShow());
        }

        [Fact]
        public void ReturnToLoginAndUpdateLogsOutClearsAndRerunsTheVersionCheck()
        {
            WriteLua("function ReturnToLoginScene() returned = true end");
            StartUpScene scene = Program.BuildScene();
            Assert.True(InitOK());
            GameDataMgr.PLAYER_DATA.NoticeSwitch = true;
            VersionCheckMono old = scene.GetComponentInChildren<VersionCheckMono>();

            // The static call logs out through CommonSDK, clears NoticeSwitch and runs
            // ReturnToLoginScene in Lua at once.
            StartUpScene.ReturnToLoginAndUpdate();
            Assert.Contains("CommonSDK.logout", SDKCalls.calls);
            Assert.False(GameDataMgr.PLAYER_DATA.NoticeSwitch);
            Assert.Equal(true, Singleton<luaSvrManager>.Instance.GetLuaState()["returned"]);

            // Two frames later the old version check is destroyed and a fresh one runs the check
            // again, sending a second track 2.
            FrameDriver.Run(2);
            Assert.True(old == null);
            VersionCheckMono fresh = scene.GetComponentInChildren<VersionCheckMono>();
            Assert.NotNull(fresh);
            Assert.Equal(2, SDKCalls.calls.Count(c => c.StartsWith("ToolSDK.track 2 ")));
        }

        [Fact]
        public void CheckFileExistCallsBackOnceTheFileAppears()
        {
            StartUpScene scene = Program.BuildScene();
            string file = Path.Combine(dir, "late.txt");
            int calls = 0;
            scene.CheckFileExist(true, file, (value, path) => { calls++; Assert.True(value); Assert.Equal(file, path); });

            // The file appears at 0.3 seconds but is not reported by 0.5; it is reported once by
            // 0.8 and not again after that.
            FrameDriver.RunFor(0.3f);
            File.WriteAllText(file, "x");
            FrameDriver.RunFor(0.2f);
            Assert.Equal(0, calls);
            FrameDriver.RunFor(0.3f);
            Assert.Equal(1, calls);
            FrameDriver.RunFor(1f);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void HttpMessagesReachALoopbackListener()
        {
            using var listener = Listen(out string url);
            StartUpScene scene = Program.BuildScene();

            var post = listener.GetContextAsync();
            // The comma-separated fields arrive as an ampersand-joined POST body.
            scene.PostHttpMessage(url, "name=abc,level=3");
            Assert.True(post.Wait(5000));
            Assert.Equal("POST", post.Result.Request.HttpMethod);
            Assert.Equal("name=abc&level=3", new StreamReader(post.Result.Request.InputStream).ReadToEnd());
            post.Result.Response.Close();

            var get = listener.GetContextAsync();
            scene.SendHttpMessage(url + "?id=7");
            Assert.True(get.Wait(5000));
            Assert.Equal("GET", get.Result.Request.HttpMethod);
            Assert.Equal("7", get.Result.Request.QueryString["id"]);
            get.Result.Response.Close();
            // One more frame lets the scene handle the replies before the case ends.
            FrameDriver.Step();
        }
    }
}
