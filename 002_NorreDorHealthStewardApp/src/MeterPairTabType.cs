namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The brand tabs of MeterPairPage, and the brand whose meters MeterSupportedListPage lists.
    /// </summary>
    public enum MeterPairTabType
    {
        /// <summary>
        /// 福爾
        /// </summary>
        Fora,
        /// <summary>
        /// 百略
        /// </summary>
        Microlife
    }
}
