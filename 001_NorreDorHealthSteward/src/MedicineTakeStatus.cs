namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Every member has the value 0, so Taken, Canceled and Delayed equal NotTaken and cannot be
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
        Taken = MedicineTakeStatus.NotTaken,

        /// <summary>
        /// 已經取消
        /// </summary>
        Canceled = MedicineTakeStatus.NotTaken,

        /// <summary>
        /// 已經延遲
        /// </summary>
        Delayed = MedicineTakeStatus.NotTaken
    }
}
