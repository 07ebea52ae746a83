using System;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 照護會員檢查標誌
    /// </summary>
    [Flags]
    public enum CareMemberCheckFlag
    {
        /// <summary>
        /// Bit flags; None means no check has been made.
        /// </summary>
        None = 0x0,
        /// <summary>
        /// 簽核
        /// </summary>
        SignOn = 0x1,
        /// <summary>
        /// 初訪
        /// </summary>
        FirstVisit = 0x2,
        /// <summary>
        /// 二維條碼授權
        /// </summary>
        QrCodeAuth = 0x4,
        /// <summary>
        /// 個案價值
        /// </summary>
        CaseValue = 0x8,
        /// <summary>
        /// Union of the four checks; any new flag must be added here too.
        /// </summary>
        all = SignOn | FirstVisit | QrCodeAuth | CaseValue
    }
}
