using System.Globalization;
using Xamarin.Forms;

namespace DralaTix.MaterialDesign.XamarinApp
{
    /// <summary>
    /// A material filled text field for a number, with the numeric keyboard: a text that is no
    /// whole number (or, with IsAllowedDecimal, no decimal number) is turned back to the last one.
    /// </summary>
    public class NumericFilledEntry : TextFilledEntry
    {
        public static readonly BindableProperty IsAllowedDecimalProperty =
            BindableProperty.Create(nameof(IsAllowedDecimal), typeof(bool), typeof(NumericFilledEntry), false);

        public bool IsAllowedDecimal
        {
            get { return (bool)GetValue(IsAllowedDecimalProperty); }
            set { SetValue(IsAllowedDecimalProperty, value); }
        }

        public NumericFilledEntry()
        {
            this.Keyboard = Keyboard.Numeric;
            this.TextChanged += (sender, e) =>
            {
                if (string.IsNullOrEmpty(e.NewTextValue) || e.NewTextValue == "-")
                {
                    return;
                }
                var Style = this.IsAllowedDecimal ? NumberStyles.Number : NumberStyles.Integer;
                if (!decimal.TryParse(e.NewTextValue, Style, CultureInfo.InvariantCulture, out _))
                {
                    this.Text = e.OldTextValue;
                }
            };
        }
    }
}
