namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 睡眠記錄 刪除 RequestViewModel
    /// </summary>
    public class SleepDeleteRequestViewModel : ViewModelBase, ISleepDeleteRequestViewModel
    {
        #region Public Properties
        /// <summary>
        /// 编号.
        /// </summary>
        /// <value>
        /// 编号.
        /// </value>
        public string RowId { get; set; }
        #endregion
    }
}
