/*
 * A card view that shows a title label above a swappable content area. Setting Title goes through
 * the bindable property, whose change callback copies the text into StandardLabel_Title. DataView
 * reads and replaces the content of the inner ContentView. Tapping the title writes the card
 * style's font size values, next to the label's actual FontSize, to the trace log.
 */
using NorreDor.HealthSteward;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;




namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 醫療院所卡片之視圖。
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HospitalMainBoardBlockView : MainBoardBlockView
    {
        #region 可為繫結之屬性

        /// <summary>
        /// 標題之繫結屬性。
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(propertyName: "Title", returnType: typeof(string), declaringType: typeof(HospitalMainBoardBlockView), defaultValue: string.Empty, defaultBindingMode: BindingMode.OneWay, propertyChanged: (sender, oldvalue, newvalue) =>
        {
            ((HospitalMainBoardBlockView)sender).StandardLabel_Title.Text = newvalue?.ToString();
        });

        #endregion 可為繫結之屬性

        #region 功能屬性

        /// <summary>
        /// 標題。
        /// </summary>
        public string Title
        {
            get
            {
                // Reading through GetValue returns whatever a binding or SetValue last stored,
                // with an empty string as the default.
                return ((string)GetValue(TitleProperty));
            }

            set
            {
                // SetValue fires the property-changed callback, which is what updates the label
                // text.
                SetValue(TitleProperty, value);
            }
        }

        /// <summary>
        /// 資料視圖。
        /// </summary>
        public View DataView
        {
            get
            {
                return (ContentView.Content);
            }

            set
            {
                // The new view replaces any previous one, and assigning null empties the area.
                ContentView.Content = (value);
            }
        }

        #endregion 功能屬性

        #region 建構終解構

        /// <summary>
        /// 建構。
        /// </summary>
        public HospitalMainBoardBlockView()
        {
            // This must run before Title or DataView is used, because both reach the named
            // elements it creates.
            InitializeComponent();
        }

        #endregion 建構終解構

        #region 事件處理

        /// <summary>
        /// 「標題」的觸控事件處理。
        /// </summary>
        /// <param name="sender">來源物件。</param>
        /// <param name="e">事件參數。</param>
        private void StandardLabel_Title_Tapped(object sender, EventArgs e)
        {
            // The call is not awaited, so the tap handler returns without waiting for logging.
            Logs.LogOfTraceAsync("HospitalMainBoardBlockView", "StandardLabel_Title", "Tapped", new
            {
                CardStyle.PrimaryTitleFont.BaseSize,
                CardStyle.PrimaryTitleFont.RelativeBaseSize,
                CardStyle.PrimaryTitleFontSize,
                CardStyle.PrimaryTitleFont.RelativeSize,
                StandardLabel_Title.FontSize
            });
        }

        #endregion 事件處理
    }
}
