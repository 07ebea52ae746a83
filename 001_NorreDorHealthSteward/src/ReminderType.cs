/*
 * Reminder kinds, each a distinct power of two from 1 to 32768 with a Description label, so
 * several can be held in one value by or-ing them.
 */
namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    public enum ReminderType
    {
        None = 0,
        [Description("血壓")]
        BP = 1,
        [Description("血糖")]
        BG = 2,
        [Description("高血壓")]
        Hypertension = 4,
        [Description("糖尿病")]
        Diabetes = 8,
        [Description("成人健檢")]
        AP = 16,
        [Description("醣化血色素")]
        HbA1c = 32,
        [Description("總膽固醇")]
        TC = 64,
        [Description("三酸甘油酯")]
        TG = 128,
        [Description("高密度脂蛋白膽固醇")]
        HDLC = 256,
        [Description("低密度脂蛋白膽固醇")]
        LDL = 512,
        [Description("眼底檢查")]
        FE = 1024,
        [Description("大腸癌篩檢")]
        CC = 2048,
        [Description("子宮頸抹片檢查")]
        UW = 4096,
        [Description("乳房攝影")]
        MG = 8192,
        [Description("口腔癌篩檢")]
        OM = 16384,
        [Description("心電圖")]
        ED = 32768,
        /// <summary>
        /// Sets all sixteen bits, the sum of 1 through 32768, so it covers every kind. Without a
        /// Flags attribute, a mix such as BP or-ed with BG prints as 3.
        /// </summary>
        All = 65535
    }
}
