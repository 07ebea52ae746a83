/*
 * Broad request holder for member queries and updates that mixes ids, paging, filters, consent
 * uploads and flags; the object only stores values.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class MemberRequestViewModel
    {
        public long MemberSeq { get; set; }
        public string RowId { get; set; }
        public LinkRowIdSourceType RowIdSourceType { get; set; }
        public string CareGroupRowId { get; set; }
        public int PageIndex { get; set; }
        public long CaseValue { get; set; }
        public int CaseStatus { get; set; }
        public string ContractFlag { get; set; }
        public string KeyWords { get; set; }
        public bool IsNeedComplete { get; set; }
        /// <summary>
        /// Raw bytes, null unless the caller sets them.
        /// </summary>
        public byte[] ConsentData { get; set; }
        public string ConsentDataName { get; set; }
        public byte[] SignONData { get; set; }
        public bool IsAPP { get; set; }
        public AddMeasureSourceType AddMeasureSourceType { get; set; }
        public bool CareCircleCanAddMeasureFlag { get; set; }
        /// <summary>
        /// Nullable, so a request can leave the status unset instead of falling back to the enum's
        /// zero value.
        /// </summary>
        public MemberCareApplyStatus? CareMemeberStatus { get; set; }
    }
}
