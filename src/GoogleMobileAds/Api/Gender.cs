using System;

namespace GoogleMobileAds.Api
{
    // Enum that represents the gender of a user.
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the default value of 0.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
