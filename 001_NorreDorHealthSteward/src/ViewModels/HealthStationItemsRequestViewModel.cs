namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents request view model of query health station items.
    /// </summary>
    public class HealthStationItemsRequestViewModel : ViewModelBase, IHealthStationItemsRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// 地區
        /// </summary>
        /// <value>
        /// The area.
        /// </value>
        public string Area { get; set; }

        /// <summary>
        /// 服务项目
        /// </summary>
        /// <value>
        /// 服务项目
        /// </value>
        public HealthStationServiceItem ServiceItem { get; set; }

        /// <summary>
        /// 星期
        /// </summary>
        /// <value>
        /// 星期
        /// </value>
        public int? WeekOfYear { get; set; }

        #endregion
    }
}
