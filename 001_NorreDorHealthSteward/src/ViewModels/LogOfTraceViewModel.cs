using NorreDor.HealthSteward.ViewModels;
using System;
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 應用程式日誌之追蹤檢視模型
    /// </summary>
    public class LogOfTraceViewModel : LoggerViewModelBase, ILogOfTraceViewModel
    {
        /// <summary>
        /// 目標
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// 動作
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// 步驟
        /// </summary>
        public string Step { get; set; }

        /// <summary>
        /// 客戶端流水號
        /// </summary>
        public long ClientSeq { get; set; }

        /// <summary>
        /// 客戶端日期時間
        /// </summary>
        public DateTime ClientDateTime { get; set; }

        /// <summary>
        /// 詳細資料
        /// </summary>
        public Dictionary<string, string> Item { get; set; }

        #region Debugging
        /// <summary>
        /// 除錯顯示
        /// </summary>
        protected override string DebuggerDisplay { get { return Target + "," + Action + "," + Step; } }
        #endregion Debugging
    }
}
