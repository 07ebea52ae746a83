namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Every member has a distinct value, so Taken, Canceled, Delayed and NotTaken can be
    /// told apart once stored or compared.
    /// </summary>
    public enum MedicineTakeStatus
    {
        /// <summary>
        /// 尚未服用
        /// </summary>
        NotTaken = 0,

        /// <summary>
        /// 已經服用
        /// </summary>
        Taken,

        /// <summary>
        /// 已經取消
        /// </summary>
        Canceled,

        /// <summary>
        /// 已經延遲
        /// </summary>
        Delayed
    }
}
