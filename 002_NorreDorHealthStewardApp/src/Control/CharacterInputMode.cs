/*
 * Declares the letter-case modes a text input can apply to its characters.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum CharacterInputMode
    {
        None,
        Lower,
        Upper,
        TitleCase
    }
}
