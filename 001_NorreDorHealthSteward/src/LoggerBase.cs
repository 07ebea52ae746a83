/*
 * Gives ILogger implementations a common front end. Each exception or trace call stamps a sequence
 * number and the local time on the calling thread. It then passes the entry to an abstract writer,
 * either directly or through Task.Run. Subclasses supply the actual writers and SetPhaseInfo.
 */
using NorreDor.HealthSteward.ViewModels;
using System;
using System.Threading;
using System.Threading.Tasks;
using DralaTix.Diagnostics;

namespace NorreDor.HealthSteward
{
    public abstract class LoggerBase : ILogger
    {
        /// <summary>
        /// One counter serves both exceptions and traces. Interlocked.Increment gives each call a
        /// distinct, increasing number, even across threads.
        /// </summary>
        private long _Seq = 0;

        /// <summary>
        /// 紀錄例外訊息。
        /// </summary>
        /// <param name="ByError">例外訊息。</param>
        /// <param name="Handled">是否已被處理。</param>
        public void LogOfException(Exception ByError, bool Handled = false)
        {
            long ClientSeq = Interlocked.Increment(ref _Seq);
            LogOfException(ByError, Handled, ClientSeq, DateTime.Now);
        }

        public Task LogOfExceptionAsync(Exception ByError, bool Handled = false)
        {
            // The number and time are taken before Task.Run, so they follow call order even if
            // pool threads finish their writes out of order.
            long ClientSeq = Interlocked.Increment(ref _Seq);
            DateTime DateTime = DateTime.Now;

            return Task.Run(() => LogOfException(ByError, Handled, ClientSeq, DateTime));
        }

        public Task LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector)
        {
            // Time-span entries get no sequence number or timestamp here.
            return Task.Run(() => LogOfTimeSpan(ByTimeSpanCollector));
        }

        public void LogOfTrace(string ByTarget, string ByAction, string ByStep, object ByItem)
        {
            long ClientSeq = Interlocked.Increment(ref _Seq);
            LogOfTrace(ByTarget, ByAction, ByStep, ByItem, ClientSeq, DateTime.Now);
        }

        /// <summary>
        /// This method is virtual, unlike the other async methods, so a subclass can override how
        /// trace writes are scheduled.
        /// </summary>
        public virtual Task LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem)
        {
            long ClientSeq = Interlocked.Increment(ref _Seq);
            DateTime DateTime = DateTime.Now;
            return Task.Run(() => LogOfTrace(ByTarget, ByAction, ByStep, ByItem, ClientSeq, DateTime));
        }

        protected abstract void LogOfException(Exception ByError, bool Handled, long ByClientSeq, DateTime ByClientDateTime);

        public abstract void LogOfTimeSpan(TimeSpanCollector ByTimeSpanCollector);

        protected abstract void LogOfTrace(string ByTarget, string ByAction, string ByStep, object ByItem, long ByClientSeq, DateTime ByClientDateTime);

        protected abstract void SetPhaseInfo(ILoggerViewModel ByViewModel);
    }
}
