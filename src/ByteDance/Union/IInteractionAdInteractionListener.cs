namespace ByteDance.Union
{
    // 插屏广告监听
    public interface IInteractionAdInteractionListener
    {
        // 点击广告的回调
        void OnAdClicked();

        // 广告显示的回调
        void OnAdShow();

        // 广告关闭的回调
        void OnAdDismiss();
    }
}
