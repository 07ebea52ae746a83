using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related measure BMI request view model.
    /// </summary>
    public class MeasureBmiRequestViewModel : MeasureBmiViewModelBase, IMeasureBmiRequestViewModel
    {
        #region Public Overridden Properties

        /// <summary>
        /// 量测日期
        /// </summary>
        [DataMember]
        public override DateTime MeasureDate { get; set; }

        /// <summary>
        /// 量測日期時間
        /// </summary>
        [DataMember]
        public override DateTime MeasureDatetime { get; set; }


        /// <summary>
        /// 身高
        /// </summary>
        [DataMember]
        [DisplayName("身高")]
        [RequiredValidation]
        [NumericRangeValidation(100, 250, ErrorMessage = "{0} 請輸入100-250的數字")]
        public override string Height { get; set; }

        /// <summary>
        /// 體重
        /// </summary>
        [DataMember]
        [DisplayName("體重")]
        [RequiredValidation]
        [NumericRangeValidation(30, 150, ErrorMessage = "{0} 請輸入30-150的數字")]
        public override string Weight { get; set; }

        /// <summary>
        /// 編號
        /// </summary>
        [DataMember]
        public override string RowId { get; set; }

        /// <summary>
        /// 資料來源
        /// </summary>
        [DataMember]
        public override ExamineSourceType SourceType { get; set; }
        #endregion
    }
}
