using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents an interstitial client bridge.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad using the specified ad unit ID.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad on the interstitial.
        void LoadAd(AdRequest request);

        // Checks if the interstitial ad has loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
