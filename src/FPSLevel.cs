public enum FPSLevel
{
    Normal = 0,     // 不变化帧率
    OnlyUI,         // 仅在UI渲染时修改帧率
}
