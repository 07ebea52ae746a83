namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 改變通行碼檢視模型
    /// </summary>
    public class ChangePasscodeViewModel: ViewModelBase, IChangePasscodeViewModel
    {
        /// <summary>
        /// 原通行碼
        /// </summary>
        public string OldPasscode { get; set; }
        /// <summary>
        /// 新碼
        /// </summary>
        public string NewPasscode { get; set; }
        /// <summary>
        /// 新碼(確認用)
        /// </summary>
        public string ConfirmPasscode { get; set; }
    }
}
