/*
 * Declares the two input patterns for date boxes: date with time, or date only.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum DateTimeBoxInputPattern
    {
        DateTime,

        Date
    }
}
