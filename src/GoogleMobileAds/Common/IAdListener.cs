using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Listens to various events that occur in the ad lifecycle.
    internal interface IAdListener
    {
        // Called when an ad is received.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when an ad is opened.
        void FireAdOpened();

        // Called when an ad is about to be closed.
        void FireAdClosing();

        // Called when the ad is closed.
        void FireAdClosed();

        // Called when an ad leaves the application (e.g., to go to the browser).
        void FireAdLeftApplication();
    }
}
