using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 醫院會員通知類型
    /// </summary>
    public enum HospitalMemberNotice
    {
        /// <summary>
        /// 無任何，若不為空字串就為0
        /// </summary>
        [Description("無")]
        No = 0,
        /// <summary>
        /// 量測資料通知
        /// </summary>
        [Description("量測資料")]
        ED = 1

    }
}
