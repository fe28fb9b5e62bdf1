namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface that defines a callback for ad events.
    /// </summary>
    internal interface IAdListener
    {

        /// <summary>
        /// Framework method to propagate ad loaded event.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Framework method to propagate ad failed to load event.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Framework method to propagate ad opened event.
        /// </summary>
        void FireAdOpened();
      
        /// <summary>
        /// Framework method to propagate ad closing event.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Framework method to propagate ad closed event.
        /// </summary>
        void FireAdClosed();
        
        /// <summary>
        /// Framework method to propagate ad left application event.
        /// </summary>
        void FireAdLeftApplication();
    }
}
