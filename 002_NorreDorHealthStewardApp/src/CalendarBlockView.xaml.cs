/*
 * Draws one calendar day cell: a label with the day text over a SkiaSharp canvas that paints a
 * filled circle behind it. The text and text-colour setters queue their writes to the label on the
 * main thread. The circle colour is stored in a field, and a redraw is requested so the paint
 * handler picks up the new colour on its next pass.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SkiaSharp.Views.Forms;
using SkiaSharp;

using DralaTix;

using NorreDor.HealthStewardApp.Control;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Essentials;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 行事曆中一個日期，以星期日開始，共7個日期組成一行（Row）。
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarBlockView : ContentView
    {
        #region 屬性(Properties)

        /// <summary>
        /// Read by the paint handler on every redraw; starts transparent, so the circle is
        /// invisible until a colour is set.
        /// </summary>
        private Color _CircleBackgroundColor = Color.Transparent;

        /// <summary>
        /// 日期內文本色彩
        /// </summary>
        public Color DateTextColor
        {
            // The write is queued, so a get right after a set can still return the previous
            // colour.
            set
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.Label_Day.TextColor = value;
                });
            }

            get
            {
                return this.Label_Day.TextColor;
            }
        }

        /// <summary>
        /// 圓形背景色彩
        /// </summary>
        public Color CircleBackgroundColor
        {
            // The field is written before the redraw is queued, so the getter returns the new
            // colour at once.
            set
            {
                // 將顏色指派給其內儲存體
                this._CircleBackgroundColor = value;

                // 將更改加入佇列，等候回到主執行緒時再執行，
                //  以避免某些執行緒外操作錯誤。
                Device.BeginInvokeOnMainThread(() =>
                {
                    // 啟動畫布重新繪製
                    this.ShapeView_Background.InvalidateSurface();
                });
            }

            get
            {
                return this._CircleBackgroundColor;
            }
        }

        /// <summary>
        ///  設定內文本（文字顯示或讀取）
        /// </summary>
        public string CurrentDayText
        {
            set
            {
                // 將更改加入佇列，等候回到主執行緒時再執行，
                //  以避免某些執行緒外操作錯誤。
                Device.BeginInvokeOnMainThread(() =>
                {
                    // 指派日期至標籤內文
                    this.Label_Day.Text = value;
                });
            }

            // Reads the label directly, so it can lag behind a set that is still queued.
            get { return this.Label_Day.Text; }
        }
        #endregion

        #region 方法(Method)

        #region 建構子(Constructor)

        public CalendarBlockView()
        {
            InitializeComponent();
        }
        #endregion

        // 表面 - 畫布
        /// <summary>
        /// 畫圓的畫布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKImageInfo info = e.Info;
            SKCanvas ThisCanvas = e.Surface.Canvas;

            // 清除畫布內容
            ThisCanvas.Clear();

            // 建立畫筆物件，設置顏色選項
            SKPaint pen = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = this._CircleBackgroundColor.ToSKColor()
            };

            // 首先根據各個平台轉換字型大小的數值
            float CircleDiameter = 38;

            // iOS starts from a base of 30 instead of 38, before scaling.
            if (Device.RuntimePlatform == Device.iOS)
            {
                CircleDiameter = 30;
            }

            // The scaled value is used as the circle's radius in DrawCircle below.
            CircleDiameter = Convert.ToSingle(Globals.GetScaleFontSize(
                                                CircleDiameter,
                                                ScaleIndependentPixelMode.ScaleDictionary
                                            )
                            );

            // Integer division centres the circle; for example, a 101 by 80 pixel surface gives
            // the centre (50, 40).
            int rate = 2;

            // 繪製一個圓形，x = 橫座標中心點，y 值 = 縱座標中心點，radius 半徑
            ThisCanvas.DrawCircle(
                            info.Width / rate,
                            info.Height / rate,
                            CircleDiameter,
                            pen);
        }
        #endregion
    }
}
