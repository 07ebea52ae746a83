/*
 * Response contract extending IInstantRecordResponseViewModel with begin and end values and a
 * SleepScoreType score.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.Runtime.Serialization;

    public interface ISleepInstantResponseViewModel : IInstantRecordResponseViewModel {
        /// <summary>
        /// BeginDateTime/EndDateTime and BeginDate/EndDate are independent DateTime pairs; nothing
        /// here keeps them consistent.
        /// </summary>
        [DataMember]
        DateTime BeginDateTime { get; set; }

        [DataMember]
        DateTime EndDateTime { get; set; }

        [DataMember]
        DateTime BeginDate { get; set; }

        [DataMember]
        DateTime EndDate { get; set; }

        [DataMember]
        SleepScoreType Score { get; set; }
    }
}
