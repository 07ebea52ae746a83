/*
 * Returns a statement with its row id and a completed version, plus the applicant's name, ID
 * number, sex, birth date, phone and email.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class ApplyCareMemberGetDataResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string Statement { get; set; }
        [DataMember]
        public string StatementRowId { get; set; }
        [DataMember]
        public string CompletedStatement { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string IdNo { get; set; }
        [DataMember]
        public Sex Sex { get; set; }
        /// <summary>
        /// BirthDate is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime BirthDate { get; set; }
        [DataMember]
        public string Phone { get; set; }
        [DataMember]
        public string Email { get; set; }
    }
}
