using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// Logging記錄共用欄位 ViewModel
    /// </summary>
    public interface ILoggerViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 來自哪個主機端
        /// </summary>
        [DataMember]
        string Site { get; set; }

        /// <summary>
        /// 識別每一台設備的編號(如uuid)
        /// </summary>
        [DataMember]
        string DeviceIdentifier { get; set; }

        /// <summary>
        /// 裝置型號/機種
        /// </summary>
        [DataMember]
        string DeviceModel { get; set; }

        /// <summary>
        /// 裝置製造商
        /// </summary>
        [DataMember]
        string DeviceManufacturer { get; set; }

        /// <summary>
        /// 裝置名稱
        /// </summary>
        [DataMember]
        string DeviceName { get; set; }

        /// <summary>
        /// 裝置版本
        /// </summary>
        [DataMember]
        string DeviceVersion { get; set; }

        /// <summary>
        /// 平台名稱
        /// </summary>
        [DataMember]
        string DevicePlatform { get; set; }

        /// <summary>
        /// 設備分類
        /// </summary>
        [DataMember]
        string DeviceIdiom { get; set; }

        /// <summary>
        /// 是否為實機版或虛擬機版的執行檔
        /// </summary>
        [DataMember]
        string DeviceType { get; set; }

        /// <summary>
        /// 應用程式套件名稱
        /// </summary>
        [DataMember]
        string AppPackageName { get; set; }

        /// <summary>
        /// 應用程式版本
        /// </summary>
        [DataMember]
        string AppVersion { get; set; }

        /// <summary>
        /// 應用程式組建次數
        /// </summary>
        [DataMember]
        string AppBuildVersion { get; set; }

        /// <summary>
        /// 網路狀態
        /// </summary>
        [DataMember]
        string NetworkStatus { get; set; }

        /// <summary>
        /// 網路型態
        /// </summary>
        [DataMember]
        string NetworkType { get; set; }

        /// <summary>
        /// 裝置端IP
        /// </summary>
        [DataMember]
        string DeviceIP { get; set; }
    }
}
