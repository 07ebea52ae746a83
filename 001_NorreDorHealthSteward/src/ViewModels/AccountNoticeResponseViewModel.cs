/*
 * Bundles two lists for one account-notice reply: consultation heads still waiting for a rating,
 * and general notice entries of type NoticeData.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class AccountNoticeResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// 待評價清單
        /// </summary>
        [DataMember]
        public List<ConsultHeadResponseViewModel> NotRateList { get; set; }

        /// <summary>
        /// 提醒清單
        /// </summary>
        [DataMember]
        public List<NoticeData> NoticeList { get; set; }
    }
}
