using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 身分子類型
    /// </summary>
    public enum IdentitySubType
    {
        /// <summary>
        /// None is labelled as the total, so it stands for all sub-types in counts. Each other
        /// member carries the IdentityType it belongs to through IdentityAttached.
        /// </summary>
        [Description("總數")]
        None = 0,

        /// <summary>
        /// 一般會員
        /// </summary>
        [IdentityAttached(IdentityType.NormalMember)]
        [Description("一般")]
        NormalMember = 1,

        /// <summary>
        /// 遠距會員
        /// </summary>
        [IdentityAttached(IdentityType.NormalMember)]
        [Description("遠距")]
        LongDistanceMember = 2,

        /// <summary>
        /// 照護會員
        /// </summary>
        [IdentityAttached(IdentityType.NormalMember)]
        [Description("照護")]
        CareMember = 3,

        /// <summary>
        /// 照護 (the app's name for CareMember)
        /// </summary>
        [IdentityAttached(IdentityType.NormalMember)]
        [Description("照護")]
        Care = CareMember,
        /// <summary>
        /// 長照會員
        /// </summary>
        [Description("長照")]
        LongTermCare = 4,
        /// <summary>
        /// 二級照護
        /// </summary>
        [Description("二級")]
        SecondLevel = 5,
        /// <summary>
        /// 系統管理者
        /// </summary>
        [Description("系統管理者")]
        SysAdmin = 6
    }
}
