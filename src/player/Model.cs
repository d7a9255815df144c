namespace player
{
    /// <summary>
    /// 模型对象（ModelDelegate.onModelEvent 的参数）
    /// </summary>
    public class Model
    {
    }
}
