using System;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 授權類型
    /// </summary>
    [Flags]
    public enum AuthorizationType
    {
        /// <summary>
        /// 拒絕
        /// </summary>
        Deny = 0,

        /// <summary>
        ///  授權
        /// </summary>
        Allow = 1,

        /// <summary>
        /// 允許可存入雲端
        /// </summary>
        AllowSaveInCloud = 2,

        /// <summary>
        /// 允許資料異動
        /// </summary>
        AllowDataChanged = 4,

        /// <summary>
        /// 醫療人員可檢視
        /// </summary>
        Clinician = 8,
        /// <summary>
        /// 寫入 (the app's name for AllowSaveInCloud)
        /// </summary>
        Write = AllowSaveInCloud
    }
}
