namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Severity of a reminder; None is the default.
    /// </summary>
    public enum ReminderRank
    {
        None = 0,
        YellowLight = 1,
        RedLight = 2,

        /// <summary>
        /// The app's names for YellowLight and RedLight.
        /// </summary>
        One = YellowLight,
        Two = RedLight
    }
}
