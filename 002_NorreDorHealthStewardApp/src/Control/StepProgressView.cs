using System;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// Today's steps on the progress ring: CurrentValue is the step count the pedometer kept on the
    /// phone (WalkServices.Local), read when the view is put on a page and then every minute while
    /// it stays there; each new count raises ValueChanged after OnStepChanged.
    /// </summary>
    public class StepProgressView : TargetValueProgressView<long>
    {
        private static readonly TimeSpan _Interval = TimeSpan.FromMinutes(1);

        public event EventHandler ValueChanged;

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (this.Parent == null)
                return;
            this.ReadSteps();
            Device.StartTimer(_Interval, () =>
            {
                if (this.Parent == null)
                    return false;
                this.ReadSteps();
                return true;
            });
        }

        /// <summary>
        /// A new step count was read.
        /// </summary>
        protected virtual void OnStepChanged(long ByStep)
        {
        }

        private async void ReadSteps()
        {
            try
            {
                long Steps = await WalkServices.Local.GetStepsByDate(DateTime.Today);
                if (Steps == this.CurrentValue)
                    return;
                this.CurrentValue = Steps;
                this.OnStepChanged(Steps);
                this.ValueChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ByException)
            {
                Logs.LogOfExceptionAsync(ByException, false);
            }
        }
    }
}
