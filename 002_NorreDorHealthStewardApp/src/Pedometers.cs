using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The step counting service: while started it reads the phone's step counter (IDroidPedometer,
    /// or IPedometer where that is what the platform gives) every minute and keeps each new
    /// reading in the step database; Upload sends the readings not yet sent to the server.
    /// </summary>
    public static class Pedometers
    {
        private static readonly TimeSpan _Interval = TimeSpan.FromMinutes(1);
        private static bool _Started;

        public static void Start()
        {
            if (_Started) { return; }
            _Started = true;
            Record();
            Device.StartTimer(_Interval, () =>
            {
                if (_Started) { Record(); }
                return _Started;
            });
        }

        public static void Stop()
        {
            if (!_Started) { return; }
            _Started = false;
            Record();
        }

        /// <summary>
        /// Sends the unsent readings through WalkServices.SaveToOnline and marks them sent; the
        /// completion source always gets the result (false when nothing could be sent).
        /// </summary>
        public static async void Upload(TaskCompletionSource<bool> ByCompletionSource)
        {
            bool Result = false;
            try
            {
                await RecordAsync();
                var Connector = new StepSqliteConnector();
                var Unsent = (await Connector.QueryAsync(null)).Where(x => !x.Uploaded).ToList();
                Result = Unsent.Count == 0 || await WalkServices.SaveToOnline(Unsent);
                if (Unsent.Count > 0 && Result)
                {
                    foreach (var LoopRecord in Unsent)
                    {
                        LoopRecord.Uploaded = true;
                        await Connector.Update(LoopRecord);
                    }
                }
            }
            catch (Exception ByException)
            {
                Logs.LogOfExceptionAsync(ByException, false);
            }
            ByCompletionSource.TrySetResult(Result);
        }

        private static async void Record()
        {
            try
            {
                await RecordAsync();
            }
            catch (Exception ByException)
            {
                Logs.LogOfExceptionAsync(ByException, false);
            }
        }

        /// <summary>
        /// Keeps today's step count when it differs from the last one kept.
        /// </summary>
        private static async Task RecordAsync()
        {
            long? Steps = null;
            var DroidPedometer = DependencyService.Get<IDroidPedometer>();
            var Pedometer = DependencyService.Get<IPedometer>();
            if (DroidPedometer != null)
            {
                Steps = DroidPedometer.CurrentStep;
            }
            else if (Pedometer != null)
            {
                var Step = await Pedometer.QueryAsync(DateTime.Today, DateTime.Now);
                Steps = Step == null ? (long?)null : Convert.ToInt64(Step.Step);
            }
            if (Steps == null) { return; }
            var Connector = new StepSqliteConnector();
            await Connector.InitializeAsync();
            var Now = DateTime.Now;
            var Last = (await Connector.QueryAsync(Now)).OrderByDescending(x => x.WriteDateTime).FirstOrDefault();
            if (Last != null && Last.TotalSteps == Steps.Value) { return; }
            await Connector.Insert(new ComStepCounterMaster() { WriteDate = Now.Date, WriteDateTime = Now, TotalSteps = Steps.Value });
        }
    }
}
