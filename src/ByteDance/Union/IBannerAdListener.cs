namespace ByteDance.Union
{
    /// <summary>
    /// banner广告监听接口.
    /// </summary>
    public interface IBannerAdListener
    {
        /// <summary>
        /// 请求广告发生错误的回调
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        void OnError(int code, string message);

        /// <summary>
        /// banner加载完成回掉.
        /// </summary>
        /// <param name="ad"></param>
        void OnBannerAdLoad(BannerAd ad);
    }
}
