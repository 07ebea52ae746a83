namespace NorreDor.HealthSteward
{
    /// <summary>
    /// HTTP方法
    /// </summary>
    public enum HttpMethod
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Get方法
        /// </summary>
        Get = 1,

        /// <summary>
        /// Post方法
        /// </summary>
        Post = 2,

        /// <summary>
        /// Put方法
        /// </summary>
        Put = 3,

        /// <summary>
        /// Delete方法
        /// </summary>
        Delete = 4
    }
}
