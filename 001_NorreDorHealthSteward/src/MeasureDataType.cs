using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 量測資料類型列舉
    /// </summary>
    public enum MeasureDataType
    {
        /// <summary>
        /// Zero with no Description, so it shows no label.
        /// </summary>
        Undefined = 0,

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
        /// Body mass index from height and weight.
        /// </summary>
        [Description("BMI")]
        Bmi = 3,

        /// <summary>
        /// Electrocardiogram readings.
        /// </summary>
        [Description("心電圖")]
        Electrocardiogram = 4,

        /// <summary>
        /// 體溫
        /// </summary>
        [Description("體溫")]
        BodyTemperature = 5,

        /// <summary>
        /// The app's names for BloodGlucose and Bmi.
        /// </summary>
        [Description("血糖")]
        Glycemic = BloodGlucose,
        [Description("BMI")]
        BMI = Bmi,
        /// <summary>
        /// 一氧化碳
        /// </summary>
        [Description("一氧化碳")]
        Monoxide = 6,
        /// <summary>
        /// 肺活量
        /// </summary>
        [Description("肺活量")]
        Spirometer = 7
    }
}
