namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Member is described as entry by scan. The values differ from ComMemberExamineHSource, so the
    /// two must not be cast into each other.
    /// </summary>
    public enum ExamineHeadSource
    {
        /// <summary>
        /// 未知
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// 健康評估單
        /// </summary>
        HealthEvaluationDocument = 1,
        /// <summary>
        /// 掃描登錄
        /// </summary>
        Member = 2,
        /// <summary>
        /// 機構
        /// </summary>
        Oranization = 3,
        /// <summary>
        /// 量測儀器
        /// </summary>
        Meter = 4,
    }
}
