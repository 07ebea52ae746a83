using System.IO;
using System.Threading.Tasks;

namespace DralaTix.Tesseract
{
    /// <summary>
    /// An OCR engine: initialised once for a language, then given one image at a time, whose
    /// recognised text is read before the engine is cleared for the next.
    /// </summary>
    public interface ITesseractApi
    {
        bool Initialized { get; }
        string Text { get; }

        Task<bool> Init(string ByLanguage, OcrEngineMode ByMode);
        Task<bool> SetImage(Stream ByImage);
        void Clear();
    }
}
