// A stand-in for the phone's OCR engine (Tesseract, which reads the text of a picture with trained
// language data), written for this project: the engine and its language data are not to be had
// here. The text of every picture is a setting, environment variable STEWARD_OCR_TEXT, as the
// engine would read it (e.g. the ID number printed on a card). A picture with no bytes, or no text
// set, reads as nothing.
using System;
using System.IO;
using System.Threading.Tasks;
using DralaTix.Tesseract;

namespace Tesseract
{
    public class TesseractApi : ITesseractApi
    {
        public bool Initialized { get; private set; }

        public string Text { get; private set; }

        public Task<bool> Init(string ByLanguage, OcrEngineMode ByMode)
        {
            Initialized = true;
            return Task.FromResult(true);
        }

        public Task<bool> SetImage(Stream ByImage)
        {
            if (!Initialized)
                throw new InvalidOperationException("The engine is not initialised.");
            var Buffer = new MemoryStream();
            ByImage.CopyTo(Buffer);
            Text = Buffer.Length == 0 ? null : Environment.GetEnvironmentVariable("STEWARD_OCR_TEXT");
            return Task.FromResult(!string.IsNullOrEmpty(Text));
        }

        public void Clear()
        {
            Text = null;
        }
    }
}
