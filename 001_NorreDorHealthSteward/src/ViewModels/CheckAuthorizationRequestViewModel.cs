namespace NorreDor.HealthSteward.ViewModels
{
    ///<summary>
    /// 檢查授權 RequestViewModel
    ///</summary>
    public class CheckAuthorizationRequestViewModel : ViewModelBase, ICheckAuthorizationRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// This is row id of log trace code.
        /// </summary>
        public string RowId { get; set; }
        /// <summary>
        /// 授權項目類別
        /// </summary>
        public AuthorizationItemType AuthorizationItemType { get; set; }
        /// <summary>
        /// 授權類別
        /// </summary>
        public AuthorizationType AuthorizationType { get; set; }
        /// <summary>
        /// 關聯 RowId 來源類別
        /// </summary>
        public LinkRowIdSourceType RowIdSourceType { get; set; }
        #endregion
    }
}
