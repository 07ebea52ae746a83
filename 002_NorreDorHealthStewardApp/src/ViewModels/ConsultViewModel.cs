/*
 * Adds display-ready text, color and visibility values to consult records for binding, and pairs
 * each status option with its label from ConsultServices.GetConsultStatusTextByRole.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using DralaTix;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class ConsultHeadViewModel : ConsultHeadResponseViewModel
    {
        public string ConsultStatusText { get { return ConsultServices.GetConsultStatusTextByRole(Status); } }
        public Color ConsultStatusColor
        {
            get
            {
                // Ongoing, Pending and Accepted are shown in orange; any other status falls back
                // to gray.
                if (Status == ConsultStatus.Ongoing
                    || Status == ConsultStatus.Pending
                    || Status == ConsultStatus.Accepted)
                {
                    return ColorPicker.Orange;
                }
                return ColorPicker.Gray;
            }
        }
        public string CreateDateTimeFormatText { get { return CreateDateTime.Format(DateTimeFormatType.Chinese_MDHM); } }
        public string RateScoreText
        {
            get
            {
                // A missing score shows as "--", while a score of 0 still prints as "0".
                if (RateScore != null)
                {
                    return RateScore.Value.ToString();
                }
                return "--";
            }
        }
        public bool ScoreVisible
        {
            get
            {
                // Hidden when there is no score or it is zero or negative, so the score element
                // only appears for a positive rating.
                if (RateScore == null || RateScore.Value <= 0)
                {
                    return false;
                }
                return true;
            }
        }
    }

    public class ConsultStatusOptionViewModel
    {
        public string Text { get { return ConsultServices.GetConsultStatusTextByRole(Status); } }
        public ConsultStatus Status { get; set; }
    }
}
