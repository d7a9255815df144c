namespace ByteDance.Union
{
    // 插屏广告监听
    public interface IInteractionAdListener
    {
        // 加载广告错误的回调
        void OnError(int code, string message);

        // 插屏广告加载完成的回调
        void OnInteractionAdLoad(InteractionAd ad);
    }
}
