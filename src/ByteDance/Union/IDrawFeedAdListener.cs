using System.Collections.Generic;

namespace ByteDance.Union
{
    /// <summary>
    /// 沉浸式视频监听.
    /// </summary>
    public interface IDrawFeedAdListener
    {
        /// <summary>
        /// 请求广告发生错误的回调
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        void OnError(int code, string message);

        /// <summary>
        /// 沉浸式视频加载完成回掉.
        /// </summary>
        /// <param name="ads"></param>
        void OnDrawFeedAdLoad(IList<DrawFeedAd> ads);
    }
}
