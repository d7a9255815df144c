/*
 * Game-side front for the asset loader. Loads go through AssetLoaderMgr, which shares one task per
 * path and counts references, and lookups read that task's state. PreLoadCommonResources reads the
 * path table, requests each common resource and counts outstanding loads down in their callbacks.
 * IsPreLoadComplete is true once preloading has started and every callback has run.
 */
using assetloader;
using UnityEngine;

namespace asset
{
    /// <summary>
    /// 加载完成的回调
    /// </summary>
    public delegate void LoadCallback(bool manual, assetloader.TaskBase task);

    /// <summary>
    /// 资源管理：加载、引用计数、取已加载的资源，以及启动时预加载常用的公共资源
    /// </summary>
    public class AssetManager : Utils.Singleton<AssetManager>
    {
        // 常用的公共资源
        private static readonly string[] s_commonResources = { UIPrefabPath.ATLAS_COMMON, UIPrefabPath.ATLAS_COMMON_BACK };

        /// <summary>
        /// Without this flag, the zero count before any preload would read as complete.
        /// </summary>
        private bool _bPreLoadStarted = false;
        private int _preLoadingCount = 0;

        /// <summary>
        /// Reads the path table and starts loading the common resources, which stay loaded.
        /// </summary>
        public static void PreLoadCommonResources()
        {
            AssetSingleton<AssetLoaderMgr>.getInstance().LoadPathData();
            AssetManager self = getInstance();
            self._bPreLoadStarted = true;
            foreach (string path in s_commonResources)
            {
                // Counted up before the request because an already-loaded asset calls back at
                // once, inside loadAssetAsync.
                self._preLoadingCount++;
                self.loadAssetAsync(path, (manual, task) => self._preLoadingCount--);
            }
        }

        public static bool IsPreLoadComplete()
        {
            AssetManager self = getInstance();
            return self._bPreLoadStarted && self._preLoadingCount == 0;
        }

        /// <summary>
        /// 从 Resources 读音效
        /// </summary>
        public static AudioClip GetSoundResource(string strSoundName)
        {
            return Resources.Load<AudioClip>(strSoundName);
        }

        /// <summary>
        /// 资源是否在 StreamingAssets 的资源包里
        /// </summary>
        public bool IsStreamingAssets(string path)
        {
            // The answer ignores path and depends only on the ClientDefine flag.
            return ClientDefine._IsFirstUseStreamingAssets;
        }

        public void loadAssetAsync(string path, LoadCallback callback)
        {
            AssetSingleton<AssetLoaderMgr>.getInstance().loadAssetAsync(path, callback);
        }

        public void minusAssetbundleRefCount(string path, int count = 1)
        {
            // Only lowers the count; AssetLoaderMgr.regularlyClearAssets later drops finished
            // tasks at zero or below. An unknown path is ignored.
            TaskBase task = AssetSingleton<AssetLoaderMgr>.getInstance().GetTask(path);
            if (task != null)
            {
                task.refCount -= count;
            }
        }

        public bool isAssetbundleLoaded(string path)
        {
            TaskBase task = AssetSingleton<AssetLoaderMgr>.getInstance().GetTask(path);
            // Also false when the load finished but found no asset.
            return task != null && task.isDone && task.asset != null;
        }

        /// <summary>
        /// The loaded asset, or null (logged when bLogMissing) when it is not loaded.
        /// </summary>
        public Object getAsset(string path, bool bLogMissing)
        {
            TaskBase task = AssetSingleton<AssetLoaderMgr>.getInstance().GetTask(path);
            // A task still queued counts as not loaded; a finished task with no asset returns null
            // without a log.
            if (task == null || !task.isDone)
            {
                if (bLogMissing)
                {
                    Debug.LogError("asset not loaded: " + path);
                }
                return null;
            }
            return task.asset;
        }
    }
}
