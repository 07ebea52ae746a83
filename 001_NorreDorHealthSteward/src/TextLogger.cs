using NorreDor.HealthSteward.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using DralaTix.Diagnostics;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// The logger that Logs.Logger is meant to hold. Each entry becomes its LogOf*ViewModel, with
    /// the sequence and time that LoggerBase stamps and the site and machine that SetPhaseInfo
    /// adds, and is written as one line (type name, then JSON) to Writer: the standard error
    /// unless another is given, so it stays apart from what the program prints.
    /// </summary>
    public class TextLogger : LoggerBase
    {
        private readonly object _WriteLock = new object();

        public TextLogger() : this(ApplicationSite.App, Console.Error)
        {
        }

        public TextLogger(ApplicationSite BySite, TextWriter ByWriter)
        {
            Site = BySite;
            Writer = ByWriter;
        }

        public ApplicationSite Site { get; }

        public TextWriter Writer { get; }

        protected override void LogOfException(Exception ByError, bool Handled, long ByClientSeq, DateTime ByClientDateTime)
        {
            Write(new LogOfExceptionViewModel()
            {
                Message = ByError.GetBaseException().Message,
                Content = ByError.ToString(),
                Handled = Handled,
                StackTrace = ByError.StackTrace,
                ClientSeq = ByClientSeq,
                ClientDateTime = ByClientDateTime
            });
        }

        public override void LogOfTimeSpan(TimeSpanCollector ByTimeSpanCollector)
        {
            // One body entry for each step timed inside the collector.
            var Body = new Tuple<string, DateTime, DateTime, double>[ByTimeSpanCollector.Count];
            for (int i = 0; i < Body.Length; i++)
            {
                var Step = ByTimeSpanCollector[i];
                Body[i] = Tuple.Create(Step.Name, Step.BeginDateTime, Step.EndDateTime, Step.Elapsed.TotalMilliseconds);
            }

            Write(new LogOfTimeSpanViewModel()
            {
                Name = ByTimeSpanCollector.Name,
                StartDateTime = ByTimeSpanCollector.BeginDateTime,
                EndDateTime = ByTimeSpanCollector.EndDateTime,
                Elapsed = ByTimeSpanCollector.Elapsed.TotalMilliseconds,
                Body = Body
            });
        }

        protected override void LogOfTrace(string ByTarget, string ByAction, string ByStep, object ByItem, long ByClientSeq, DateTime ByClientDateTime)
        {
            Write(new LogOfTraceViewModel()
            {
                Target = ByTarget,
                Action = ByAction,
                Step = ByStep,
                ClientSeq = ByClientSeq,
                ClientDateTime = ByClientDateTime,
                // A text item is kept as it is; any other item as its JSON.
                Item = new Dictionary<string, string>() { { "Item", ByItem as string ?? Commons.ToJson(ByItem) } }
            });
        }

        protected override void SetPhaseInfo(ILoggerViewModel ByViewModel)
        {
            ByViewModel.Site = Site.ToString();
            ByViewModel.DeviceName = Environment.MachineName;
            ByViewModel.DeviceVersion = Environment.OSVersion.VersionString;
        }

        private void Write(ILoggerViewModel ByViewModel)
        {
            SetPhaseInfo(ByViewModel);
            string Text = ByViewModel.GetType().Name + " " + Commons.ToJson(ByViewModel);
            // Entries are written from the tasks LoggerBase starts, so one line at a time.
            lock (_WriteLock)
            {
                Writer.WriteLine(Text);
                Writer.Flush();
            }
        }
    }
}
