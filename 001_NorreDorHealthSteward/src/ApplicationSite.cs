namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    /// <summary>
    /// 應用網站列舉
    /// </summary>
    public enum ApplicationSite
    {
        /// <summary>
        /// 未定義
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        Undefined = 0,

        /// <summary>
        /// App
        /// </summary>
        App = 1,

        /// <summary>
        /// 網站首頁
        /// </summary>
        WebSite = 2,

        /// <summary>
        /// WebApi
        /// </summary>
        WebApi = 3
    }
}
