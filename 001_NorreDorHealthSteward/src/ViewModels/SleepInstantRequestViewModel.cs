using System;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 及时即时动态通知 SleepInstantRequestViewModel
    /// </summary>
    public class SleepInstantRequestViewModel : ViewModelBase, ISleepInstantRequestViewModel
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
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string RowId { get; set; }
        #endregion
    }
}
