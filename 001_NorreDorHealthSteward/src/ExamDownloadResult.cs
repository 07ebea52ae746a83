/*
 * Result codes of an exam download; failure is 99, not 4.
 */
namespace NorreDor.HealthSteward
{
    public enum ExamDownloadResult
    {
        None = 0,
        Scuesss = 1,
        AccountNotFound = 2,
        IsNotMember = 3,
        Fail = 99,
    }
}
