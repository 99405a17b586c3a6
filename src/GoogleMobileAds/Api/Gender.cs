namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Lists three gender values; Unknown is first and so the default.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
