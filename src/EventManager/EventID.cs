namespace EventManager
{
    /// <summary>
    /// 客户端事件
    /// </summary>
    public enum EventID
    {
        //socket 连接结果 (参数 result: bool)
        SOKECT_CONNECT_RESULT = 1,
        //socket 重连结果 (参数 result: bool)
        SOKECT_CHANGE_RESULT = 2,
    }
}
