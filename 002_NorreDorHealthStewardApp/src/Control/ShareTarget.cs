/*
 * Places content can be shared to; None is first, so an unset value means None.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum ShareTarget
    {
        None,
        LINE,
        Facebook,
        Email,
        Message,
    }
}
