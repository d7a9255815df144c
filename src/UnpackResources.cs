/*
 * Copies every file under streamingAssetsPath to the same relative path under persistentDataPath,
 * one file per Update, overwriting existing copies. StartUnpack lists the files and starts the
 * copy. Once all are copied, a PlayerPrefs flag records it and EventFinished is raised.
 * getProgress reports copied over total, and 1 for an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 首次使用时解压资源：把 streamingAssetsPath 里随包的文件复制到 persistentDataPath，每帧一个
/// </summary>
public class UnpackResources : Utils.Singleton<UnpackResources>
{
    private const string UNPACKED_KEY = "UnpackedResources";

    public event Action EventFinished;

    private List<string> _files;
    private int _loadedCount = 0;
    private bool _bUnpacking = false;

    public bool IsUnpacked()
    {
        return PlayerPrefs.GetInt(UNPACKED_KEY, 0) == 1;
    }

    public void SetUnpacked()
    {
        PlayerPrefs.SetInt(UNPACKED_KEY, 1);
        PlayerPrefs.Save();
    }

    public void StartUnpack()
    {
        // A second call during an unpack is ignored, so the list and count are not reset mid-copy.
        if (_bUnpacking)
        {
            return;
        }
        string src = Application.streamingAssetsPath;
        _files = Directory.Exists(src) ? new List<string>(Directory.GetFiles(src, "*", SearchOption.AllDirectories)) : new List<string>();
        _loadedCount = 0;
        _bUnpacking = true;
    }

    public float getProgress()
    {
        if (_files == null)
        {
            return 0f;
        }
        return _files.Count == 0 ? 1f : (float)_loadedCount / _files.Count;
    }

    public int getLoadedCount()
    {
        return _loadedCount;
    }

    /// <summary>
    /// Files to unpack in all.
    /// </summary>
    public int getLoadingCount()
    {
        return _files == null ? 0 : _files.Count;
    }

    void Update()
    {
        if (!_bUnpacking)
        {
            return;
        }
        if (_loadedCount < _files.Count)
        {
            string file = _files[_loadedCount];
            // GetRelativePath keeps the subfolder, so ui/a.bundle under the streaming folder lands
            // at ui/a.bundle under the persistent folder; CreateDirectory makes any missing
            // folders.
            string dest = Path.Combine(Application.persistentDataPath, Path.GetRelativePath(Application.streamingAssetsPath, file));
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            File.Copy(file, dest, true);
            _loadedCount++;
            return;
        }
        // Reached on the frame after the last copy; clearing the flag first makes later Updates
        // return early.
        _bUnpacking = false;
        SetUnpacked();
        if (EventFinished != null)
        {
            EventFinished();
        }
    }
}
