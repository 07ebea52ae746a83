/*
 * A dashboard block that exposes its named XAML parts through properties: two column definitions,
 * left and right content hosts, a value label and a no-data label. Callers use these to swap the
 * side views, set the value text and colour, and switch to a no-data message. The properties hold
 * no state of their own and read or write the controls directly, so they only work once the
 * constructor has run InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaTix.MaterialDesign;
using DralaTix.MaterialDesign.Typography;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 儀表板-資訊區塊。
    /// </summary>
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class DataBlockView : BlockView
    {
        /// <summary>
        /// 取得左側欄寬。
        /// </summary>
        public ColumnDefinition ColumnLeft => Column_Left;

        /// <summary>
        /// 取得右側欄寬。
        /// </summary>
        public ColumnDefinition ColumnRight => Column_Right;

        /// <summary>
        /// 取得或設定左側視圖。
        /// </summary>
        public View Left
        {
            get => Content_Left.Content;
            set => Content_Left.Content = value;
        }

        /// <summary>
        /// 取得左側內容控制項。
        /// </summary>
        public ContentView ControlContentLeft => Content_Left;

        /// <summary>
        /// 取得或設定右側視圖。
        /// </summary>
        public View Right
        {
            get => Content_Right.Content;
            set => Content_Right.Content = value;
        }

        /// <summary>
        /// 取得右側內容控制項。
        /// </summary>
        public ContentView ControlContentRight => Content_Right;

        /// <summary>
        /// 無資料時顯示的文字。
        /// </summary>
        public string NoDataText
        {
            get => StandardLabel_NoData.Text;

            set => StandardLabel_NoData.Text = value;
        }

        /// <summary>
        /// 顯示無資料時的視圖。
        /// </summary>
        public bool ShowNoData
        {
            get => StandardLabel_NoData.IsVisible;
            set
            {
                // True shows the no-data label and hides the left host, and false does the
                // reverse. The right host is never touched. The getter reads only the label, so it
                // does not reflect visibility changed through ControlContentLeft.
                StandardLabel_NoData.IsVisible = value;
                Content_Left.IsVisible = !value;
            }
        }

        /// <summary>
        /// 資訊文字的大小。
        /// </summary>
        public double ValueFontSize => MaterialTypography.Display1.Size;

        /// <summary>
        /// 取得或設定區塊內容。
        /// </summary>
        public string Value
        {
            get => StandardLabel_Left.Text;
            set => StandardLabel_Left.Text = value;
        }

        /// <summary>
        /// 資訊文字的顏色。
        /// </summary>
        public Color ValueTextColor
        {
            get => StandardLabel_Left.TextColor;
            set => StandardLabel_Left.TextColor = value;
        }

        public DataBlockView()
        {
            // The named controls are assigned here, so the property accessors would find null
            // fields before this call.
            InitializeComponent();

            // These sizes are set after the XAML loads, so they override any font size given in
            // the markup. They are applied once and are not updated afterwards.
            StandardLabel_NoData.FontSize = MaterialTypography.Body2.Size;
            StandardLabel_Left.FontSize = ValueFontSize;
        }
    }
}
