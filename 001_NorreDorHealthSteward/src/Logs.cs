using System;

namespace NorreDor.HealthSteward
{
    public static class Logs
    {
        /// <summary>
        /// Must be set before any call. Every method dereferences Logger and throws
        /// NullReferenceException while it is null.
        /// </summary>
        public static ILogger Logger { get; set; }

        /// <summary>
        /// Also called on the exception itself (ex.LogOfExceptionAsync()). Callers that do not await
        /// the task do not observe the write or its failure.
        /// </summary>
        public static System.Threading.Tasks.Task LogOfExceptionAsync(this Exception ByError, bool Handled = false)
        {
            return Logger.LogOfExceptionAsync(ByError, Handled);
        }

        public static void LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem)
        {
            Logger.LogOfTraceAsync(ByTarget, ByAction, ByStep, ByItem);
        }

        public static void LogOfTraceAsync(string ByTarget, string ByAction, string ByStep)
        {
            Logger.LogOfTraceAsync(ByTarget, ByAction, ByStep, string.Empty);
        }

        public static void LogOfTimeSpanAsync(DralaTix.Diagnostics.TimeSpanCollector ByTimeSpanCollector)
        {
            Logger.LogOfTimeSpanAsync(ByTimeSpanCollector);
        }
    }
}
