using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 授權項目類型列舉
    /// </summary>
    public enum AuthorizationItemType
    {
        /// <summary>
        /// 不明
        /// </summary>
        Unknow = 0,

        /// <summary>
        /// 血壓
        /// </summary>
        [Category("HealthRecord")]
        BP = 1,

        /// <summary>
        /// 血糖
        /// </summary>
        [Category("HealthRecord")]
        BG = 2,

        /// <summary>
        /// 步數
        /// </summary>
        [Category("HealthRecord")]
        Walk = 3,

        /// <summary>
        /// BMI
        /// </summary>
        [Category("HealthRecord")]
        BMI = 4,

        /// <summary>
        /// 用藥
        /// </summary>
        [Category("HealthRecord")]
        Med = 5,

        /// <summary>
        /// 飲食
        /// </summary>
        [Category("HealthRecord")]
        Diet = 6,

        /// <summary>
        /// 會員資料
        /// </summary>
        [Category("Setting")]
        MemberBasicData = 7,

        /// <summary>
        /// 系統訊息
        /// </summary>
        [Category("Setting")]
        SystemMessage = 8,

        /// <summary>
        /// 家人動態
        /// </summary>
        [Category("Setting")]
        FamilyDynamic = 9,

        /// <summary>
        /// 轉由機構輸入資料
        /// </summary>
        [Category("Setting")]
        DataSwitchToOrganization = 10,

        /// <summary>
        /// 睡眠
        /// </summary>
        [Category("HealthRecord")]
        Sleep = 11,

        /// <summary>
        /// The app's names for BP, BG and Walk.
        /// </summary>
        [Category("HealthRecord")]
        BloodPressure = BP,
        [Category("HealthRecord")]
        BloodGlucose = BG,
        [Category("HealthRecord")]
        Steps = Walk,
        [Category("HealthRecord")]
        StepData = Walk
    }
}
