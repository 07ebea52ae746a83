using System.ComponentModel;
namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 行事曆預設提醒時間(目前App個頁面沒有10分鐘)
    /// </summary>
    public enum CalendarReminderTime
    {
        /// <summary>
        /// 不提醒，不跳
        /// </summary>
        [Description("不提醒")]
        None = 0,

        /// <summary>
        /// 發生時間提醒，不跳
        /// </summary>
        [Description("行程的發生時間")]
        Now = 1,

        /// <summary>
        /// 30分鐘前提醒
        /// </summary>
        [Description("前30分鐘提醒")]
        ThirtyMinutes = 30,

        /// <summary>
        /// 1小時前提醒
        /// </summary>
        [Description("前1小時提醒")]
        OneHour = 60,

        /// <summary>
        /// 2小時前提醒
        /// </summary>
        [Description("前2小時提醒")]
        TwoHours = 120,

        /// <summary>
        /// 24小時前提醒
        /// </summary>
        [Description("前1天提醒")]
        OneDay = 1440, 

        /// <summary>
        /// 發生時間提醒 (the app's name for Now)
        /// </summary>
        [Description("行程的發生時間")]
        AtEventTime = Now
    }
}
