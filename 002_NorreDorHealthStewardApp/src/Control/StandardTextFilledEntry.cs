namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// An entry for plain text.
    /// </summary>
    public class StandardTextFilledEntry : StandardFilledEntry
    {
    }
}
