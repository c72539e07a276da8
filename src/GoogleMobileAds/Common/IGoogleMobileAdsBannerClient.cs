using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents a banner client bridge.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view with the specified ad unit ID, ad size and position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad on the banner view.
        void LoadAd(AdRequest request);

        // Sets the banner view to be visible.
        void ShowBannerView();

        // Sets the banner view to be hidden.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
