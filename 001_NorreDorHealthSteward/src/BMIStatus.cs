/*
 * Six BMI levels numbered 1 to 6; no member is 0.
 */
namespace NorreDor.HealthSteward
{
    public enum BMIStatus
    {
        UnderWeight = 1,
        Normal = 2,
        OverWeight = 3,
        MildObesity = 4,
        ModerateObesity = 5,
        SevereObesity = 6
    }
}
