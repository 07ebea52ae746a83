/*
 * Tests make round trips of one sample object through the XML and binary serializers, and send log
 * calls through the static Logs class. Logs returns null while no logger is set. Once SetLogger
 * installs one, it passes each call, with an execute id, to that logger's overrides. The logger is
 * static state, so the log test removes it again in finally.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using DralaTix;
using DralaTix.Diagnostics;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class SerializationAndLogTests
    {
        [Serializable]
        public class Reading
        {
            public string Name { get; set; }
            public int[] Values { get; set; }
        }

        /// <summary>
        /// Each override writes the execute id and then a few fields, so a test can check the end
        /// of the text without knowing the id.
        /// </summary>
        private class TextLogger : LoggerBase
        {
            protected override Task<string> LogOfExceptionAsync(Exception ByError, bool Handled, long ByExecuteId, DateTime ByExecuteDateTime)
                => Task.FromResult($"{ByExecuteId} {ByError.Message} {Handled}");

            protected override Task<string> LogOfTimeSpanAsync(TimeSpanCollector ByTimeSpanCollector, long ByExecuteId, DateTime ByExecuteDateTime)
                => Task.FromResult($"{ByExecuteId} {ByTimeSpanCollector.Count}");

            protected override Task<string> LogOfTraceAsync(string ByTarget, string ByAction, string ByStep, object ByItem, long ByExecuteId, DateTime ByExecuteDateTime)
                => Task.FromResult($"{ByExecuteId} {ByTarget}/{ByAction}/{ByStep}/{ByItem}");
        }

        /// <summary>
        /// Marked Serializable so that the binary serializer accepts it.
        /// </summary>
        private static readonly Reading Sample = new Reading { Name = "bp", Values = new[] { 120, 80 } };

        [Fact]
        public void XmlRoundTrip()
        {
            var back = Serializations.Xml.DeserializeFrom<Reading>(Serializations.Xml.Serialize(Sample));

            Assert.Equal("bp", back.Name);
            Assert.Equal(new[] { 120, 80 }, back.Values);
        }

        [Fact]
        public void BinaryRoundTripThroughAFile()
        {
            // The file sits in a new folder that does not exist yet, so Serialize must create the
            // folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "reading.bin");
            Serializations.Binary.Serialize(path, Sample);
            Assert.Equal(new[] { 120, 80 }, Serializations.Binary.Deserialize<Reading>(path).Values);

            // Nothing to write leaves an empty file, which reads back as nothing.
            Serializations.Binary.Serialize(path, null);
            Assert.Null(Serializations.Binary.Deserialize<Reading>(path));
            // Removes the folder with the file in it, so nothing is left in the temp path.
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        [Fact]
        public async Task LogsGoThroughTheLoggerSet()
        {
            // No logger is set yet, so the call gives null.
            Assert.Null(await Logs.LogOfTraceAsync("Page", "Open", "1"));

            Logs.SetLogger(new TextLogger());
            try
            {
                // The item is null, so it is written as nothing after the last slash.
                Assert.EndsWith(" Page/Open/1/", await Logs.LogOfTraceAsync("Page", "Open", "1"));
                Assert.EndsWith(" broken True", await Logs.LogOfExceptionAsync(new Exception("broken"), true));

                var collector = new TimeSpanCollector("log");
                collector.Start();
                collector.BeginCollect("step");
                collector.EndCollect("step");
                // One step begun and ended gives a count of 1.
                Assert.EndsWith(" 1", await Logs.LogOfTimeSpanAsync(collector));
            }
            finally
            {
                // Clears the logger even if an assertion failed, so later tests again see the
                // no-logger case.
                Logs.SetLogger(null);
            }
        }
    }
}
