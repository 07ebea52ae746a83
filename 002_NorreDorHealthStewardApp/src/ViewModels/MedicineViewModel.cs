using System;
using System.Collections.Generic;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using DralaTix;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A medicine, with its photo as an image.
    /// </summary>
    public class MedicineViewModel : MedicineResponseViewModel
    {
        public ImageSource PhotoSource { get { return Photo == null ? null : Globals.GetImageSource(Photo); } }
    }

    /// <summary>
    /// A page of the medicine list.
    /// </summary>
    public class MedicineListViewModel : ViewModelBase
    {
        public List<MedicineViewModel> List { get; set; }
        public int PageCount { get; set; }
    }

    /// <summary>
    /// A medicine alarm, with its photo, the next time to take it and its frequency as text. The
    /// medicine, frequency and taker that the alarm page is given after it is shown are told to
    /// its bindings.
    /// </summary>
    public class MedicineAlarmViewModel : MedicineAlarmResponseViewModel
    {
        public ImageSource PhotoImage { get { return Globals.GetImageFromUrl2(Photo); } }
        public string DateTimeText { get { return NextTakeDateTime.HasValue ? NextTakeDateTime.Value.Format(DateTimeFormatType.Chinese_MDHM) : string.Empty; } }
        public string FrequencyText { get { return FrequencyType.Description(); } }
        public new string Name { get { return base.Name; } set { base.Name = value; OnPropertyChanged(); } }
        public new MedicineFrequencyType FrequencyType { get { return base.FrequencyType; } set { base.FrequencyType = value; OnPropertyChanged(nameof(FrequencyText)); } }
        public new string TakerName { get { return base.TakerName; } set { base.TakerName = value; OnPropertyChanged(); } }
    }

    /// <summary>
    /// Who takes the medicine: a relative by id, another person by name, or oneself.
    /// </summary>
    public class MedicineTakerViewModel : ViewModelBase
    {
        public MedicineTakerType TakerType { get; set; }
        public string TakerId { get; set; }
        public string TakerName { get; set; }
    }

    /// <summary>
    /// How often an alarm rings. The frequency page calls the before-sleep time Sleep; the alarm
    /// keeps it as Night.
    /// </summary>
    public class MedicineFrequencyViewModel : ViewModelBase
    {
        public DateTime BeginDate { get; set; }
        public int Days { get; set; }
        public bool IsLoop { get; set; }
        public bool IsCustom { get; set; }
        public MedicineFrequencyType FrequencyType { get; set; }
        public MedicineWeekDay? MedicineWeekDay { get; set; }
        public int? HourInterval { get; set; }
        public TimeSpan? BeginTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        public TimeSpan? Moring { get; set; }
        public TimeSpan? Noon { get; set; }
        public TimeSpan? Evening { get; set; }
        public TimeSpan? Night { get; set; }
        public TimeSpan? Sleep { get { return Night; } set { Night = value; } }
    }
}
