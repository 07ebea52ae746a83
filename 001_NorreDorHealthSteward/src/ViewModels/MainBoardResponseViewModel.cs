/*
 * Assembles the main board response. It holds an optional care-apply status, air-quality weather
 * data and the list of board blocks. It also holds blood pressure, blood sugar, BMI and
 * electrocardiogram measurements, care-apply progress and the medicine alarm list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MainBoardResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// Nullable, so the response can carry no care-apply status at all, which is distinct from
        /// every enum value.
        /// </summary>
        [DataMember]
        public MemberCareApplyStatus? ApplyCareMemberStatus { get; set; }

        [DataMember]
        public AirQuantityResponseViewModel WeatherAqi { get; set; }

        [DataMember]
        public List<MainBoardBlockViewModel> MainBoardBlocks { get; set; }

        [DataMember]
        public MeasureBloodPressureResponseViewModel MeasureBloodPressure { get; set; }

        /// <summary>
        /// Holds the blood glucose response type under the blood sugar name.
        /// </summary>
        [DataMember]
        public MeasureBloodGlucoseResponseViewModel MeasureBloodSugar { get; set; }

        [DataMember]
        public MeasureBmiResponseViewModel MeasureBmi { get; set; }

        [DataMember]
        public MeasureElectrocardiogramResponseViewModel MeasureElectrocardiogram { get; set; }

        [DataMember]
        public ApplyCareMemberProgressResponseViewModel ApplyCareMemberProgress { get; set; }
        [DataMember]
        public MedicineAlarmListResponseViewModel Medicine { get; set; }
    }
}
