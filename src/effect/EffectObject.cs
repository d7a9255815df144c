namespace effect
{
    /// <summary>
    /// 特效对象（EffectDelegate.OnModelCreateEvent 的参数）
    /// </summary>
    public class EffectObject
    {
    }
}
