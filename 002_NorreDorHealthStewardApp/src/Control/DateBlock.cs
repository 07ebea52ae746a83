/*
 * Declares the date navigation granularities and the handler signature for restyling date blocks.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public enum DateNavigationMode
    {
        Day,
        Month,
        Year,
        List
    }
    
    public delegate void ChangeDateBlockStyleEventHandler(object sender, ChangeDateBlockStyleEventArgs e);
}
