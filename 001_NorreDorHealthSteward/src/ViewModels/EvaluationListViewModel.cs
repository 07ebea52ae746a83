using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 關懷訪視紀錄檢視模型
    /// </summary>
    public class EvaluationListViewModel
    {
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime CreateDate { get; set; }
        
        /// <summary>
        /// 關懷訪視紀錄Rowid
        /// </summary>
        public string RowId {get;set;}
    }
}
