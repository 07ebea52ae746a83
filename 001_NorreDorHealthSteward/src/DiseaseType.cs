using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 病症類別
    /// </summary> 
    public enum DiseaseType
    {
        /// <summary>
        /// 無
        /// </summary>
        [Description("無")]
        None = 0,

        /// <summary>
        /// 眼部
        /// </summary>
        [Description("眼部")]
        Eyes = 1,

        /// <summary>
        /// 腎臟
        /// </summary>
        [Description("腎臟")]
        Kidney = 2,

        /// <summary>
        /// 肝臟
        /// </summary>
        [Description("肝臟")]
        Liver = 3,

        /// <summary>
        /// 老化
        /// </summary>
        [Description("老化")]
        Ageing = 4,

        /// <summary>
        /// 高血壓
        /// </summary>
        [Description("高血壓")]
        Hypertension = 5,

        /// <summary>
        /// 心臟病
        /// </summary>
        [Description("心臟病")]
        Heart = 6,

        /// <summary>
        /// 糖尿病
        /// </summary>
        [Description("糖尿病")]
        Diabetes = 7,

        /// <summary>
        /// 腸胃部
        /// </summary>
        [Description("腸胃部")]
        Stomach = 8,

        /// <summary>
        /// 骨與關節疾病
        /// </summary>
        [Description("骨與關節疾病")]
        Bone = 9,

        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 99,
    }
}
