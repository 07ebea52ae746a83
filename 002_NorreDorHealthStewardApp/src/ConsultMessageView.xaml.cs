using DralaTix;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// One message of a consultation (a ConsultMessageViewModel): its text and time, on the right
    /// in orange when it is the reader's own (with 已讀 once the other side read it), on the left
    /// otherwise.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConsultMessageView : ContentView
    {
        public ConsultMessageView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var ViewModel = BindingContext as ConsultMessageViewModel;
            if (ViewModel == null)
                return;
            Frame_Message.HorizontalOptions = ViewModel.IsSelfMessage ? LayoutOptions.End : LayoutOptions.Start;
            Frame_Message.BackgroundColor = ViewModel.IsSelfMessage ? ColorPicker.Orange : ColorPicker.GrayLight;
            Label_Time.Text = ViewModel.CreateDateTime.Format(DateTimeFormatType.Chinese_MDHM)
                + (ViewModel.IsSelfMessage && ViewModel.IsRead ? " 已讀" : string.Empty);
        }
    }
}
