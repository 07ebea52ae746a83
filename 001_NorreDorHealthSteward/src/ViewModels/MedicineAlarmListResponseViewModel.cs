/*
 * Groups medicine alarm entries under one time value. It turns that time and the next date-time
 * into display strings on each read, each empty when its value is missing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MedicineAlarmListResponseViewModel : ViewModelBase
    {
        [DataMember]
        public List<MedicineAlarmResponseViewModel> List { get; set; }
        [DataMember]
        public string Time
        {
            get
            {
                if (this.TimeSpan.HasValue)
                {
                    // The h specifier gives the hours without days or padding. So 8 hours 5
                    // minutes shows as "8:05", and one day two hours shows as "2:00".
                    return this.TimeSpan.Value.ToString("h\\:mm");
                }
                return string.Empty;
            }
        }
        [DataMember]
        public string DateTimeText
        {
            get
            {
                // default(DateTime) is treated like null. Otherwise the text gives a two-digit
                // month and day and 24-hour time, with "/" replaced by the current culture's date
                // separator.
                if (this.NextDateTime.HasValue && this.NextDateTime.Value != default(DateTime))
                {
                    return this.NextDateTime.Value.ToString("MM/dd HH:mm");
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Shares its name with the TimeSpan type, and inside this class this.TimeSpan refers to
        /// the property.
        /// </summary>
        [DataMember]
        public TimeSpan? TimeSpan { get; set; }
        [DataMember]
        public DateTime? NextDateTime { get; set; }
    }
}
