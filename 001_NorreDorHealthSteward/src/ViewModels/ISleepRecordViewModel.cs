/*
 * Serializable sleep record contract extending IViewModel: begin and end dates, times of day, a
 * score and an optional RowId.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.Runtime.Serialization;
    using DralaTix.Validation;

    public interface ISleepRecordViewModel : IViewModel {

        [DataMember]
        [RequiredValidation]
        DateTime BeginDate { get; set; }

        [DataMember]
        [RequiredValidation]
        DateTime EndDate { get; set; }

        /// <summary>
        /// Times of day are TimeSpan values held apart from the BeginDate and EndDate DateTime
        /// members.
        /// </summary>
        [DataMember]
        [RequiredValidation]
        TimeSpan BeginTime { get; set; }

        [DataMember]
        [RequiredValidation]
        TimeSpan EndTime { get; set; }

        /// <summary>
        /// Score carries both RequiredValidation and EnumPaireValidation, the latter given its own
        /// enum type, SleepScoreType.
        /// </summary>
        [DataMember]
        [RequiredValidation]
        [EnumPaireValidation(typeof(SleepScoreType))]
        SleepScoreType Score { get; set; }

        /// <summary>
        /// RowId is the only member here without RequiredValidation.
        /// </summary>
        [DataMember]
        string RowId { get; set; }
    }
}
