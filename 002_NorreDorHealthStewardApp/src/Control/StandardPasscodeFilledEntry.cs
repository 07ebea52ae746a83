namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// An entry for a passcode, whose characters are hidden.
    /// </summary>
    public class StandardPasscodeFilledEntry : StandardFilledEntry
    {
        public StandardPasscodeFilledEntry()
        {
            this.IsPassword = true;
        }
    }
}
