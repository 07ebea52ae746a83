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

        public static void LogOfExceptionAsync(Exception ByError, bool Handled = false)
        {
            // The task from Logger is discarded, so callers cannot await the write or observe its
            // failure.
            Logger.LogOfExceptionAsync(ByError, Handled);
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
