/*
 * Static facade that routes exception, time-span and trace logging to a single process-wide
 * ILogger registered through SetLogger. Until a logger is set, or after it is set to null, every
 * method does nothing and the async ones return an already completed task whose result is null.
 * The void overloads start the async call and discard the task, so they neither wait for it nor
 * see its result or exceptions.
 */
using System;
using System.Threading.Tasks;

namespace DralaTix.Diagnostics
{
    static public class Logs
    {
        #region 輔助欄位
        /// <summary>
        /// A plain static field with no locking. The last value passed to SetLogger is the one
        /// used.
        /// </summary>
        static private ILogger _Logger = null;
        #endregion


        #region 輔助屬性
        #endregion


        #region 輔助常數
        #endregion


        #region 輔助函式
        #endregion


        #region 輔助類別
        #endregion

        /// <summary>
        /// Passing null turns all logging off.
        /// </summary>
        static public void SetLogger(ILogger ByLogger)
        {
            _Logger = ByLogger;
        }

        static public Task<string> LogOfExceptionAsync(Exception ByError, bool Handled = false)
        {
            if (_Logger == null) {
                // A completed null-result task lets callers await safely when no logger is
                // registered.
                return Task.FromResult<string>(null);
            }
            return _Logger.LogOfExceptionAsync(ByError, Handled);
        }
        static public Task<string> LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector)
        {
            if (_Logger == null) {
                return Task.FromResult<string>(null);
            }
            return _Logger.LogOfTimeSpanAsync(ByTimeSpanCollector);
        }
        static public Task<string> LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem)
        {
            if (_Logger == null) {
                return Task.FromResult<string>(null);
            }
            return _Logger.LogOfTraceAsync(ByTarget, ByAction, ByStep, ByItem);
        }
        /// <summary>
        /// This overload is the four-argument version with a null item.
        /// </summary>
        static public Task<string> LogOfTraceAsync(string ByTarget, string ByAction, string ByStep)
        {
            return LogOfTraceAsync(ByTarget, ByAction, ByStep, null);
        }

        /// <summary>
        /// Fire-and-forget: the returned task is dropped, so the caller continues before logging
        /// finishes.
        /// </summary>
        static public void LogOfException(Exception ByError, bool Handled = false)
        {
            LogOfExceptionAsync(ByError, Handled);
            return;
        }
        static public void LogOfTimeSpan(TimeSpanCollector ByTimeSpanCollector)
        {
            LogOfTimeSpanAsync(ByTimeSpanCollector);
            return;
        }
        static public void LogOfTrace(string ByTarget, string ByAction, string ByStep, object ByItem)
        {
            LogOfTraceAsync(ByTarget, ByAction, ByStep, ByItem);
            return;
        }
        static public void LogOfTrace(string ByTarget, string ByAction, string ByStep)
        {
            LogOfTraceAsync(ByTarget, ByAction, ByStep);
            return;
        }
    }
}
