/*
 * Chooses a result label for an electrocardiogram record and shows a download icon only when a
 * report path exists.
 */
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class MeasureElectrocardiogramViewModel : MeasureElectrocardiogramResponseViewModel
    {
        public string Result
        {
            get
            {
                // ReportType wins when present; otherwise ReportStatus is shown, even if it is
                // empty.
                if (!string.IsNullOrEmpty(this.ReportType))
                    return this.ReportType;
                return this.ReportStatus;
            }
        }
        public bool DownloadIconVisible
        {
            get
            {
                if (string.IsNullOrEmpty(this.ReportPath))
                    return false;
                return true;
            }
        }
    }
}
