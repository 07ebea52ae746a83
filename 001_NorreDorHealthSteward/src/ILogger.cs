using System;
using System.Threading.Tasks;
using DralaTix.Diagnostics;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Exposes only the async calls. LoggerBase adds public synchronous LogOfException, LogOfTrace
    /// and LogOfTimeSpan.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// 紀錄例外訊息，以非同步方式執行。
        /// </summary>
        /// <param name="ByError">例外訊息。</param>
        /// <param name="Handled">是否已被處理。</param>
        Task LogOfExceptionAsync(Exception ByError, bool Handled = false);

        /// <summary>
        /// 紀錄計時器訊息，以非同步方式執行。
        /// </summary>
        /// <param name="ByTimeSpanCollector">計時器。</param>
        Task LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector);

        /// <summary>
        /// 紀錄時間碎片訊息，以非同步方式執行。
        /// </summary>
        /// <param name="ByTarget">目標名稱。如：方法名稱。</param>
        /// <param name="ByAction">操作動作。</param>
        /// <param name="ByStep">步驟。</param>
        /// <param name="ByItem">物件項目。</param>
        Task LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem);
    }
}
