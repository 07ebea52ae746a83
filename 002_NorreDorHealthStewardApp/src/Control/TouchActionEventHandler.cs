/*
 * Delegate signature for handlers that receive a sender and TouchActionEventArgs.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs e);
}
