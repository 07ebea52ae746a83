/*
 * Keyboard layouts an input can ask for; Default is listed first, so it is the zero value.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum KeyboardMode
    {
        Default,
        Numeric,
        Email,
        Telephone,
        Chat,
        Text,
        Url,
    }
}
