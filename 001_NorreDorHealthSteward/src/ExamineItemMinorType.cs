using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 檢查細項
    /// </summary>
    public enum ExamineItemMinorType
    {
        /// <summary>
        /// 無
        /// </summary>
        [Description("")]
        None = 0,
        /// <summary>
        /// 血壓
        /// </summary>
        [Description("血壓")]
        BloodPressure = 1,
        /// <summary>
        /// 血糖
        /// </summary>
        [Description("血糖")]
        BloodGlucose = 2,

        /// <summary>
        /// 尿蛋白質
        /// </summary>
        [Description("尿蛋白質")]
        Protein = 3,
        /// <summary>
        /// 膽固醇
        /// </summary>
        [Description("膽固醇")]
        Cholesterol = 4,
        /// <summary>
        /// 肝
        /// </summary>
        [Description("肝")]
        Liver = 5,
        /// <summary>
        /// 腎
        /// </summary>
        [Description("腎")]
        Kindney = 6,
        /// <summary>
        /// 糖化血紅素
        /// </summary>
        [Description("糖化血色素")]
        HbA1C = 7,
        /// <summary>
        /// 血脂
        /// </summary>
        [Description("血脂")]
        BloodLipids = 8,
        /// <summary>
        /// 眼底檢查
        /// </summary>
        [Description("眼底檢查")]
        FundusExamine = 9,
        /// <summary>
        /// BMI
        /// </summary>
        [Description("BMI")]
        BMI = 10,
        /// <summary>
        /// 脈搏
        /// </summary>
        [Description("脈搏")]
        Pulse = 11,
        /// <summary>
        /// 成人健檢
        /// </summary>
        [Description("成人健檢")]
        HealthExamination = 12,
        /// <summary>
        /// 癌症篩檢
        /// </summary>
        [Description("癌症篩檢")]
        CancerScreening = 13,
        /// <summary>
        /// 疫苗接種
        /// </summary>
        [Description("疫苗接種")]
        Vaccination = 14,
        /// <summary>
        /// 體脂肪
        /// </summary>
        [Description("體脂肪")]
        BodyFat = 15,
        /// <summary>
        /// 心電圖
        /// </summary>
        [Description("心電圖")]
        ElectrocarDiogram = 16,
        /// <summary>
        /// 體溫
        /// </summary>
        [Description("體溫")]
        BodyTemperature = 17

    }
}
