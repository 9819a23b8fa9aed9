/*
 * Interstitial ad callbacks with no arguments: loaded, load failure, shown, closed and clicked.
 */
namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded();

        void onInterstitialFailedToLoad();

        void onInterstitialShown();

        void onInterstitialClosed();

        void onInterstitialClicked();
    }
}
