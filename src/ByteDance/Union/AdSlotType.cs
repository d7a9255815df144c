namespace ByteDance.Union
{
    public enum AdSlotType
    {
        /// <summary>
       /// 横幅广告
       /// </summary>
        Banner,

        /// <summary>
       /// 插屏广告
       /// </summary>
        InteractionAd,

        /// <summary>
       /// 开屏广告支持聚合
       /// </summary>
        Splash,

        /// <summary>
       /// 开屏广告不支持聚合
       /// </summary>
        CachedSplash,

        /// <summary>
       /// 信息流广告
       /// </summary>
        Feed,

        /// <summary>
        /// 激励视频广告
        /// </summary>
        RewardVideo,

        /// <summary>
        /// 全屏视频广告
        /// </summary>
        FullScreenVideo,

        /// <summary>
        /// 沉浸式视频广告
        /// </summary>
        DrawFeed,
    }
}
