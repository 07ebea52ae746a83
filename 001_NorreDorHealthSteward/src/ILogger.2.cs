using System;
using System.Threading.Tasks;
using DralaTix.Diagnostics;


namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 紀錄器共用方法
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Write log of exception
        /// </summary>
        /// <param name="ByError">錯誤</param>
        /// <param name="Handled">是否已經作異常處理</param>
        void LogOfException(System.Exception ByError, bool Handled = false);

        /// <summary>
        /// Write log of time span
        /// </summary>
        /// <param name="ByTimeSpanCollector">TimeSpan收集器</param>        
        void LogOfTimeSpan(TimeSpanCollector ByTimeSpanCollector);

        /// <summary>
        /// 紀錄對跟蹤事件(Trace event)
        /// </summary>
        /// <param name="ByTarget">Trace的目標</param>
        /// <param name="ByAction">功能/方法名稱</param>
        /// <param name="ByStep">執行步驟</param>
        /// <param name="ByItem">項目，可以是任何物件</param>
        void LogOfTrace(string ByTarget, string ByAction, string ByStep, object ByItem);

        /// <summary>
        /// 異常紀錄(異步)
        /// </summary>
        /// <param name="ByError">錯誤</param>
        /// <param name="Handled">是否已經作異常處理</param>
        /// <returns>供等待(await)用的 Task</returns>
        Task LogOfExceptionAsync(System.Exception ByError, bool Handled = false);

        /// <summary>
        /// 紀錄對跟蹤事件(異步)
        /// (Trace event)
        /// </summary>
        /// <param name="ByTarget">Trace的目標</param>
        /// <param name="ByAction">功能/方法名稱</param>
        /// <param name="ByStep">執行步驟</param>
        /// <param name="ByItem">項目，可以是任何物件</param>
        /// <returns>供等待(await)用的 Task</returns>
        Task LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem);

        /// <summary>
        /// Write log of time span
        /// </summary>
        /// <param name="ByTimeSpanCollector">TimeSpan收集器</param>
        /// <returns>供等待(await)用的 Task</returns>
        Task LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector);
    }
}
