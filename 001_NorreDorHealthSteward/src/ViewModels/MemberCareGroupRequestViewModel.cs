/*
 * Request values for care group actions: ids, a name, search keywords, paging and member
 * sequences.
 */
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MemberCareGroupRequestViewModel
    {
        public string RowId { get; set; }
        public string Name { get; set; }
        public int CaseValue { get; set; }
        public string KeyWords { get; set; }
        public int PageIndex { get; set; }
        /// <summary>
        /// Null unless assigned; no list is created here.
        /// </summary>
        public List<long> MemberSeqs { get; set; }
        public string RemoveMemberRowId { get; set; }
    }
}
