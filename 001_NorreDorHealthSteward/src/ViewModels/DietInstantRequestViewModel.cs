using System;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 及时即时动态通知 DietInstantRequestViewModel
    /// </summary>
    public class DietInstantRequestViewModel : ViewModelBase, IDietInstantRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// 查询日期.
        /// </summary>
        /// <value>
        /// 查询日期.
        /// </value>
        public DateTime QueryDate { get; set; }

        /// <summary>
        /// 设备号.
        /// </summary>
        /// <value>
        /// 设备号.
        /// </value>
        public string DeviceId { get; set; }

        /// <summary>
        /// 患者Row id.
        /// </summary>
        /// <value>
        /// 患者Row id.
        /// </value>
        public string HospitalPatientRowId { get; set; }
        #endregion
    }
}
