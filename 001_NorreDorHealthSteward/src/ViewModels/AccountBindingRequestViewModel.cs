using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 帳號綁定配合檢視模型
    /// </summary>
    public class AccountBindingRequestViewModel : ViewModelBase, IAccountBindingRequestViewModel
    {
        /// <summary>
        /// 綁定類型
        /// </summary>
        public AccountBindingType Type { get; set; }
        /// <summary>
        /// 解除關係
        /// </summary>
        public bool Remove { get; set; }
        /// <summary>
        /// 憑證
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 使用者Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 顯示名稱
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 狀態
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 電子郵件
        /// </summary>
        public string Email { get; set; }
    }
}
