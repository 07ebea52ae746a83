/*
 * Shows one reminder in a list: each time the cell appears, it builds a new item view bound to the
 * cell's reminder view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleReminderListViewCell : ViewCell
    {
        public CareCircleReminderListViewCell()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The as-cast gives null for any other context type, and the item view is then bound
            // to null.
            var vm = this.BindingContext as CareCircleReminderResponseViewModel;
            var view = new CareCircleReminderItemView();
            ((BindableObject)view).BindingContext = vm;
            this.ContentView_Display.Content = view;
        }
    }
}
