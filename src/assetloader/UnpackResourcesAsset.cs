using System;

namespace assetloader
{
    /// <summary>
    /// The asset loader's name for UnpackResources: every member reaches the one unpacker.
    /// </summary>
    public class UnpackResourcesAsset : AssetSingleton<UnpackResourcesAsset>
    {
        public event Action EventFinished
        {
            add { UnpackResources.getInstance().EventFinished += value; }
            remove { UnpackResources.getInstance().EventFinished -= value; }
        }

        public bool IsUnpacked()
        {
            return UnpackResources.getInstance().IsUnpacked();
        }

        public void StartUnpack()
        {
            UnpackResources.getInstance().StartUnpack();
        }
    }

    /// <summary>
    /// The asset loader's name for PreloadCacheResources: every member reaches the one preloader.
    /// </summary>
    public class PreloadCacheResourcesAsset : AssetSingleton<PreloadCacheResourcesAsset>
    {
        public event Action EventFinished
        {
            add { PreloadCacheResources.getInstance().EventFinished += value; }
            remove { PreloadCacheResources.getInstance().EventFinished -= value; }
        }

        public bool IsPreloaded()
        {
            return PreloadCacheResources.getInstance().IsPreloaded();
        }

        public void StartPreload()
        {
            PreloadCacheResources.getInstance().StartPreload();
        }
    }
}
