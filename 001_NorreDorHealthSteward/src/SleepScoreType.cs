/*
 * Sleep quality scores 1 to 5 with Description labels; no member is 0, so an unassigned value
 * names nothing.
 */
namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    public enum SleepScoreType
    {
        [Description("非常差")]
        Bad = 1,

        [Description("不好")]
        NotWell = 2,

        [Description("普通")]
        Normal = 3,

        [Description("好")]
        Good = 4,

        [Description("非常好")]
        Excellent = 5
    }
}
