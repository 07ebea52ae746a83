/*
 * Age bands shown to users; each member's Description holds its display label, None (0) means no
 * age was given, and the numbered bands rise with age.
 */
namespace NorreDor.HealthSteward
{
    public enum AgeRange
    {
        [System.ComponentModel.Description("未提供")]
        None = 0,
        [System.ComponentModel.Description("未滿20歲")]
        BelowTwenty = 1,
        [System.ComponentModel.Description("20-29歲")]
        TwentyToTwentyNine = 2,
        [System.ComponentModel.Description("30-39歲")]
        ThirtyToThirtyNine = 3,
        [System.ComponentModel.Description("40-49歲")]
        FortyToFortyNine = 4,
        [System.ComponentModel.Description("50-59歲")]
        FiftyToFiftyNine = 5,
        [System.ComponentModel.Description("60歲以上")]
        SixtyAndAbove = 6
    }
}
