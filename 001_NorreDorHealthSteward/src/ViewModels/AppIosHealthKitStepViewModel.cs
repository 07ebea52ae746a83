using System.Collections.Generic;
using System.Runtime.Serialization;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// IOS健康應用程式計步紀錄模型
    /// </summary>
    public class AppIosHealthKitStepViewModel: ViewModelBase
    {
        /// <summary>
        /// 平台類型
        /// </summary>
        [DataMember]
        public RuntimePlatformType PlatformType { get; set; }

        /// <summary>
        /// 裝置識別碼
        /// </summary>
        [DataMember]
        public string DeviceId { get; set; }

        /// <summary>
        /// 會員帳號編號
        /// </summary>
        [DataMember]
        public string AccountRowId { get; set; }

        /// <summary>
        /// 授權狀態
        /// </summary>
        [DataMember]
        public iOSHealthKitAuthorizationStatus? AuthorizeStatus { get; set; }
        /// <summary>
        /// 資料來源
        /// </summary>
        public enum Source
        {
            /// <summary>
            /// 顯示本記錄資料
            /// </summary>
            Sqlite =0,
            /// <summary>
            /// 顯示本記錄資料
            /// </summary>
            Sqlite1 =1,
            /// <summary>
            /// 顯示本記錄資料
            /// </summary>
            Sqlite2 =2,
            /// <summary>
            /// 顯示HealthKit自身資料
            /// </summary>
            HealthKit =99
        }
        
        /// <summary>
        /// 步數紀錄清單（由房子步數工作中所產生紀錄至健康應用程式）
        /// </summary>
        [DataMember]
        public List<StepCacheViewModel> StepList { get; set; }

        /// <summary>
        /// 資料來原
        /// </summary>
        [DataMember]
        public Source DataSource { get; set; }
    }
}
