/*
 * Ordered first-time-use steps, numbered from zero: privacy policy, basic data, cloud data set.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum FirstTimeUseStep
    {
        PrivacyPolicy = 0,
        BasicData = 1,
        CloudDataSet = 2,
    }
}
