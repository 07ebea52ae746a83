namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 系統公告的列表請求檢視模型
    /// </summary>
    public class AppNoticeListRequestViewModel : ViewModelBase, IAppNoticeListRequestViewModel
    {
        /// <summary>
        /// 頁籤的類型
        /// </summary>
        public AppNoticeCategory TabType { get; set; }
        /// <summary>
        /// 目前頁數
        /// </summary>
        public int CurrentPage { get; set; }
        /// <summary>
        /// 是否不使用分頁
        /// </summary>
        public bool NotUsePaging { get; set; }
    }
}
