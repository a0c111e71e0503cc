namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender options for targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The user's gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The user is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// The user is female.
        /// </summary>
        Female = 2
    }

    /// <summary>
    /// Defines possible positions for a banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positioned at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Positioned at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Positioned at the top left of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Positioned at the top right of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Positioned at the bottom left of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Positioned at the bottom right of the screen.
        /// </summary>
        BottomRight = 5,
    }
}
