/*
 * Pairs a consultation's head with its list of message bodies, so one reply carries the whole
 * thread.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class ConsultResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// 詢問主檔資訊
        /// </summary>
        [DataMember]
        public ConsultHeadResponseViewModel Head { get; set; } 

        /// <summary>
        /// 詢問明細資訊
        /// </summary>
        [DataMember]
        public List<ConsultBodyResponseViewModel> Bodys { get; set; }
    }
}
