/*
 * A content view for a news filter tag that keeps its text in a bindable property and copies each
 * change into StandardLabel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsFilterTag : ContentView
    {
        #region 构造函数
        /// <summary>
        /// 新闻筛选标签。
        /// </summary>
        public NewsFilterTag(string ByText)
        {
            // This must run before Text is set, because the change callback writes to
            // StandardLabel, which is created here.
            InitializeComponent();
            Text = ByText;
        }
        #endregion

        #region 标签文本
        /// <summary>
        /// The callback fires only when the value actually changes, so assigning an empty string
        /// (the default) leaves the label untouched.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text),
                typeof(string),
                typeof(NewsFilterTag),
                string.Empty,
                BindingMode.TwoWay,
                propertyChanged: (sender, oldvalue, newvalue) =>
                {
                    (sender as NewsFilterTag).StandardLabel.Text = newvalue?.ToString();
                }
            );

        public string Text { set => SetValue(TextProperty, value); get => (string)GetValue(TextProperty); }
        #endregion
    }
}
