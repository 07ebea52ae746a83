/*
 * HealthKit sharing authorization states 0 to 2, starting with NotDetermined.
 */
namespace NorreDor.HealthSteward
{
    public enum iOSHealthKitAuthorizationStatus
    {
        NotDetermined = 0,
        SharingDenied = 1,
        SharingAuthorized = 2
    }
}
