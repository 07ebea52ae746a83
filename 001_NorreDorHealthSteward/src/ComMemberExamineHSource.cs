/*
 * Where a member's examination entry came from, numbered 1 to 7; each Description holds the label
 * shown for that source, and no member has value 0.
 */
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    public enum ComMemberExamineHSource
    {
        [Description("健康評估單")]
        HealthAssessment = 1,
        [Description("自行輸入")]
        MemberInput = 2,
        [Description("機構輸入")]
        OrgInput = 3,
        [Description("量測儀器")]
        SupplierData = 4,
        [Description("預防保健匯入")]
        HealthCareData = 5,
        [Description("四癌篩檢匯入")]
        CancerScreen = 6,
        [Description("會員照護圈輸入")]
        HealthCareCircle = 7
    }
}
