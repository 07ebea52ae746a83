namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 申請關懷會員加入檢視模型
    /// </summary>
    public class CareMemberJoinViewModel
    {
        /// <summary>
        /// rowid
        /// </summary>
        public string RowId { get; set; }

        /// <summary>
        /// 手寫簽名資料
        /// </summary>
        public long? SignatureImageSeq { get; set; }

        /// <summary>
        /// 客戶關懷評知資料表流水號
        /// </summary>
        public long? VisitEvaluationRecordSeq { get; set; }

        /// <summary>
        /// 憑證資料表流水號
        /// </summary>
        public long? TokenRecordSeq { get; set; }

        /// <summary>
        /// 個案代碼
        /// </summary>
        public long? CaseValue { get; set; }

        /// <summary>
        /// 取消原因
        /// </summary>
        public string CancelReason { get; set; }

        /// <summary>
        /// 覆核旗標
        /// </summary>
        public int? CheckFlag { get; set; }

        /// <summary>
        /// 場域流水號
        /// </summary>
        public long? HealthStationSeq { get; set; }
        /// <summary>
        /// 場域名稱
        /// </summary>
        public string HealthStationName { get; set; }
        /// <summary>
        /// 場域代碼
        /// </summary>
        public string LocationId { get; set; }
        /// <summary>
        /// 場域 rowid
        /// </summary>
        public string HealthStationRowId { get; set; }
    }
}
