using Android.App;

namespace DralaTix.Droid
{
    /// <summary>
    /// The Android app's surroundings. The app's start sets CurrentActivity to its launching
    /// activity before any Bluetooth connector is made.
    /// </summary>
    public static class Environments
    {
        public static Activity CurrentActivity { get; set; }
    }
}
