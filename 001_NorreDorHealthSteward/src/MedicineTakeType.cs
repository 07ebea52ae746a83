namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 用藥記錄動作類型
    /// </summary>
    public enum MedicineTakeType
    {
        /// <summary>
        /// 無任何動作，若不為空字串就為0
        /// </summary>
        None = 0,

        /// <summary>
        /// 已吃藥
        /// </summary>
        Take = 1,

        /// <summary>
        /// 取消吃藥(暫時在app使用到)
        /// </summary>
        Cancel = 2,

        /// <summary>
        /// 延後吃藥(暫時主機板首頁通知區塊10分鐘提醒，app最新消息頭跳出通知區塊10分鐘提醒使用到)
        /// </summary>
        Delay = 3,

        /// <summary>
        /// The app's names for Take (all taken) and Cancel (not needed).
        /// </summary>
        All = Take,
        Unnecessary = Cancel
    }
}
