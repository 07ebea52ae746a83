/*
 * Circle view that shows a group's name and member count in two labels. Each label is set from the
 * change callback of a two-way bindable property, not by XAML binding. One literal name turns the
 * count label into a plus sign, but a later count change overwrites it, so the order in which Name
 * and CountData are set decides what the count label shows.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberGroupCircleView : ContentView
    {
        /// <summary>
        /// Plain property with no change notification, so bindings to it never update the view.
        /// </summary>
        public string RowId { get; set; }

        private static BindableProperty CountBindableProperty = BindableProperty.Create("CountData", typeof(int), typeof(CareMemberGroupCircleView), null, BindingMode.TwoWay, null, (sender, oldValue, newValue) =>
        {
            CareMemberGroupCircleView careMemberGroupCircleView = (sender as CareMemberGroupCircleView);
            // Appends a fixed suffix to the number; for example, 3 becomes "3人".
            careMemberGroupCircleView.StandardLabel_Count.Text = ((int)newValue).ToString() + "人";
        }, null, null, null);

        public int CountData
        {
            set
            {
                SetValue(CountBindableProperty, value);
            }
            get
            {
                return (int)GetValue(CountBindableProperty);
            }
        }

        private static BindableProperty NameBindableProperty = BindableProperty.Create("Name", typeof(string), typeof(CareMemberGroupCircleView), null, BindingMode.TwoWay, null, (sender, oldValue, newValue) =>
        {
            CareMemberGroupCircleView careMemberGroupCircleView = (sender as CareMemberGroupCircleView);
            string text = (string)newValue;
            careMemberGroupCircleView.StandardLabel_Name.Text = text;
            if (text == "新增群組")
            {
                careMemberGroupCircleView.StandardLabel_Count.Text = "＋";
            }
        }, null, null, null);

        public string Name
        {
            set
            {
                SetValue(NameBindableProperty, value);
            }
            get
            {
                return (string)GetValue(NameBindableProperty);
            }
        }

        public CareMemberGroupCircleView()
        {
            InitializeComponent();
        }
    }
}
