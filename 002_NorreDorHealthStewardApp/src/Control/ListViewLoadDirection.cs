/*
 * Which end a list view loads from: Bottom is zero and Top is one.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum ListViewLoadDirection
    {
        Bottom = 0,
        Top = 1,
    }
}
