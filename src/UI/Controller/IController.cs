namespace UI.Controller
{
    /// <summary>
    /// 界面枚举
    /// </summary>
    [SLua.CustomLuaClassAttribute]
    public enum UILevel
    {
        /// <summary>
        /// 常住,如主框
        /// </summary>
        BACKGROUND,

        /// <summary>
        /// 常规主界面 
        /// </summary>
        NORMAL,

        /// <summary>
        /// 高层 (如新手引导之类的)
        /// </summary>
        HIGHT,

        /// <summary>
        /// 顶层,(错误框,网络错误)
        /// </summary>
        TOP,

        /// <summary>
        /// 顶层高优先：用来显示系统消息
        /// </summary>
        TOP_HIGHT,

        /// <summary>
        /// 顶层最顶层,顶层中的最顶，游戏loading界面
        /// </summary>
        TOP_TOP
    };

    /// <summary>
    /// Controller接口
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// 创建窗口
        /// </summary>
        /// <param name="iDepth">层级</param>
        /// <param name="byAction">是否响应C#消息</param>
        bool CreateWin(int iDepth, bool byAction);

        /// <summary>
        /// 销毁窗口
        /// </summary>
        bool DestroyWin(bool byAction);
    }
}
