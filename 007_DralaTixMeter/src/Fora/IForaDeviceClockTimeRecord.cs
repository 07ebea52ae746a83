using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 表示具有 Fora 裝置時鐘時間的功能。
    /// </summary>
    public interface IForaDeviceClockTimeRecord
    {
        /// <summary>
        /// 日期時間。
        /// </summary>
        DateTime DateTime { get; }
    }
}
