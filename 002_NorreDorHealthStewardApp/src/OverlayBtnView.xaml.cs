/*
 * A content view whose button takes a photo and runs English text recognition on it. Tapping the
 * button sets a busy flag and asks the camera for a photo. The platform capture code passes the
 * image back through the static OnPhotoCaptured (bytes) or OnIOSPhotoCaptured (stream) methods.
 * The handlers hand the image to GetPicText, which runs it through the shared Tesseract engine
 * from App, store the text in ApiText, raise PhotoTesseracted and clear the busy flag.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using DralaTix.Tesseract;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static NorreDor.HealthStewardApp.Control.CameraView;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OverlayBtnView : ContentView
    {
        public string ApiText { get; private set; }
        public event EventHandler<string> alertMessage;
        public static event EventHandler<byte[]> PhotoCapturedEvent;
        public static event EventHandler<Stream> IOSPhotoCapturedEvent;
        public event EventHandler<string> PhotoTesseracted;
        public OverlayBtnView()
        {
            InitializeComponent();
            // The events are static, so setting them to null before subscribing drops the handlers
            // of earlier instances; only the most recently constructed view receives captured
            // photos.
            PhotoCapturedEvent =null;
            PhotoCapturedEvent += OverlayBtnView_PhotoCapturedEvent;
            IOSPhotoCapturedEvent = null;
            IOSPhotoCapturedEvent += OverlayBtnView_IOSPhotoCapturedEvent;
        }

        private async void OverlayBtnView_IOSPhotoCapturedEvent(object sender, Stream e)
        {
            if (e != null)
            {
                this.ApiText = await GetPicText(e);
                // Subscribers get the image itself as sender and the recognized text, which is
                // null when initialization or SetImage failed.
                PhotoTesseracted?.Invoke(e, this.ApiText);
                Console.WriteLine(DateTime.Now.ToString());
            }
            _IsTesserating = false;
        }

        private async void OverlayBtnView_PhotoCapturedEvent(object sender, byte[] e)
        {
            // A null or empty array skips recognition.
            if (e != null && e.Length != 0)
            {
                this.ApiText = await GetPicText(e);
                PhotoTesseracted?.Invoke(e, this.ApiText);
                Console.WriteLine(DateTime.Now.ToString());
            }
            _IsTesserating = false;
        }

        public async Task<string> GetPicText(byte[] PicByte)
        {
            // The engine is shared through App and initialized on first use; if Init returns
            // false, null is returned before any image is set.
            _TesseractApi = App.TesseractApiInstance;
            if (!_TesseractApi.Initialized)
            {
                if (!await _TesseractApi.Init("eng", DralaTix.Tesseract.OcrEngineMode.TesseractLstmCombined))
                {
                    return null;
                }
            }
            bool Flag = false;
            try
            {
                Stream Datastream = new MemoryStream(PicByte);
                Flag = await _TesseractApi.SetImage(Datastream);
                Datastream.Dispose();
            }
            catch (Exception ex)
            {
                var c = ex.ToString();
            }


            // Flag stays false both when SetImage throws and when it reports failure, so either
            // case yields null. Clear runs only after Text is read, which resets the shared engine
            // for the next image.
            if (!Flag) return null;
            var ret = _TesseractApi.Text;
            _TesseractApi.Clear();
            return ret;
        }

        public async Task<string> GetPicText(Stream PicStream)
        {
            try
            {
                _TesseractApi = App.TesseractApiInstance;
                if (!_TesseractApi.Initialized)
                {
                    if (!await _TesseractApi.Init("eng", DralaTix.Tesseract.OcrEngineMode.TesseractLstmCombined))
                    {
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                var eve=e.ToString();
                alertMessage.Invoke(this,eve);
            }
            bool Flag = false;
            try
            {
                // When the engine is null, SetImage is skipped and Flag stays false, so the method
                // returns null.
                if (_TesseractApi != null)
                {
                    Flag = await _TesseractApi.SetImage(PicStream);
                }
            }
            catch (Exception ex)
            {
                var c = ex.ToString();
            }
            finally
            {
                PicStream = null;
            }


            if (!Flag) return null;
            var ret = _TesseractApi.Text;
            _TesseractApi.Clear();
            return ret;
        }


        /// <summary>
        /// Set on capture and cleared only after recognition finishes, so a second tap during
        /// capture or OCR is ignored. Both capture handlers clear it even when they skip
        /// recognition (null stream, empty bytes).
        /// </summary>
        bool _IsTesserating = false;
        private void Button_Clicked(object sender, EventArgs e)
        {
            if (_IsTesserating) { return; };

            _IsTesserating = true;
            MyCam.CallTakePhoto();

        }


        /// <summary>
        /// Platform code can deliver a capture here without a reference to the view. The event is
        /// raised with a null sender and does nothing when no view has subscribed.
        /// </summary>
        public static void OnPhotoCaptured(byte[] src)
        {
            PhotoCapturedEvent?.Invoke(null, src);
        }

        public static void OnIOSPhotoCaptured(Stream src)
        {
            IOSPhotoCapturedEvent?.Invoke(null, src);
        }
        ITesseractApi _TesseractApi;
    }
}
