/*
 * Returns a member's ID number and birth date; an unset BirthDate reads as DateTime.MinValue
 * because it is not nullable.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class BasicDataResponseViewModel:ViewModelBase
    {
        /// <summary>
        /// 身分證號
        /// </summary>
        [DataMember]
        public string IdNo { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        [DataMember]
        public DateTime BirthDate { get; set; }
    }
}
