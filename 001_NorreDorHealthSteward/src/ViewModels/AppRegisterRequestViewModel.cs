using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 應用程式的註冊請求檢視模型
    /// </summary>
    public class AppRegisterRequestViewModel : ViewModelBase, IAppRegisterRequestViewModel
    {
        /// <summary>
        /// 帳號
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 使用者碼
        /// </summary>
        public string Passcode { get; set; }
        /// <summary>
        /// 帳號綁定類型
        /// </summary>
        public AccountBindingType BindingType { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 電子郵件
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 綁定憑證
        /// </summary>
        public string BindingToken { get; set; }
        /// <summary>
        /// 綁定使用者識別碼
        /// </summary>
        public string BindingUserId { get; set; }
        /// <summary>
        /// 頭貼照片網址
        /// </summary>
        public string PictureUrl { get; set; }
        /// <summary>
        /// 裝置識別碼
        /// </summary>
        public string DeviceId { get; set; }
        /// <summary>
        /// 通知憑證
        /// </summary>
        public string NotificationToken { get; set; }
        /// <summary>
        /// 平台類型
        /// </summary>
        public RuntimePlatformType Platform { get; set; }
        /// <summary>
        /// 緯度
        /// </summary>
        public double? Latitude { get; set; }
        /// <summary>
        /// 經度
        /// </summary>
        public double? Longitude { get; set; }
        /// <summary>
        /// 應用程式套件
        /// </summary>
        public string AppPackage { get; set; }
        /// <summary>
        /// 應用程式版本
        /// </summary>
        public string AppVersion { get; set; }
        /// <summary>
        /// 應用程式建置版本
        /// </summary>
        public string AppBuildVersion { get; set; }
        /// <summary>
        /// IP位址
        /// </summary>
        public string DeviceIP { get; set; }
        /// <summary>
        /// 裝置型號
        /// </summary>
        public string DeviceModel { get; set; }
        /// <summary>
        /// 裝置廠牌
        /// </summary>
        public string DeviceManufacturer { get; set; }
        /// <summary>
        /// 裝置名稱
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 裝置版本
        /// </summary>
        public string DeviceVersion { get; set; }
        /// <summary>
        /// 裝置平台
        /// </summary>
        public string DevicePlatform { get; set; }
        /// <summary>
        /// 裝置類型
        /// </summary>
        public string DeviceIdiom { get; set; }
    }
}
