/*
 * Shows one resource's name in a tappable frame: the constructor puts the view model's Name into
 * Text, whose change callback writes it to StandardLabel, and OnTapped re-raises taps as Tapped.
 */
using NorreDor.HealthSteward.ViewModels;
using DralaTix.XamarinApp;
using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public partial class ResourceItem : Control.StandardFrame
    {
        #region
        /* (1)Decleration : */

        public static readonly BindableProperty
            TextProperty = BindableProperty.Create("Text"
                , typeof(string), typeof(ResourceItem), string.Empty, BindingMode.OneWay
                , propertyChanged:((BindableObject sender, object oldvalue, object newvalue) => { ((ResourceItem)sender).StandardLabel.Text = newvalue?.ToString(); }));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /* (2)Constructor */

        public ResourceItem(GovermentResourceResponseViewModel ByViewModel) 
        {
            // Must run before Text is set, because the Text callback writes to StandardLabel.
            InitializeComponent();

            // An empty Name matches the default, so no callback fires and the label is left
            // unchanged.
            Text = ByViewModel.Name;
            BindingContext = ByViewModel;
        }

        /* (3)Control Event */

        public event EventHandler Tapped;

        private void OnTapped(object sender, EventArgs e)
        {
            // The sender is this item, not the original sender.
            Tapped?.Invoke(this, e);
        }

        #endregion
    }
}
