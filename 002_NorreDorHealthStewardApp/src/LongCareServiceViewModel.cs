/*
 * Holds one long-term care service entry, with a code, name and remark, plus a System.Drawing
 * background color.
 */
using System.Drawing;


namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 長照所需用到的資料模型
    /// </summary>
    public class LongCareServiceViewModel
    {
        public string ServiceCode { get; set; }

        public string ServiceName { get; set; }

        public string ServiceRemark { get; set; }

        public System.Drawing.Color BackGroundColor { get; set; }
    }
}
