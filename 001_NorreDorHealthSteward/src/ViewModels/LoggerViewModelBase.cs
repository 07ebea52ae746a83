using System;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 記錄器檢視模型基底
    /// </summary>
    public class LoggerViewModelBase : ViewModelBase, ILoggerViewModel
    {
        /// <summary>
        /// 系統站台
        /// </summary>
        public string Site { get; set; }
        /// <summary>
        /// 系統站台
        /// </summary>
        public ApplicationSite LoggerSite
        {
            get
            {
                // Any Site text that is not an ApplicationSite name, including null or empty,
                // reads back as Undefined rather than throwing. Enum.TryParse also accepts numeric
                // strings, so "3" parses even if no member has that value.
                return Enum.TryParse(Site, out ApplicationSite site) ? site : ApplicationSite.Undefined;
            }
            set
            {
                // Site stores the enum name, so a value set here reads back unchanged through the
                // getter; Undefined is written as its name too.
                Site = value.ToString();
            }
        }

        /// <summary>
        /// 裝置識別碼
        /// </summary>
        public string DeviceIdentifier { get; set; }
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
        /// <summary>
        /// 作業系統類型
        /// </summary>
        public string DeviceType { get; set; }

        /// <summary>
        /// 應用程式套件名稱
        /// </summary>
        public string AppPackageName { get; set; }
        /// <summary>
        /// 應用程式版本
        /// </summary>
        public string AppVersion { get; set; }
        /// <summary>
        /// 應用程式建置版本
        /// </summary>
        public string AppBuildVersion { get; set; }

        /// <summary>
        /// 網路狀態
        /// </summary>
        public string NetworkStatus { get; set; }
        /// <summary>
        /// 網路類型
        /// </summary>
        public string NetworkType { get; set; }

        /// <summary>
        /// IP位址
        /// </summary>
        public string DeviceIP { get; set; }
    }
}
