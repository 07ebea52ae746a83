using NorreDor.HealthSteward.ViewModels;
using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 應用程式日誌之時間範圍檢視模型
    /// </summary>
    public class LogOfTimeSpanViewModel : LoggerViewModelBase, ILogOfTimeSpanViewModel
    {
        /// <summary>
        /// 名稱
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 開始時間
        /// </summary>
        public DateTime StartDateTime { get; set; }
        /// <summary>
        /// 完成日期時間
        /// </summary>
        public DateTime EndDateTime { get; set; }
        /// <summary>
        /// 花費時間
        /// </summary>
        public double Elapsed { get; set; }
        /// <summary>
        /// 內容
        /// </summary>
        public Tuple<string, DateTime, DateTime, double>[] Body { get; set; }

        #region Debugging
        /// <summary>
        /// 除錯顯示
        /// </summary>
        protected override string DebuggerDisplay
        {
            // Shows as "Name (Elapsed)", for example "Sync (1.5)"; Elapsed has no unit in this
            // view and is formatted with the current culture.
            get { return string.Format("{0} ({1})", Name, Elapsed); }
        }
        #endregion Debugging
    }
}
