namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Gap before 11 and 12 keeps room for more non-embedded types.
    /// </summary>
    public enum NewsType
    {
        Undefined = 0,
        Normal = 1,
        Youtube = 11,
        Facebook = 12,

        /// <summary>
        /// The app's names for the two types that open outside the app.
        /// </summary>
        影音 = Youtube,
        連結 = Facebook
    }
}
