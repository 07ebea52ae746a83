using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Unknown is hidden from pickers through Browsable(false), so lists only show real meals; it
    /// is still the default value.
    /// </summary>
    public enum MealTimeType
    {
        [Browsable(false)]
        Unknown = 0,
        /// <summary>
        /// 早餐
        /// </summary>
        [Description("早餐")]
        Breakfast = 1,
        /// <summary>
        /// 午餐
        /// </summary>
        [Description("午餐")]
        Lunch = 2,
        /// <summary>
        /// 下午茶
        /// </summary>
        [Description("下午茶")]
        AfternoonTea = 3,
        /// <summary>
        /// 晚餐
        /// </summary>
        [Description("晚餐")]
        Dinner = 4,
        /// <summary>
        /// 宵夜
        /// </summary>
        [Description("宵夜")]
        MidnightMeal = 5,
        /// <summary>
        /// 點心
        /// </summary>
        [Description("點心")]
        Dessert = 6,

        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 7,
        /// <summary>
        /// 營養品; left out of the daily meal groups.
        /// </summary>
        [Description("營養品")]
        Nutrition = 8
    }
}
