/*
 * Holds what all meters share: derived classes supply the meter type, manufacturer and connection
 * state, and the base keeps an image byte array and a LoggerEnabled switch.
 */
namespace DralaTix.Meter
{
    using System;

    using DralaTix.Diagnostics;

    public abstract class MeterBase : IMeter
    {
        public abstract MeterType Type { get; }

        public byte[] Image { get; set; }

        public bool LoggerEnabled { get; set; }

        public abstract string Manufacturer { get; }

        /// <summary>
        /// 是否已連線
        /// </summary>
        public abstract bool IsConnected { get; }

        public virtual void Dispose()
        {
        }

        #region Log

        protected internal void LogOfExceptionAsync(Exception ByError, bool Handled = false)
        {
            // LoggerEnabled starts false, so each log helper returns at once unless a caller turns
            // it on.
            if (!LoggerEnabled)
            {
                return;
            }
        }

        protected internal void LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector)
        {
            if (!LoggerEnabled)
            {
                return;
            }
        }

        protected internal void LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem)
        {
            if (!LoggerEnabled)
            {
                return;
            }
        }

        #endregion Log
    }
}
