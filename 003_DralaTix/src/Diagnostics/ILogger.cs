using System;
using System.Threading.Tasks;

namespace DralaTix.Diagnostics
{
    /// <summary>
    /// A logger that Logs.SetLogger takes; each call yields the text of the entry it wrote.
    /// </summary>
    public interface ILogger
    {
        Task<string> LogOfExceptionAsync(Exception ByError, bool Handled = false);

        Task<string> LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector);

        Task<string> LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem);
    }
}
