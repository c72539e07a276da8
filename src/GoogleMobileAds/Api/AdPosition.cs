namespace GoogleMobileAds.Api
{
    // Represents positions a banner ad can have when displayed on the screen.
    public enum AdPosition
    {
        /// <summary>
        /// Banner placement: top or bottom edge of the screen.
        /// </summary>
        Top,
        Bottom
    }
}
