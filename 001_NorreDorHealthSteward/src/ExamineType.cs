using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 檢查類型
    /// </summary>
    public enum ExamineType
    {

        /// <summary>
        /// Values are powers of two although the type is not marked as flags.
        /// </summary>
        None = 0,

        /// <summary>
        /// 一般
        /// </summary>
        [Description("一般類")]
        Normal = 1,

        /// <summary>
        /// 預防保健
        /// </summary>
        [Description("預防保健")]
        Preventive = 2,

        /// <summary>
        /// 預防疫苗
        /// </summary>
        [Description("預防疫苗")]
        Vaccine = 4



    }
}
