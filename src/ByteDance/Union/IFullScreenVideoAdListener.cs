namespace ByteDance.Union
{
    // 全屏视频监听
    public interface IFullScreenVideoAdListener
    {
        // 请求广告发生错误的回调
        void OnError(int code, string message);

        // 全屏视频广告加载回调
        void OnFullScreenVideoAdLoad(FullScreenVideoAd ad);

        // FullScreenVideoAd缓存素材成功回调
        void OnFullScreenVideoCached();
    }
}
