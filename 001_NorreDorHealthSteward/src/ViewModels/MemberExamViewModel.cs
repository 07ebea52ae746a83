using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 會員檢查檢視模型
    /// </summary>
    public class MemberExamViewModel
    {
        /// <summary>
        /// 量測時間
        /// </summary>
        public string ExamTime { get; set; }

        /// <summary>
        /// 身份證號碼
        /// </summary>
        public string IdNo { get; set; }
        /// <summary>
        /// 量測資料
        /// </summary>
        public List<MemberExamBodyViewModel> BodyDatas { get; set; }
    }
}
