namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Values for the user's gender. Set on an AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Value to signify that gender has not been explicitly specified. Used in
        /// <see cref="AdRequest.Builder.SetGender(Gender)"/>.
        /// </summary>
        Unknown,
        /// <summary>
        /// The user is identified as male. Used in
        /// <see cref="AdRequest.Builder.SetGender(Gender)"/>.
        /// </summary>
        Male,
        /// <summary>
        /// The user is identified as female. Used in
        /// <see cref="AdRequest.Builder.SetGender(Gender)"/>.
        /// </summary>
        Female
    }
}
