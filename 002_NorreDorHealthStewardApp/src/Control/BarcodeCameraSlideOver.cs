/*
 * Declares the handler signature for barcode scan completion events, with typed arguments.
 */
namespace NorreDor.HealthStewardApp.Control
{
    public delegate void BarcodeScanCompletedEventHandler(object sender, BarcodeScanCompletedEventArgs e);
}
