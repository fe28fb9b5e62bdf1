namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Abstraction to encapsulate framework's IGoogleMobileAdsBannerClient.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Framework method to create a bannerview.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Framework method to load an bannerview.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Framework method to show the bannerview.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Framework method to hide the bannerview.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Framework method to destroy bannerview.
        /// </summary>
        void DestroyBannerView();
    }
}
