/*
 * Pairs a medicine alarm record row id with a MedicineTakeType value; no logic.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class ComMemberMedicineAteRequestViewModel
    {
        public string ComMemberMedicineAlarmRecordRowId { get; set; }
        public MedicineTakeType MedicineTakeType { get; set; }
    }
}
