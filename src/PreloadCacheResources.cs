/*
 * Preloads every asset listed in the asset loader's path data: StartPreload takes the list once,
 * loading the path data first if needed, and each Update starts more asynchronous loads while
 * fewer than MAX_LOADING are outstanding. Each finished load raises the count, and when all are
 * counted the preload is marked done and EventFinished fires.
 */
using System;
using System.Collections.Generic;
using assetloader;

/// <summary>
/// 预加载缓存资源：把路径表里的资源都加载进缓存，同时最多加载 MAX_LOADING 个，可暂停、继续
/// </summary>
public class PreloadCacheResources : Utils.Singleton<PreloadCacheResources>
{
    private const int MAX_LOADING = 5;

    public event Action EventFinished;

    private List<string> _paths;
    private int _nextIndex = 0;
    private int _loadedCount = 0;
    private bool _bPaused = false;
    private bool _bPreloaded = false;

    public bool IsPreloaded()
    {
        return _bPreloaded;
    }

    /// <summary>
    /// Marks the preload as done: nothing more is loaded.
    /// </summary>
    public static void SetPreloaded()
    {
        getInstance()._bPreloaded = true;
    }

    public void StartPreload()
    {
        if (_bPreloaded || _paths != null)
        {
            return;
        }
        AssetLoaderMgr loader = AssetSingleton<AssetLoaderMgr>.getInstance();
        if (loader.PathData == null)
        {
            loader.LoadPathData();
        }
        _paths = new List<string>(loader.PathData.Keys);
    }

    public void Pause()
    {
        _bPaused = true;
    }

    public void Continue()
    {
        _bPaused = false;
    }

    public float getProgress()
    {
        if (_paths == null)
        {
            // Before StartPreload there is no list, so progress is 0, or 1 once SetPreloaded was
            // called. Example: 4 of 10 loaded gives 0.4.
            return _bPreloaded ? 1f : 0f;
        }
        return _paths.Count == 0 ? 1f : (float)_loadedCount / _paths.Count;
    }

    public int getLoadedCount()
    {
        return _loadedCount;
    }

    /// <summary>
    /// Assets to preload in all.
    /// </summary>
    public int getLoadingCount()
    {
        return _paths == null ? 0 : _paths.Count;
    }

    void Update()
    {
        if (_paths == null || _bPreloaded)
        {
            return;
        }
        // _nextIndex minus _loadedCount is the number of loads started but not yet finished; Pause
        // stops new starts, while loads already started still finish.
        while (!_bPaused && _nextIndex < _paths.Count && _nextIndex - _loadedCount < MAX_LOADING)
        {
            asset.AssetManager.getInstance().loadAssetAsync(_paths[_nextIndex++], (manual, task) => _loadedCount++);
        }
        // An empty list finishes on the first Update; _bPreloaded then makes later calls return
        // early, so EventFinished fires once.
        if (_loadedCount == _paths.Count)
        {
            _bPreloaded = true;
            if (EventFinished != null)
            {
                EventFinished();
            }
        }
    }
}
