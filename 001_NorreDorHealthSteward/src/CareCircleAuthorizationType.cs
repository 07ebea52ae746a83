using System;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 照護圈授權類型
    /// </summary>
    [Flags]
    public enum CareCircleAuthorizationType
    {
        /// <summary>
        /// 允許檢視
        /// </summary>
        AllowView = 0,

        /// <summary>
        /// 允許新增量測資料
        /// </summary>
        AllowAddMeasureData = 1,

        /// <summary>
        /// 允許新增提醒
        /// </summary>
        AllowAddRemindrData = 2,

        /// <summary>
        /// The app's names for AllowView, AllowAddMeasureData and AllowAddRemindrData.
        /// </summary>
        None = AllowView,
        AddMeasure = AllowAddMeasureData,
        AddReminder = AllowAddRemindrData
    }
}
