/*
 * Displays a string as a QR code image, along with a title, an expiry countdown, a loading overlay
 * and a refresh action. Setting Code or CodeVisible routes to SetImage. SetImage builds the bitmap
 * through the barcode factory obtained in the constructor, then posts the image and code text to
 * the main thread. The title, countdown and loading setters also marshal their changes onto the
 * main thread. Refresh is raised when the refresh handler fires, so the host can fetch a new code.
 */
using System;
using System.IO;
using DralaTix;
using DralaTix.Barcode;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// QR Code元件
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QRCodeView : ContentView
    {
        #region 欄位

        /// <summary>
        /// QR Code內容
        /// </summary>
        private string _Code;

        /// <summary>
        /// 是否顯示代碼
        /// </summary>
        private bool _CodeVisible;

        /// <summary>
        /// 剩餘時間
        /// </summary>
        private TimeSpan _ExpireTimeSpan;

        /// <summary>
        /// 條碼工廠實作器
        /// </summary>
        private IBarcodeFactory _BarcodeFactory;

        #endregion

        #region 屬性

        /// <summary>
        /// QR Code內容
        /// </summary>
        public String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
                // Null or empty content clears the image instead of generating a code.
                if (string.IsNullOrEmpty(value))
                {
                    Image_QRCode.Source = null;
                }
                else
                {
                    SetImage(value, _CodeVisible);
                }
            }
        }

        /// <summary>
        /// QR Code標題
        /// </summary>
        public String CodeTitle
        {
            get
            {
                return Span_Title.Text;
            }
            set
            {
                #region 設定屬性值

                Device.BeginInvokeOnMainThread(() =>
                {
                    Span_Title.Text = value;
                });

                #endregion
            }
        }

        /// <summary>
        /// QR Code是否顯示代碼
        /// </summary>
        public bool CodeVisible
        {
            get
            {
                return _CodeVisible;
            }
            set
            {
                // The flag is stored even without content, so it applies when Code is next set.
                _CodeVisible = value;
                if (!string.IsNullOrEmpty(_Code))
                {
                    SetImage(_Code, value);
                }
            }
        }

        /// <summary>
        /// QR Code剩餘時間
        /// </summary>
        public TimeSpan ExpireTimeSpan
        {
            get
            {
                return _ExpireTimeSpan;
            }
            set
            {
                _ExpireTimeSpan = value;
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The label stays red for every state, and the text is chosen from the stored
                    // span.
                    Label_QRCodeTimeSpan.TextColor = Color.Red;
                    // For example, 90 seconds gives TotalMinutes 1.5 and shows "1:30 後失效". 45
                    // seconds shows "45 秒後失效". Zero or a negative span shows "已失效".
                    if (_ExpireTimeSpan.TotalMinutes >= 1)
                    {
                        Label_QRCodeTimeSpan.Text = string.Format("{0}:{1} 後失效", value.Minutes, value.Seconds.ToString("00"));
                    }
                    else
                    if (_ExpireTimeSpan.TotalSeconds > 0)
                    {
                        Label_QRCodeTimeSpan.Text = value.Seconds.ToString("00") + " 秒後失效";
                    }
                    else
                    {
                        Label_QRCodeTimeSpan.Text = "已失效";
                    }
                });
            }
        }

        /// <summary>
        /// 顯示載入器
        /// </summary>
        public bool ShowLoading
        {
            get
            {
                // The setter updates IsRunning asynchronously, so reading right after setting can
                // still return the old value.
                return ActivityIndicator_QRCodeLoading.IsRunning;
            }
            set
            {
                #region 顯示載入器

                Device.BeginInvokeOnMainThread(() =>
                {
                    ContentView_QRCodeLoading.IsVisible = value;
                    ActivityIndicator_QRCodeLoading.IsRunning = value;
                });

                #endregion
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Raised by OnQRCodeRefresh with this view as the sender.
        /// </summary>
        public event EventHandler Refresh;

        #endregion

        #region 建構式

        /// <summary>
        /// 建構式
        /// </summary>
        public QRCodeView()
        {
            // Must run before the named elements below are touched, because it creates them.
            InitializeComponent();

            //條碼工廠實作器
            _BarcodeFactory = DralaTix.ImplementorHelper.Get<DralaTix.Barcode.IBarcodeFactory>();

            //重新整理圖示
            SvgImage_QRCodeRefreshIcon.Source = SvgImages.Refresh;
        }

        #endregion

        #region 方法

        private void SetImage(string ByCode, bool ByDisplayCode)
        {
            #region 設為QR Code

            // The base length of 200 is scaled and then truncated to an int, giving a square image
            // of that many pixels per side.
            int imageSize = Convert.ToInt32(Globals.GetScaleLengthSize(200.0));
            byte[] Bytes = _BarcodeFactory.Generate(BarcodeType.QR_CODE, ByCode, imageSize, imageSize);
            // Each read of the source opens a fresh MemoryStream over the same bytes, so the image
            // can be reloaded.
            ImageSource ImageSource = ImageSource.FromStream(() =>
            {
                MemoryStream ms = new MemoryStream(Bytes);
                return ms;
            });
            // The barcode is generated on the caller's thread, and only the UI assignments are
            // posted to the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                Image_QRCode.Source = ImageSource;
                Span_Code.Text = ByCode;

                // Label_Code is only ever switched on here, and a false flag leaves its current
                // visibility unchanged.
                if (ByDisplayCode) Label_Code.IsVisible = ByDisplayCode;
            });

            #endregion
        }

        private void OnQRCodeRefresh(Object sender, System.EventArgs e)
        {
            // The event args are passed on unchanged, and nothing happens when there are no
            // subscribers.
            if (Refresh != null) Refresh(this, e);
        }

        #endregion
    }
}
