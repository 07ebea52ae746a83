namespace DralaTix.Barcode
{
    /// <summary>
    /// Barcode kinds, named as ZXing's BarcodeFormat names them.
    /// </summary>
    public enum BarcodeType
    {
        QR_CODE
    }
}
