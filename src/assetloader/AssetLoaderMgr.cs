using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace assetloader
{
    /// <summary>
    /// 资源加载管理：路径表 (PathData)、异步加载与已加载资源的引用计数
    /// </summary>
    public class AssetLoaderMgr : AssetSingleton<AssetLoaderMgr>
    {
        public const string PATH_DATA_FILE = "PathData.txt";

        /// <summary>
        /// Asset path to bundle name, from PathData.txt ("path=bundle" lines); null until loaded.
        /// </summary>
        public Dictionary<string, string> PathData;

        private readonly Dictionary<string, TaskBase> _assets = new Dictionary<string, TaskBase>();

        /// <summary>
        /// Reads the path table, the unpacked copy in persistentDataPath first, else the one in
        /// streamingAssetsPath. With neither the table is empty.
        /// </summary>
        public void LoadPathData()
        {
            string file = Path.Combine(Application.persistentDataPath, PATH_DATA_FILE);
            if (!File.Exists(file))
            {
                file = Path.Combine(Application.streamingAssetsPath, PATH_DATA_FILE);
            }
            Dictionary<string, string> pathData = new Dictionary<string, string>();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                    {
                        pathData[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
            }
            PathData = pathData;
        }

        /// <summary>
        /// Takes one reference to the asset and calls back once it is loaded: at once if it already
        /// is (manual true), else when its task has run.
        /// </summary>
        public void loadAssetAsync(string path, asset.LoadCallback callback)
        {
            TaskBase task;
            if (!_assets.TryGetValue(path, out task))
            {
                task = new TaskBase(path);
                _assets.Add(path, task);
                TaskManager.getInstance().AddTask(task);
            }
            task.refCount++;
            if (task.isDone)
            {
                if (callback != null)
                {
                    callback(true, task);
                }
            }
            else
            {
                task.callbacks += callback;
            }
        }

        public TaskBase GetTask(string path)
        {
            TaskBase task;
            _assets.TryGetValue(path, out task);
            return task;
        }

        /// <summary>
        /// Unloads the loaded assets that nothing references any more.
        /// </summary>
        public void regularlyClearAssets()
        {
            List<string> unused = new List<string>();
            foreach (KeyValuePair<string, TaskBase> p in _assets)
            {
                if (p.Value.isDone && p.Value.refCount <= 0)
                {
                    unused.Add(p.Key);
                }
            }
            foreach (string path in unused)
            {
                _assets.Remove(path);
            }
        }
    }
}
