namespace ByteDance.Union
{
    // Banner 广告的点击监听
    public interface IBannerAdInteractionListener
    {
        // 点击广告回调函数
        void OnAdClicked(int type);

        // 广告显示回调函数
        void OnAdShow(int type);
    }
}
