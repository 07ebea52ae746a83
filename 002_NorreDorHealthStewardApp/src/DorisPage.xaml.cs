/*
 * Shows the date chosen in a date picker on a label, rewriting the label's text each time the
 * picker's value changes.
 */
using NorreDor.HealthStewardApp.Control;
using System;
using DralaTix.MaterialDesign.XamarinApp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorisPage : StandardPage
    {
        public DorisPage()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because loading the XAML is what creates the
            // DatePickerView that the handler is attached to.
            Initialize();
        }

        protected override void OnAppearing()
        {

        }

        private void Initialize()
        {
            DatePickerView.ValueChanged += DatePickerView_ValueChanged;
        }

        private void DatePickerView_ValueChanged(object sender, System.EventArgs e)
        {
            Label.Text = "目前選擇：" + DatePickerView.Value.ToString("yyyy/MM/dd");
        }
    }
}
