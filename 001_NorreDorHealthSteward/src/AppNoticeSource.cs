namespace NorreDor.HealthSteward
{
    /// <summary>
    /// APP 通知來源
    /// </summary>
    public enum AppNoticeSource
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0
    }
}
