using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 門診資訊: one doctor's session on a clinic date. TimeSlot is the RegisterTimeSlot number as
    /// text; DayOfWeek is the weekday as the server writes it.
    /// </summary>
    public class RegisterClinicInfoResponseViewModel : ViewModelBase
    {
        [DataMember]
        public DateTime ClinicDate { get; set; }
        [DataMember]
        public string DayOfWeek { get; set; }
        [DataMember]
        public string TimeSlot { get; set; }
        [DataMember]
        public string ClinicCode { get; set; }
        [DataMember]
        public string DoctorCode { get; set; }
        [DataMember]
        public string DoctorName { get; set; }
    }
}
