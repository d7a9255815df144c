using LitJson;
using UnityEngine;

namespace sdk
{
    /// <summary>
    /// 划出客服的位置
    /// </summary>
    public enum CustomerToolbarPlace
    {
        /// <summary>
        /// 顶部左侧
        /// </summary>
        QUICK_SDK_TOOLBAR_TOP_LEFT = 1,
        /// <summary>
        /// 顶部右侧
        /// </summary>
        QUICK_SDK_TOOLBAR_TOP_RIGHT,
        /// <summary>
        /// 中间左侧
        /// </summary>
        QUICK_SDK_TOOLBAR_MID_LEFT,
        /// <summary>
        /// 中间右侧
        /// </summary>
        QUICK_SDK_TOOLBAR_MID_RIGHT,
        /// <summary>
        /// 底部左侧
        /// </summary>
        QUICK_SDK_TOOLBAR_BOT_LEFT,
        /// <summary>
        /// 底部右侧
        /// </summary>
        QUICK_SDK_TOOLBAR_BOT_RIGHT
    }
}
