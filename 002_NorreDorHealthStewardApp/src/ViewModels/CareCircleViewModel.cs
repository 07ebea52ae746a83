using System;
using System.Collections.ObjectModel;
using NorreDor.HealthSteward.ViewModels;
using DralaTix;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A person of the care circle, with a picture that falls back to the member icon.
    /// </summary>
    public class CareCircleMasterViewModel : CareCircleMasterResponseViewModel
    {
        public ImageSource ProfilePictureSource
        {
            get
            {
                ImageSource src = Globals.GetImageFromUrl2(ProfilePicture);
                return src ?? SvgImages.Member;
            }
        }
    }

    /// <summary>
    /// A care-circle measurement with the icon of its measure type.
    /// </summary>
    public class CareCircleMeasureViewModel : CareCircleMeasureResponseViewModel
    {
        public ImageSource ImageSource { get; set; }
        public bool ViewMoreFlag { get; set; }
    }

    /// <summary>
    /// The measurements of one day; it holds them only while expanded.
    /// </summary>
    public class CareCircleMeasureGroupViewModel : ObservableCollection<CareCircleMeasureGroupItemViewModel>
    {
        public CareCircleMeasureGroupViewModel(DateTime ByMeasureDate)
        {
            MeasureDate = ByMeasureDate;
        }

        public DateTime MeasureDate { get; set; }
        public bool Expanded { get; set; }
        public string GroupHeadText { get { return MeasureDate.Format(DateTimeFormatType.YYYYMMDD2); } }
        public ImageSource ExpandIcon { get { return Expanded ? SvgImages.DirectionUp : SvgImages.DirectionDown; } }
    }

    /// <summary>
    /// A measurement inside its day, on a timeline whose line ends at the day's last one.
    /// </summary>
    public class CareCircleMeasureGroupItemViewModel : CareCircleMeasureViewModel
    {
        public CareCircleMeasureGroupViewModel Group { get; set; }
        public bool EndLineVisible { get; set; }
        public string MeasureTimeText { get { return MeasureDateTime.ToString("HH:mm"); } }
    }

    /// <summary>
    /// A care-circle reminder: a blood-pressure reminder shows the blood-pressure icon, any other a
    /// bell.
    /// </summary>
    public class CareCircleReminderViewModel : CareCircleReminderResponseViewModel
    {
        public ImageSource ProfilePictureSource
        {
            get
            {
                ImageSource src = Globals.GetImageFromUrl2(ProfilePicture);
                return src ?? SvgImages.Member;
            }
        }
        public ImageSource IconSource { get { return BloodPressureDataFlag ? SvgImages.BloodPressureColored : SvgImages.Bell; } }
        public string DescriptText { get { return Description; } }
    }

    /// <summary>
    /// The reminders of one care-circle member, with the member's picture.
    /// </summary>
    public class CareCircleReminderDetailViewModel : CareCircleReminderDetailResponseViewModel
    {
        public ImageSource ProfilePictureSource
        {
            get
            {
                ImageSource src = Globals.GetImageFromUrl2(ProfilePicture);
                return src ?? SvgImages.Member;
            }
        }
    }
}
