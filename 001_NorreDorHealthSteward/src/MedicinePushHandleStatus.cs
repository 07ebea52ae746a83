namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 吃藥推播時間時的處理結果的列舉
    /// </summary>
    public enum MedicinePushHandleStatus
    {
        /// <summary>
        /// 尚未處理
        /// </summary>
        None = 0,

        /// <summary>
        /// 已經吃過，按下確認鈕的情況
        /// </summary>
        Success = 1,

        /// <summary>
        /// 取消吃藥
        /// </summary>
        Fail = 2,

        /// <summary>
        /// 沒有應答，一段時間後就不理它
        /// </summary>
        Ignore = 3
    }
}
