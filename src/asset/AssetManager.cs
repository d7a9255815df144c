using assetloader;
using UnityEngine;

namespace asset
{
    /// <summary>
    /// 资源管理：加载、引用计数、取已加载的资源，以及启动时预加载常用的公共资源
    /// </summary>
    public partial class AssetManager : Utils.Singleton<AssetManager>
    {
        // 常用的公共资源
        private static readonly string[] s_commonResources = { UIPrefabPath.ATLAS_COMMON, UIPrefabPath.ATLAS_COMMON_BACK };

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
        /// Whether the asset comes from the bundles (listed in the path table) rather than Resources.
        /// </summary>
        public bool IsStreamingAssets(string path)
        {
            AssetLoaderMgr loader = AssetSingleton<AssetLoaderMgr>.getInstance();
            return ClientDefine._IsFirstUseStreamingAssets && loader.PathData != null && loader.PathData.ContainsKey(path);
        }

        public void loadAssetAsync(string path, LoadCallback callback)
        {
            AssetSingleton<AssetLoaderMgr>.getInstance().loadAssetAsync(path, callback);
        }

        public void minusAssetbundleRefCount(string path, int count = 1)
        {
            TaskBase task = AssetSingleton<AssetLoaderMgr>.getInstance().GetTask(path);
            if (task != null)
            {
                task.refCount -= count;
            }
        }

        public bool isAssetbundleLoaded(string path)
        {
            TaskBase task = AssetSingleton<AssetLoaderMgr>.getInstance().GetTask(path);
            return task != null && task.isDone;
        }

        /// <summary>
        /// The loaded asset, or null (logged when bLogMissing) when it is not loaded.
        /// </summary>
        public Object getAsset(string path, bool bLogMissing)
        {
            TaskBase task = AssetSingleton<AssetLoaderMgr>.getInstance().GetTask(path);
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
