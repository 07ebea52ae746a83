using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 藥品資料: the same fields that the add or update request sends, with the medicine's type and
    /// whether the user added it (only those can be edited or deleted).
    /// </summary>
    public class MedicineResponseViewModel : MedicineAddUpdateRequestViewModel
    {
        [DataMember]
        public MedicineType MedicineType { get; set; }
        [DataMember]
        public bool IsCustomMedicine { get; set; }
    }
}
