/*
 * Shows a count, a name and a send flag in child controls declared in the XAML. Each value is a
 * two-way bindable property whose property-changed callback copies the new value into its label or
 * checkbox, so setting the property in code or through a binding updates the screen. RowId is a
 * plain property with no change notification.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberGroupInnerCircleView : ContentView
    {
        #region Property
        public string RowId { get; set; }
        #endregion

        #region BindableProperty
        /// <summary>
        /// The callback formats the number with the "人" suffix, so a count of 3 is shown as "3人".
        /// </summary>
        static BindableProperty CountBindableProperty = BindableProperty.Create(nameof(CountData), typeof(int), typeof(CareMemberGroupInnerCircleView), null, BindingMode.TwoWay, propertyChanged: (sender, oldValue, newValue) =>
         {
             var control = sender as CareMemberGroupInnerCircleView;
             var data = (int)newValue;

             control.StandardLabel_Count.Text = data + "人";
         });

        public int CountData
        {
            // Reads go through the bindable store, so they return the value a binding set, not
            // only one set through this setter.
            get => (int)GetValue(CountBindableProperty);
            set => SetValue(CountBindableProperty, value);
        }

        static BindableProperty NameBindableProperty = BindableProperty.Create(nameof(Name), typeof(string), typeof(CareMemberGroupInnerCircleView), null, BindingMode.TwoWay, propertyChanged: (sender, oldValue, newValue) =>
        {
            var control = sender as CareMemberGroupInnerCircleView;
            var data = (string)newValue;

            control.StandardLabel_Name.Text = data;
        });

        public string Name
        {
            get => (string)GetValue(NameBindableProperty);
            set => SetValue(NameBindableProperty, value);
        }

        static BindableProperty IsSendBindableProperty = BindableProperty.Create(nameof(IsSendData), typeof(bool), typeof(CareMemberGroupInnerCircleView), null, BindingMode.TwoWay, propertyChanged: (sender, oldValue, newValue) =>
         {
             var control = sender as CareMemberGroupInnerCircleView;
             var data = (bool)newValue;

             // The new flag is pushed to the IsSend checkbox's Checked state.
             control.IsSend.Checked = data;
         });

        public bool IsSendData
        {
            get => (bool)GetValue(IsSendBindableProperty);
            set => SetValue(IsSendBindableProperty, value);
        }
        #endregion

        /// <summary>
        /// InitializeComponent creates the named child controls that the property callbacks write
        /// into.
        /// </summary>
        public CareMemberGroupInnerCircleView()
        {
            InitializeComponent();
        }

        private void IsSend_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
