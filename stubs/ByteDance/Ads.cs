// Stand-in for the ByteDance (Pangle) ad SDK: the ad objects handed to the game's ad listeners.
// No ad service is reached: nothing here loads or shows an ad.
namespace ByteDance.Union
{
    public sealed class BannerAd { }
    public sealed class DrawFeedAd { }
    public sealed class FeedAd { }
    public sealed class FullScreenVideoAd { }
    public sealed class InteractionAd { }
    public sealed class NativeAd { }
    public sealed class RewardVideoAd { }
    public sealed class SplashAd { }
}
