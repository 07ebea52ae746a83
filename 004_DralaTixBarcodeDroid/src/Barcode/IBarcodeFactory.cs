namespace DralaTix.Barcode
{
    /// <summary>
    /// Draws barcodes; each platform has its own factory, found through ImplementorHelper.
    /// </summary>
    public interface IBarcodeFactory
    {
        /// <summary>
        /// The barcode of ByContent as a PNG image of the given size in pixels.
        /// </summary>
        byte[] Generate(BarcodeType ByType, string ByContent, int ByWidth, int ByHeight, bool ShowContent = false);
    }
}
