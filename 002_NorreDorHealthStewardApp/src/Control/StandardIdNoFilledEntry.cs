namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// An entry for an ID number.
    /// </summary>
    public class StandardIdNoFilledEntry : StandardFilledEntry
    {
    }
}
