namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 會員檢查明細檢視模型
    /// </summary>
    public class MemberExamBodyViewModel
    {
        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; set; }
    }
}
