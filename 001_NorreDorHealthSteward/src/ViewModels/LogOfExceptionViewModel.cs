using System;
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 應用程式日誌之異常檢視模型
    /// </summary>
    public class LogOfExceptionViewModel : LoggerViewModelBase, ILogOfExceptionViewModel
    {
        /// <summary>
        /// 錯誤訊息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 內容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 已處理
        /// </summary>
        public bool Handled { get; set; }
        /// <summary>
        /// 堆疊
        /// </summary>
        public string StackTrace { get; set; }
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
        public Dictionary<string, string> Detail { get; set; }

        #region Debugging
        /// <summary>
        /// 除錯顯示
        /// </summary>
        protected override string DebuggerDisplay { get { return Message; } }
        #endregion Debugging
    }
}
