using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    ///  Care Circle Save Authorization Request ViewModel
    /// </summary>
    public class CareCircleSaveAuthorizationRequestViewModel : ViewModelBase
    {
        /// <summary>
        /// AccountMasterRowId
        /// </summary>
        [DataMember]
        public string RowId { get; set; }
        /// <summary>
        /// AuthorizationType
        /// </summary>
        [DataMember]
        public CareCircleAuthorizationType AuthorizationType { get; set; }

    }
}
