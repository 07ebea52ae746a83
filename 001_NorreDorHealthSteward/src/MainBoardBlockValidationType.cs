using Newtonsoft.Json;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 主機板區塊驗證類型
    /// </summary>

    public enum MainBoardBlockValidationType
    {
        //限定不予選單
        None=0,
        /// <summary>
        /// 非照護會員才看的到
        /// </summary>
        IsNotCareMember,

        /// <summary>
        /// 照護會員申請中
        /// </summary>
        CareMemberApplying,

        /// <summary>
        /// 依照護會員狀態決定是否顯示
        /// </summary>
        CareMemberStatus = 3,
        /// <summary>
        /// 僅照護會員的緊急狀態顯示
        /// </summary>
        CareMemberStatusIsTemplateMember = 4
    }
}
