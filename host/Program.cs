// Does Unity's part for the first scene: builds the startup scene's objects, points the settings
// at this machine (file:// paths to stubs/server/), puts the common atlases that the start preloads
// in Resources (blank), runs frames until the startup reaches its last step (the cache preload
// done) or a frame limit, and prints the log.
using System;
using System.IO;
using Scene;
using sdk;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static GameObject Child(GameObject parent, string path)
    {
        GameObject go = parent;
        foreach (string name in path.Split('/'))
        {
            Transform t = go.transform.Find(name);
            if (t == null) { t = new GameObject(name).transform; t.SetParent(go.transform, false); }
            go = t.gameObject;
        }
        return go;
    }

    // The startup scene's objects; StartUpScene's Awake runs when the scene activates.
    public static StartUpScene BuildScene(bool versionCheckActive = true)
    {
        GameObject uiRoot = new GameObject("UIRoot");
        Child(uiRoot, "LoadingWin").SetActive(false);
        GameObject scene = new GameObject("Scene");
        scene.SetActive(false);
        GameObject versionCheck = Child(scene, "VersionCheck");
        Child(versionCheck, "Container/Plane/Plane");
        Child(versionCheck, "Container/Plane/Shadow").AddComponent<Image>();
        versionCheck.AddComponent<VersionCheckMono>();
        versionCheck.SetActive(versionCheckActive);
        Child(scene, "Cameras/SceneCamera").AddComponent<Camera>();
        StartUpScene startUp = scene.AddComponent<StartUpScene>();
        scene.SetActive(true);
        return startUp;
    }

    static int Main()
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs", "server"))) dir = Path.GetDirectoryName(dir);
        string server = Path.Combine(dir, "stubs", "server");
        string data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "game-host")).FullName;
        Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(data, "persistent")).FullName;
        Application.streamingAssetsPath = Directory.CreateDirectory(Path.Combine(data, "streaming")).FullName;
        SDKManager.NoticeUrl = new Uri(Path.Combine(server, "notice.xml")).AbsoluteUri;
        SDKManager.VersionXMLUrl = new Uri(Path.Combine(server, "version.xml")).AbsoluteUri;

        foreach (string atlas in new[] { UIPrefabPath.ATLAS_COMMON, UIPrefabPath.ATLAS_COMMON_BACK })
            Resources.Add(Path.ChangeExtension(atlas, null), new UnityEngine.U2D.SpriteAtlas());
        BuildScene();

        bool done = FrameDriver.RunUntil(() => PreloadCacheResources.Instance != null && PreloadCacheResources.Instance.IsPreloaded(), 3000);
        Console.WriteLine(done ? "Startup reached its last step after " + Time.frameCount + " frames."
            : "Frame limit reached before the startup's last step.");
        return done ? 0 : 1;
    }
}
