using System;

namespace DralaTix.Meter
{
    /// <summary>
    /// 表示具有量測資料的功能，可使用裝置型態屬性判斷。
    /// </summary>
    public interface IMeter : IDisposable
    {
        /// <summary>
        /// 裝置是否已經連線。
        /// </summary>
        bool IsConnected { get; }
        /// <summary>
        /// 醫療器材製造商。
        /// </summary>
        string Manufacturer { get; }
        /// <summary>
        /// 裝置型態。
        /// </summary>
        MeterType Type { get; }
        /// <summary>
        /// 圖片資料。
        /// </summary>
        byte[] Image { get; set; }
        /// <summary>
        /// 是否啟用記錄器。
        /// </summary>
        bool LoggerEnabled { get; set; }
    }

    /// <summary>
    /// 醫療器材型態。
    /// </summary>
    [Flags]
    public enum MeterType
    {
        /// <summary>
        /// 未知。
        /// </summary>
        Unknow = 0,
        /// <summary>
        /// 血壓計。
        /// </summary>
        BloodPressureMeter = 1,
        /// <summary>
        /// 血糖計。
        /// </summary>
        BloodGlucoseMeter = 2,
        /// <summary>
        /// 體溫計。
        /// </summary>
        TemperatureMeter = 4,
        /// <summary>
        /// 體重計。
        /// </summary>
        WeightMeter = 8
    }
}
