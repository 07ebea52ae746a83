using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 量測時間段類型(飯前/飯後/一般)
    /// </summary>
    public enum MeasureTimeSlot
    {
        /// <summary>
        /// 一般
        /// </summary>
        [Description("一般")]
        None = 0,

        /// <summary>
        /// 飯前
        /// </summary>
        [Description("飯前")]
        BeforeMeal = 1,

        /// <summary>
        /// 飯後
        /// </summary>
        [Description("飯後")]
        AfterMeal = 2,

        /// <summary>
        /// 飯後 (the app's name for AfterMeal)
        /// </summary>
        [Description("飯後")]
        AfterEat = AfterMeal
    }
}
