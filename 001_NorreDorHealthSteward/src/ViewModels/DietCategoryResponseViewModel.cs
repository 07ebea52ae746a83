/*
 * One diet category to choose from, given as its display name and the RowId that identifies it.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 飲食類別
    /// </summary>
    public class DietCategoryResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Text rather than a number, so it is passed back exactly as it was received.
        /// </summary>
        [DataMember]
        public string RowId { get; set; }
    }
}
