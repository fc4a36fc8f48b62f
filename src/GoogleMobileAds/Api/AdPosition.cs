namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the ad's position when displayed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values are explicit; Top is also the default value.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}
