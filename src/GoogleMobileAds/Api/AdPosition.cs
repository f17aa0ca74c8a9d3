namespace GoogleMobileAds.Api
{
    /// <summary>
    /// BannerView positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top of the screen on devices with a screen width greater than 728dp.
        /// Bottom of the screen on smaller devices.
        /// </summary>
        TopRight,

        /// <summary>
        /// Bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Bottom of the screen on devices with a screen width greater than 728dp.
        /// Top of the screen on smaller devices.
        /// </summary>
        BottomRight
    }
}
