namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 授權狀態
    /// </summary>
    public enum AuthRecordStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 已停用
        /// </summary>
        Disabled = 1,


        /// <summary>
        /// 使用中
        /// </summary>
        IsUsing = 2
    }
}
