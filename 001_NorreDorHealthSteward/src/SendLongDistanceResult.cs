namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 結果代碼
    /// </summary>
    public enum SendLongDistanceResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 身分證字號不存在
        /// </summary>
        IdNoExists = 1,
        /// <summary>
        /// Set apart at 99 from the ordinary result codes.
        /// </summary>
        UnknownError = 99,

        /// <summary>
        /// The app's names for Success and IdNoExists (the id number is already applied for).
        /// </summary>
        Normal = Success,
        LongDistanceExisting = IdNoExists
    }
}
