///==============================================================================
/// <summary> 
/// 網格背景框控制項。 
/// </summary> 
///==============================================================================
namespace NorreDor.HealthStewardApp
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class MainBoardBlockView : NorreDor.HealthStewardApp.Control.StandardFrame
    {
        /// <summary>
        /// When any handler is attached, taps go to it instead of the virtual OnTapped, so subclass
        /// overrides of OnTapped do not run.
        /// </summary>
        public event System.EventHandler Tapped;

        /// <summary>
        /// Subclasses use this page for loading state, authorization checks, navigation and error
        /// messages.
        /// </summary>
        public HomePage HomePage
        {
            get;
            set;
        }

        public Xamarin.Forms.View MainContent
        {
            get
            {
                return this.ContentView_MainContent.Content;
            }
            set
            {
                this.ContentView_MainContent.Content = value;
            }
        }

        public MainBoardBlockView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Routes a tap either to Tapped subscribers, if there are any, or else to the overridable
        /// OnTapped.
        /// </summary>
        private void OnTapped(object sender, System.EventArgs e)
        {
            if (this.Tapped != null)
            {
                this.Tapped(this, System.EventArgs.Empty);
            }
            else
            {
                this.OnTapped();
            }
        }

        /// <summary> 處理區塊點擊事件 </summary>
        protected virtual void OnTapped()
        {

        }

        /// <summary> 重新加入資料看板 </summary>
        protected void MainBoardRefresh()
        {
            // Sends the MainBoardRefresh message with this block as the sender. MessagingCenter
            // subscribers registered for that message and sender type decide what to refresh.
            Xamarin.Forms.MessagingCenter.Send(this, "MainBoardRefresh");
        }
    }
}
