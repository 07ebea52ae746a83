/*
 * View models for the steps of an online booking: the booking being built, the medical
 * institutions, departments grouped under expandable headers, and clinic sessions grouped by date.
 * Selectable rows keep a colour whose setter raises PropertyChanged, so a bound row repaints as
 * soon as it is marked or unmarked. Group headers derive their colours and arrow icon from
 * Expanded, but setting Expanded raises no notice of its own. Each row item keeps a Group back
 * reference to the header it sits under.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// The booking being made, step by step: the request fields plus the names shown on the way and
    /// the number and time the booking gives.
    /// </summary>
    public class OnlineRegisterViewModel : OnlineRegisterRequestViewModel
    {
        public string OrganizationName { get; set; }
        public string DivisionName { get; set; }
        public string DoctorName { get; set; }
        public string ViewNumber { get; set; }
        public string ViewTime { get; set; }
        /// <summary>
        /// TimeSlot is read as a RegisterTimeSlot value and shown by its Description.
        /// </summary>
        public string TimeSlotText { get { return ((RegisterTimeSlot)TimeSlot).Description(); } }
    }

    /// <summary>
    /// 醫療院所, highlighted while chosen.
    /// </summary>
    public class RegisterMedicalInstitutionViewModel : ViewModelBase
    {
        /// <summary>
        /// White is the unchosen look; a row starts unchosen.
        /// </summary>
        private Color _FrameBackColor = Color.White;

        /// <summary>
        /// Only the [DataMember] properties take part in data-contract serialization, so
        /// FrameBackColor stays out of it.
        /// </summary>
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public string OrganizationName { get; set; }
        public Color FrameBackColor
        {
            get { return _FrameBackColor; }
            set { _FrameBackColor = value; OnPropertyChanged(); }
        }
    }

    /// <summary>
    /// A department header; it holds its sub-departments only while expanded.
    /// </summary>
    public class RegisterDivisionGroupViewModel : ObservableCollection<RegisterDivisionViewModel>
    {
        public RegisterDivisionGroupViewModel(string ByName)
        {
            Name = ByName;
        }

        public string Name { get; set; }
        public bool Expanded { get; set; }
        public string Title { get { return Name; } }
        /// <summary>
        /// Expanded gives a DarkSeaGreen header with white text and an up arrow; collapsed gives
        /// LightGray, black text and a down arrow.
        /// </summary>
        public Color HeaderBackColor { get { return Expanded ? Color.DarkSeaGreen : Color.LightGray; } }
        public Color TextColor { get { return Expanded ? Color.White : Color.Black; } }
        public ImageSource Icon { get { return Expanded ? SvgImages.DirectionUp : SvgImages.DirectionDown; } }
    }

    /// <summary>
    /// 科別, highlighted while chosen.
    /// </summary>
    public class RegisterDivisionViewModel : ViewModelBase
    {
        private Color _BackColor = Color.White;

        public RegisterDivisionGroupViewModel Group { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; OnPropertyChanged(); }
        }
    }

    /// <summary>
    /// A clinic date header; it holds the day's sessions only while expanded.
    /// </summary>
    public class RegisterClinicInfoGroupViewModel : ObservableCollection<RegisterClinicInfoViewModel>
    {
        public RegisterClinicInfoGroupViewModel(DateTime ByClinicDate, string ByDayOfWeek)
        {
            ClinicDate = ByClinicDate;
            DayOfWeek = ByDayOfWeek;
        }

        public DateTime ClinicDate { get; set; }
        public string DayOfWeek { get; set; }
        public bool Expanded { get; set; }
        /// <summary>
        /// The date and the day name are joined as "yyyy/MM/dd (day)"; in a .NET format string "/"
        /// is the current culture's date separator, not always a slash.
        /// </summary>
        public string ClinicDateText { get { return ClinicDate.ToString("yyyy/MM/dd") + " (" + DayOfWeek + ")"; } }
        public string Title { get { return ClinicDateText; } }
        public ImageSource Icon { get { return Expanded ? SvgImages.DirectionUp : SvgImages.DirectionDown; } }
    }

    /// <summary>
    /// 門診時段: a doctor's session, highlighted while chosen.
    /// </summary>
    public class RegisterClinicInfoViewModel : ViewModelBase
    {
        private Color _BackColor = Color.White;

        public RegisterClinicInfoGroupViewModel Group { get; set; }
        public DateTime ClinicDate { get; set; }
        public string ClinicCode { get; set; }
        public string DoctorCode { get; set; }
        public string DoctorName { get; set; }
        public string TimeSlot { get; set; }
        /// <summary>
        /// TimeSlot is a string here: Convert.ToInt32 turns "2" into 2 before the cast, returns 0
        /// for null and throws FormatException for text that is not a number.
        /// </summary>
        public string TimeSlotText { get { return ((RegisterTimeSlot)Convert.ToInt32(TimeSlot)).Description(); } }
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; OnPropertyChanged(); }
        }
    }
}
