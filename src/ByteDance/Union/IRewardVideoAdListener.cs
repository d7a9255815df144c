namespace ByteDance.Union
{
    /// <summary>
    /// 激励视频监听.
    /// </summary>
    public interface IRewardVideoAdListener
    {
        /// <summary>
        /// 请求广告发生错误的回调
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        void OnError(int code, string message);

        /// <summary>
        /// 激励视频加载完成回调.
        /// </summary>
        void OnRewardVideoAdLoad(RewardVideoAd ad);

        /// <summary>
        /// 激励视频缓存完成回调.
        /// </summary>
        void OnRewardVideoCached();
    }
}
