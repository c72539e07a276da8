// Stand-in for the ad SDK's AdSize: the game's ad client interfaces name it, and nothing calls them.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
