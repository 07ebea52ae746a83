/*
 * Delegate signature for handlers that receive a sender and DateTimeValidatingEventArgs.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public delegate void DateTimeValidatingEventHandler(object sender, DateTimeValidatingEventArgs e); 
}
