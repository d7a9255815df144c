using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace asset
{
    /// <summary>
    /// 加载完成的回调
    /// </summary>
    public delegate void LoadCallback(bool manual, assetloader.TaskBase task);

    /// <summary>
    /// 资源管理：StreamingAssets 资源包里的资源按路径异步加载并计引用，其余的从 Resources 读
    /// </summary>
    public class AssetManager : Utils.Singleton<AssetManager>
    {
        private readonly Dictionary<string, UnityEngine.Object> _loadedAssets = new Dictionary<string, UnityEngine.Object>();
        private readonly Dictionary<string, int> _refCounts = new Dictionary<string, int>();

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
            return ClientDefine._IsFirstUseStreamingAssets;
        }

        public bool isAssetbundleLoaded(string path)
        {
            return _loadedAssets.ContainsKey(path);
        }

        /// <summary>
        /// 异步加载资源包里的资源，下一帧完成，引用加一后回调
        /// </summary>
        public void loadAssetAsync(string path, LoadCallback callback)
        {
            StartCoroutine(LoadAsync(path, callback));
        }

        IEnumerator LoadAsync(string path, LoadCallback callback)
        {
            yield return null;
            if (!_loadedAssets.ContainsKey(path))
            {
                string resPath = Path.ChangeExtension(path, null);
                _loadedAssets[path] = Resources.Load(resPath, AssetType(path));
            }
            int count;
            _refCounts.TryGetValue(path, out count);
            _refCounts[path] = count + 1;
            if (callback != null)
            {
                callback(false, new assetloader.TaskBase(path));
            }
        }

        /// <summary>
        /// 取已加载的资源
        /// </summary>
        public UnityEngine.Object getAsset(string path, bool bInstantiate)
        {
            UnityEngine.Object asset;
            _loadedAssets.TryGetValue(path, out asset);
            return asset;
        }

        /// <summary>
        /// 引用减 n（资源留在内存里，等定期清理）
        /// </summary>
        public void minusAssetbundleRefCount(string path, int n = 1)
        {
            int count;
            if (!_refCounts.TryGetValue(path, out count))
            {
                return;
            }
            _refCounts[path] = count - n;
        }

        static Type AssetType(string path)
        {
            switch (Path.GetExtension(path))
            {
                case ".ogg": case ".mp3": case ".wav": return typeof(AudioClip);
                default: return typeof(UnityEngine.Object);
            }
        }
    }
}
