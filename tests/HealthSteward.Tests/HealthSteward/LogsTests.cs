/*
 * Points Logs at a TextLogger that writes into an in-memory writer, fires three log calls without
 * awaiting them, then gathers three written lines. Each line starts with the view model's type
 * name and then its JSON. The calls are not awaited, so lines may come from other threads in any
 * order. The asserts therefore pick each line by its prefix.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using NorreDor.HealthSteward;
using Xunit;

namespace HealthSteward.Tests.Models
{
    public class LogsTests
    {
        /// <summary>
        /// Overrides WriteLine to push each line into a blocking collection, so the test can wait
        /// for lines written by other threads.
        /// </summary>
        private class LineWriter : StringWriter
        {
            public BlockingCollection<string> Lines { get; } = new BlockingCollection<string>();

            public override void WriteLine(string ByValue) => Lines.Add(ByValue);
        }

        [Fact]
        public void LogsHandEachEntryToTheLogger()
        {
            var writer = new LineWriter();
            Logs.Logger = new TextLogger(ApplicationSite.App, writer);
            try
            {
                var timer = new DralaTix.Diagnostics.TimeSpanCollector("Sync");
                timer.Start();
                // The span named Upload shows up as Item1 of the first Body entry in the time-span
                // log line.
                timer.BeginCollect("Upload");
                timer.Stop();

                Logs.LogOfExceptionAsync(new InvalidOperationException("boom"), true);
                Logs.LogOfTraceAsync("HomePage", "Tapped", "1", new { RowId = 7 });
                Logs.LogOfTimeSpanAsync(timer);

                // Waits up to 5000 ms for each of three lines. A line that never arrives becomes
                // null, and the asserts below then fail.
                var lines = Enumerable.Range(0, 3).Select(_ => writer.Lines.TryTake(out string line, 5000) ? line : null).ToList();
                string exception = Assert.Single(lines, x => x.StartsWith("LogOfExceptionViewModel "));
                Assert.Contains("\"Message\":\"boom\"", exception);
                Assert.Contains("\"Handled\":true", exception);
                Assert.Contains("\"Site\":\"App\"", exception);
                // The anonymous item is serialized to a JSON string first and then wrapped in
                // another Item object, so its quotes appear escaped.
                Assert.Contains("\"Item\":{\"Item\":\"{\\\"RowId\\\":7}\"}", Assert.Single(lines, x => x.StartsWith("LogOfTraceViewModel ")));
                Assert.Contains("\"Body\":[{\"Item1\":\"Upload\"", Assert.Single(lines, x => x.StartsWith("LogOfTimeSpanViewModel ")));
            }
            finally
            {
                // Clears the shared static logger so later tests don't write into this writer.
                Logs.Logger = null;
            }
        }
    }
}
