/*
 * Base class for loggers with three kinds of entry: exception, time span and trace. Each public
 * method, synchronous or asynchronous, first takes a new execution id from a counter shared by the
 * whole process and stamps the local time. It then passes both, with its own arguments, to the
 * matching protected abstract overload that a subclass implements. The synchronous variants block
 * on the task's Result, so a failure inside the overload reaches them wrapped in
 * AggregateException.
 */
using System;
using System.Threading.Tasks;


namespace DralaTix.Diagnostics
{
    public abstract class LoggerBase : ILogger
    {
        #region 輔助欄位
        /// <summary>
        /// This is static, so ids are shared by all subclasses and instances. The first id handed
        /// out is 1.
        /// </summary>
        static private long _ExecuteId = 0;
        static private object _LockObject = new object();
        #endregion


        #region 輔助屬性
        #endregion


        #region 輔助常數


        #endregion

        #region 輔助函式
        /// <summary>
        /// Each call increments the counter under _LockObject, so concurrent callers never
        /// increment it twice as one step.
        /// </summary>
        static protected long GetExecuteId()
        {
            lock (_LockObject) {
                _ExecuteId = _ExecuteId + 1;
            }
            return _ExecuteId;
        }
        /// <summary>
        /// Subclasses get the id and timestamp already fixed by the caller, so several entries from
        /// one call can be correlated.
        /// </summary>
        abstract protected Task<string> LogOfExceptionAsync(Exception ByError, bool Handled, long ByExecuteId, DateTime ByExecuteDateTime);
        abstract protected Task<string> LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector, long ByExecuteId, DateTime ByExecuteDateTime);
        abstract protected Task<string> LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem, long ByExecuteId, DateTime ByExecuteDateTime);
        #endregion


        #region 輔助類別
        #endregion

        /// <summary>
        /// The id and time are taken before the log work starts, so they reflect the moment of the
        /// call rather than when the write finishes.
        /// </summary>
        public virtual string LogOfException(Exception ByError, bool Handled = false)
        {
            var execute_id = GetExecuteId();
            var execute_datetime = DateTime.Now;
            
            var task = this.LogOfExceptionAsync(ByError, Handled, execute_id, execute_datetime);

            // This blocks the calling thread until the subclass's task completes.
            return task.Result;
        }
        /// <summary>
        /// Returns the subclass's task directly without awaiting it. Any exception stays in that
        /// task until the caller observes it.
        /// </summary>
        public virtual Task<string> LogOfExceptionAsync(Exception ByError, bool Handled = false)
        {
            var execute_id = GetExecuteId();
            var execute_datetime = DateTime.Now;

            var task = this.LogOfExceptionAsync(ByError, Handled, execute_id, execute_datetime);
            
            return task;
        }
        public virtual string LogOfTimeSpan(TimeSpanCollector ByTimeSpanCollector)
        {
            var execute_id = GetExecuteId();
            var execute_datetime = DateTime.Now;

            var task = this.LogOfTimeSpanAsync(ByTimeSpanCollector, execute_id, execute_datetime);

            return task.Result;
        }
        public virtual Task<string> LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector)
        {
            var execute_id = GetExecuteId();
            var execute_datetime = DateTime.Now;

            var task = this.LogOfTimeSpanAsync(ByTimeSpanCollector, execute_id, execute_datetime);

            return task;
        }
        /// <summary>
        /// ByItem is passed through untouched; how it is rendered is up to the subclass.
        /// </summary>
        public virtual string LogOfTrace(string ByTarget, string ByAction, string ByStep, object ByItem)
        {
            var execute_id = GetExecuteId();
            var execute_datetime = DateTime.Now;

            var task = this.LogOfTraceAsync(ByTarget, ByAction, ByStep, ByItem, execute_id, execute_datetime);

            return task.Result;
        }
        public virtual Task<string> LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem)
        {
            var execute_id = GetExecuteId();
            var execute_datetime = DateTime.Now;

            var task = this.LogOfTraceAsync(ByTarget, ByAction, ByStep, ByItem, execute_id, execute_datetime);

            return task;
        }
    }
}
