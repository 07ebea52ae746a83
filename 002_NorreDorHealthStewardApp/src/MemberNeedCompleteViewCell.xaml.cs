/*
 * A list cell that, each time it appears, builds a new MemberNeedCompleteView, passes it the
 * cell's binding context, and shows it in ContentView_Display.
 */
namespace NorreDor.HealthStewardApp
{
    using NorreDor.HealthStewardApp.Control;
    using NorreDor.HealthSteward;
    using NorreDor.HealthSteward.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using DralaTix.Net;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberNeedCompleteViewCell : ViewCell
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MemberNeedCompleteViewCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 系統呼叫
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The as-cast gives null for any other binding context type, and that null becomes the
            // view's BindingContext.
            var Model = this.BindingContext as MemberReponseViewModel;
            var UserView = new MemberNeedCompleteView();

            UserView.BindingContext = Model;
            this.ContentView_Display.Content = UserView;
        }
    }
}
