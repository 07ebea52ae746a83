namespace DralaTix.Tesseract
{
    /// <summary>
    /// Which recognizer the OCR engine runs; the app asks for the combined one (the engine's mode 2).
    /// </summary>
    public enum OcrEngineMode
    {
        TesseractLstmCombined = 2
    }
}
