namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 機構端 Index 顯示的數量類型
    /// </summary>
    public enum HospitalInexCountType
    {
        /// <summary>
        /// None asks for no count. Red, yellow and blue match the colour groups on the organization
        /// index page; each value picks one counter, and adding one needs a matching query wherever
        /// these values are handled.
        /// </summary>
        None = 0,

        /// <summary>
        /// 有異常數值的個案
        /// </summary>
        RedCount = 1,

        /// <summary>
        /// 未報到&&忘記服藥&&檢驗值缺失
        /// </summary>
        YellowCount = 2,

        /// <summary>
        /// 新個案
        /// </summary>
        BlueCount = 3,

        /// <summary>
        /// 即將到期
        /// </summary>
        ExpireCount = 4,

        /// <summary>
        /// 一個月內即將到期
        /// </summary>
        ExpiringCount = 5,

        /// <summary>
        /// 新提問數量
        /// </summary>
        NewQuestionCount = 6,

        /// <summary>
        /// 新回答數量
        /// </summary>
        NewAnswerCount = 7,

        /// <summary>
        /// 全部會員數量
        /// </summary>
        AllMemberCount = 8,

        /// <summary>
        /// APP 會員數量
        /// </summary>
        APPMemberCount = 9,

        /// <summary>
        /// 新進會員數量
        /// </summary>
        NewMemberCount = 10,

        /// <summary>
        /// 加註會員數量
        /// </summary>
        AdditionalMemberCount = 11,

        /// <summary>
        /// 合併會員數量
        /// </summary>
        MargeMemberCount = 12,

        /// <summary>
        /// The app's names for the tiles NewMemberCount and AdditionalMemberCount.
        /// </summary>
        NewCareMemberCount = NewMemberCount,
        MemberNeedComplete = AdditionalMemberCount,
        /// <summary>
        /// 醫師追蹤會員數量
        /// </summary>
        FollowByDoctor = 13
    }
}
