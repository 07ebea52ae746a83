namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Selects which news list tab is shown.
    /// </summary>
    public enum NewsTabType
    {
        Undefined = 0,
        Latest = 1, // v1.2.2
        All = 2,
        Favorite = 3,

        /// <summary>
        /// The app's names for Latest, All and Favorite.
        /// </summary>
        LatestNews = Latest,
        AllNews = All,
        FavoriteNews = Favorite
    }
}
