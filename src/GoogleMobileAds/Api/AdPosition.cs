namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The screen positions for Mobile Ads banners.
    /// </summary>
    public enum AdPosition : int
    {
        //! <summary>
        //! Banner displayed at the top of the screen.
        //! </summary>
        Top,
        //! <summary>
        //! Banner displayed at the bottom of the screen.
        //! </summary>
        Bottom
    } ;
}
