/*
 * Touch phases from Entered through Cancelled, numbered implicitly from zero.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum TouchActionType
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Exited,
        Cancelled,
    }
}
