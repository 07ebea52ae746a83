/*
 * Describes one medicine alarm: its next take time and date-time, and the medicine's identity,
 * name, photo and type. The schedule is built from a begin date, a day count, loop and custom
 * flags, an optional weekday, a frequency type, an hour interval, optional begin and end times and
 * four optional daily times. The taker's type, name and id complete the record.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MedicineAlarmResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// A non-nullable TimeSpan, while NextTakeDateTime is nullable, so only the date-time can
        /// be absent.
        /// </summary>
        [DataMember]
        public TimeSpan NextTakeTime { get; set; }
        [DataMember]
        public long AlarmSeq { get; set; }
        [DataMember]
        public DateTime? NextTakeDateTime { get; set; }
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Photo { get; set; }
        [DataMember]
        public MedicineType MedicineType { get; set; }
        [DataMember]
        public string MedicineRowId { get; set; }
        [DataMember]
        public DateTime BeginDate { get; set; }
        [DataMember]
        public int Days { get; set; }
        [DataMember]
        public bool IsLoop { get; set; }
        [DataMember]
        public bool IsCustom { get; set; }
        [DataMember]
        public MedicineWeekDay? MedicineWeekDay { get; set; }
        [DataMember]
        public MedicineFrequencyType FrequencyType { get; set; }
        /// <summary>
        /// HourInterval, BeginTime and EndTime are nullable and set independently of FrequencyType.
        /// Nothing here checks which of them a given frequency needs.
        /// </summary>
        [DataMember]
        public int? HourInterval { get; set; }
        [DataMember]
        public TimeSpan? BeginTime { get; set; }
        [DataMember]
        public TimeSpan? EndTime { get; set; }
        /// <summary>
        /// Moring, Noon, Evening and Night are four optional times of day, each of which may be
        /// null on its own.
        /// </summary>
        [DataMember]
        public TimeSpan? Moring { get; set; }
        [DataMember]
        public TimeSpan? Noon { get; set; }
        [DataMember]
        public TimeSpan? Evening { get; set; }
        [DataMember]
        public TimeSpan? Night { get; set; }
        [DataMember]
        public MedicineTakerType TakerType { get; set; }
        [DataMember]
        public string TakerName { get; set; }
        [DataMember]
        public string TakerId { get; set; }
    }
}
