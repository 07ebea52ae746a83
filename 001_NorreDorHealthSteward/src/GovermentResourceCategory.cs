using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 政府資源類型
    /// </summary>
    public enum GovermentResourceCategory
    {
        /// <summary>
        /// 無
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 快速撥號
        /// </summary>
        [Description("快速撥號")]
        FastDial = 1,

        /// <summary>
        /// 網站
        /// </summary>
        [Description("網站")]
        Website = 2,

        /// <summary>
        /// LINE
        /// </summary>
        [Description("LINE")]
        Line = 3,

        /// <summary>
        /// Facebook
        /// </summary>
        [Description("Facebook")]
        Facebook = 4,

        /// <summary>
        /// 推薦App
        /// </summary>
        [Description("推薦App")]
        App = 5,

        /// <summary>
        /// 服務據點
        /// </summary>
        [Description("服務據點")]
        ServiceStation = 6
    }
}
