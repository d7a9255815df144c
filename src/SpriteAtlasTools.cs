/*
 * Caches sprite atlases by tag and sets sprites from them, loading atlases on demand from asset
 * bundles or from Resources. Images whose atlas is still loading are queued per atlas as pooled
 * ImageAndName entries. Update fills each queue once its atlas is in the cache. The constructor
 * hooks SpriteAtlasManager.atlasRequested so Unity's atlas requests go through the same cache.
 * Requests that arrive before path data exists are parked until StartLoadAtlas replays them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.U2D;

using asset;
using assetloader;
using Utils;

/// <summary>
/// One pending sprite assignment: the target Image, the sprite name, and bUsing, which marks the
/// entry as taken from the pool.
/// </summary>
public class ImageAndName
{
	public bool bUsing;
	public Image image;
	public string name;
}

[SLua.CustomExLuaClass]
public class SpriteAtlasTools : Singleton<SpriteAtlasTools>
{	
	/// <summary>
	/// Next slot to try in _dataPool; it wraps to 0 when it runs past the end.
	/// </summary>
	int poolIndex;
	private Dictionary<string, SpriteAtlas> _mapAtlas = new Dictionary<string, SpriteAtlas>();
	/// <summary>
	/// Pending assignments per atlas name. AddToWaitList keeps at most one entry per Image in each
	/// list.
	/// </summary>
	private Dictionary<string, List<ImageAndName>> _mapWaitList = new Dictionary<string, List<ImageAndName>>();
	/// <summary>
	/// Holds one parked callback per tag; a later request for the same tag replaces the earlier
	/// one.
	/// </summary>
	private Dictionary<string, System.Action<SpriteAtlas>> _mapWaitAtlasRequested = new Dictionary<string, System.Action<SpriteAtlas>>();
	private List<ImageAndName> _dataPool = new List<ImageAndName>();

	public SpriteAtlasTools()
    {
        SpriteAtlasManager.atlasRequested += OnAtlasRequested;
		// Pre-fills the pool with 50 entries; it grows past that only when every entry is in use.
		for (int i = 0; i < 50; i++)
		{
			_dataPool.Add(new ImageAndName());
		}
	}
	
	void OnDestroy()
	{
    }

	/// <summary>
	/// Tries the slot at poolIndex first, then scans from 0 for any free entry, and allocates only
	/// if none is free. Example: with 50 entries, poolIndex at 49 and entry 49 taken, the scan
	/// finds entry 3 free and sets poolIndex to 4. A newly allocated entry resets poolIndex to 0.
	/// </summary>
	public ImageAndName GetOneFromPool()
	{
		if (poolIndex >= _dataPool.Count)
			poolIndex = 0;
		if (!_dataPool[poolIndex].bUsing)
		{
			_dataPool[poolIndex].bUsing = true;
			return _dataPool[poolIndex++];
		}
		
		for (int i = 0; i < _dataPool.Count; i++)
		{
			if (!_dataPool[i].bUsing)
			{
				poolIndex = i + 1;
				_dataPool[i].bUsing = true;
				return _dataPool[i];
			}
		}
		ImageAndName newP = new ImageAndName();
		newP.bUsing = true;
		_dataPool.Add(newP);
		poolIndex = 0;
		return newP;
	}

	private bool bWaiting;
	ImageAndName tmpPoint;
	Dictionary<string, List<ImageAndName>>.Enumerator tmpEn;
	int tmpListCount;
	private void Update()
	{
		if (this.gameObject == null)
		{
			return;
		}
		// AddToWaitList sets bWaiting. It is cleared here and set again if any list is still
		// waiting for an atlas that is not cached yet.
		if (bWaiting)
		{
			bWaiting = false;
			tmpEn = _mapWaitList.GetEnumerator();
			// Walks the dictionary with its enumerator, bounded by Count, so each atlas key is
			// visited once per pass.
			for (int i = 0; i < _mapWaitList.Count; i++)
			{
				tmpListCount = 0;
				if (tmpEn.MoveNext())
				{
					tmpListCount = tmpEn.Current.Value.Count;
					if (tmpListCount > 0)
					{
						// Each queued image gets its sprite, its entry goes back to the pool, and
						// the list is emptied. The continue skips re-arming bWaiting.
						if (_mapAtlas.ContainsKey(tmpEn.Current.Key))
						{
							for (int k = 0; k < tmpEn.Current.Value.Count; k++)
							{
								tmpPoint = tmpEn.Current.Value[k];
								// A destroyed Image compares equal to null in Unity, so its entry
								// is only released.
								if (tmpPoint.image != null)
								{
									tmpPoint.image.sprite = _mapAtlas[tmpEn.Current.Key].GetSprite(tmpPoint.name);
								}
								tmpPoint.bUsing = false;
							}
							tmpEn.Current.Value.Clear();
							continue;
						}
					}
					if (tmpListCount > 0)
					{
						bWaiting = true;
					}
				}
			}
		}
	}

	void OnAtlasRequested(string tag, System.Action<SpriteAtlas> action)
	{
		// The tag maps to an asset path under SpritAtlas/Common with the .spriteatlas extension.
		var checkedPath = BetterString.Builder("SpritAtlas/Common/", tag , ".spriteatlas");
		Debug.Log("<color=lime>自动加载图集: " + checkedPath + "</color>");

		// 解决Pathdata加载之前打包顺序先后问题
		if( assetloader.AssetSingleton< assetloader.AssetLoaderMgr >.getInstance().PathData == null )
		{
			// Path data is not ready yet, so the callback is stored for StartLoadAtlas to replay.
			_mapWaitAtlasRequested [tag] = action;
			return;
		}
		
		assetloader.AssetSingleton< assetloader.AssetLoaderMgr >.getInstance().loadAssetAsync(checkedPath, (manual, currentTask) => 
		{
			// After the load completes, the bundle's reference count drops by one. The atlas is
			// then read from the asset manager, cached and handed back to Unity.
			Singleton<asset.AssetManager>.getInstance().minusAssetbundleRefCount(checkedPath, 1);
			var tmpAtalas = (SpriteAtlas)Singleton<asset.AssetManager>.getInstance().getAsset(checkedPath, true);
			_mapAtlas[tag] = tmpAtalas;
			action(tmpAtalas);
		});
	}

	/// <summary>
	/// Replays every parked request through OnAtlasRequested, then empties the parked map.
	/// </summary>
	public void StartLoadAtlas()
	{
		Dictionary<string, System.Action<SpriteAtlas>>.Enumerator en = _mapWaitAtlasRequested.GetEnumerator();
		for (int i = 0; i < _mapWaitAtlasRequested.Count; i++)
		{
			if (en.MoveNext())
			{
				OnAtlasRequested(en.Current.Key, en.Current.Value);
			}
		}
		_mapWaitAtlasRequested.Clear();
	}
	

	/// <summary>
	/// If the same Image is already queued for this atlas, its old entry is released and replaced,
	/// so only the latest sprite request wins. bWaiting is set only when a new entry is added, not
	/// on a replace.
	/// </summary>
	void AddToWaitList(string atlasName, ImageAndName waitData)
	{
		if (!_mapWaitList.ContainsKey(atlasName))
		{
			_mapWaitList.Add(atlasName, new List<ImageAndName>());
			_mapWaitList[atlasName].Add(waitData);
		}
		else
		{
			for (int i = 0; i < _mapWaitList[atlasName].Count; i++)
			{
				if (_mapWaitList[atlasName][i].image == waitData.image)
				{
					_mapWaitList[atlasName][i].bUsing = false;
					_mapWaitList[atlasName][i] = waitData;
					return;
				}
			}
			_mapWaitList[atlasName].Add(waitData);
		}
		bWaiting = true;
	}

	/// <summary>
	/// 设置图片精灵
	/// </summary>
	/// <param name="image">图片组件</param>
	/// <param name="atlasName">图集名</param>
	/// <param name="spriteName">小图名</param>
	public void SetSprite(Image image, string atlasName, string spriteName)
    {
        // With the atlas cached, the sprite is set at once; a null from GetSprite clears the
        // image.
        if (_mapAtlas.ContainsKey(atlasName))
        {
			image.sprite = _mapAtlas[atlasName].GetSprite(spriteName);
        }
        else
        {
			SpriteAtlas tmpAtalas;
			// With asset bundles, an already loaded bundle is read synchronously; otherwise the
			// image is queued and an async load starts. Without bundles, the atlas comes from
			// Resources, and nothing happens if it is missing.
			if (ClientDefine._IsFirstUseStreamingAssets)
			{
				string strAssetPath = BetterString.Builder("SpritAtlas/Common/", atlasName, ".spriteatlas");

				if (Singleton<asset.AssetManager>.getInstance().isAssetbundleLoaded(strAssetPath))
				{
					tmpAtalas = (SpriteAtlas)Singleton<asset.AssetManager>.getInstance().getAsset(strAssetPath, true);
					_mapAtlas.Add(atlasName, tmpAtalas);
					image.sprite = tmpAtalas.GetSprite(spriteName);
				}
				else
				{
					// The image is queued before the load starts. Several images that ask for the
					// same atlas meanwhile are all filled by Update once the callback caches it.
					tmpPoint = GetOneFromPool();
					tmpPoint.image = image;
					tmpPoint.name = spriteName;
					AddToWaitList(atlasName, tmpPoint);

					Singleton<asset.AssetManager>.getInstance().loadAssetAsync(strAssetPath, (manual, currentTask) =>
					{
						Singleton<asset.AssetManager>.getInstance().minusAssetbundleRefCount(strAssetPath, 1);
						var tmpAtalas1 = (SpriteAtlas)Singleton<asset.AssetManager>.getInstance().getAsset(strAssetPath, true);
						if (tmpAtalas1 != null)
						{
							// Another request for the same atlas may have cached it first, so the
							// entry is overwritten instead of added.
							if (_mapAtlas.ContainsKey(atlasName))
							{
								_mapAtlas[atlasName] = tmpAtalas1;
							}
							else
							{
								_mapAtlas.Add(atlasName, tmpAtalas1);
							}
							// The callback sets this image directly; Update later sets it again
							// from the queue.
							if (image != null)
							{
								image.sprite = tmpAtalas1.GetSprite(spriteName);
							}
						}
						else
						{
							Debug.LogError("加载图集失败: " + strAssetPath);
						}
					});
				}

			}
			else
			{
				tmpAtalas = Resources.Load<SpriteAtlas>("SpritAtlas/Common/" + atlasName);
				if (tmpAtalas)
				{
					_mapAtlas.Add(atlasName, tmpAtalas);
					image.sprite = tmpAtalas.GetSprite(spriteName);
				}
			}

            
        }
    }
    
    /// <summary>
    /// Releases every pool entry, including queued ones, since the wait lists are dropped too.
    /// </summary>
    public void Clear()
    {
		_mapAtlas.Clear();
		_mapWaitList.Clear();
		for (int i = 0; i < _dataPool.Count; i++)
		{
			_dataPool[i].bUsing = false;
		}
		poolIndex = 0;
    }
}
