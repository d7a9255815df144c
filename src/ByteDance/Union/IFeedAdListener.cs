using System.Collections.Generic;

namespace ByteDance.Union
{
    /// <summary>
    /// Feed广告监听器
    /// </summary>
    public interface IFeedAdListener
    {
        /// <summary>
        /// 请求广告发生错误的回调
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        void OnError(int code, string message);

        /// <summary>
        /// Feed广告加载回调
        /// </summary>
        void OnFeedAdLoad(IList<FeedAd> ads);
    }
}
