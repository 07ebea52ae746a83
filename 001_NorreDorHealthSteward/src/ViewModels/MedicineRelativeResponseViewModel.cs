/*
 * One relative offered by the medicine pages, given as its display name and the RowId that
 * identifies it.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 用藥親友
    /// </summary>
    public class MedicineRelativeResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string RowId { get; set; }
    }
}
