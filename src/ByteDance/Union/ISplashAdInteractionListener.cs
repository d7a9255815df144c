/*
 * Receives splash ad events: click and show carrying an int type, plus skip and time-over.
 */
namespace ByteDance.Union
{
    public interface ISplashAdInteractionListener
    {
        void OnAdClicked(int type);

        void OnAdShow(int type);

        void OnAdSkip();

        void OnAdTimeOver();
    }
}
