namespace ByteDance.Union
{
    /// <summary>
    /// 开屏广告
    /// </summary>
    public interface ISplashAdListener
    {
        // 加载广告错误的回调
        void OnError(int code, string message);

        // 加载广告成功的回调
        void OnSplashAdLoad(SplashAd ad);
    }
}
