using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A height in centimetres picked as the BMI form picks it: three digits, a point and one
    /// decimal digit (for example 165.5). Value follows the pickers and the pickers follow Value.
    /// </summary>
    public class HeightPickerView : ContentView
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
            nameof(Value), typeof(double), typeof(HeightPickerView), 0d, BindingMode.TwoWay,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((HeightPickerView)ByBindable).ShowValue());

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            nameof(FontSize), typeof(double), typeof(HeightPickerView), 20d,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) =>
            {
                var View = (HeightPickerView)ByBindable;
                View._IntegerPicker.FontSize = View.FontSize;
                View._DecimalPicker.FontSize = View.FontSize;
                View._PointLabel.FontSize = View.FontSize;
            });

        private readonly NumericPickerView _IntegerPicker;
        private readonly NumericPickerView _DecimalPicker;
        private readonly StandardLabel _PointLabel;
        private bool _Showing;

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public HeightPickerView()
        {
            this._IntegerPicker = new NumericPickerView { IntegerDigitLength = 3, HorizontalOptions = LayoutOptions.StartAndExpand };
            this._DecimalPicker = new NumericPickerView { IntegerDigitLength = 1, HorizontalOptions = LayoutOptions.EndAndExpand };
            this._PointLabel = new StandardLabel { Text = ".", Margin = 5, VerticalOptions = LayoutOptions.Center };
            this._IntegerPicker.ValueChanged += OnPickerValueChanged;
            this._DecimalPicker.ValueChanged += OnPickerValueChanged;
            this.Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Children = { this._IntegerPicker, this._PointLabel, this._DecimalPicker }
            };
        }

        private void ShowValue()
        {
            this._Showing = true;
            // 165.46 shows as 165 and 5: the value is rounded to one decimal first.
            int Tenths = (int)Math.Round(this.Value * 10, MidpointRounding.AwayFromZero);
            this._IntegerPicker.Value = Tenths / 10;
            this._DecimalPicker.Value = Tenths % 10;
            this._Showing = false;
        }

        private void OnPickerValueChanged(object sender, EventArgs e)
        {
            if (this._Showing)
                return;
            this.Value = (double)this._IntegerPicker.Value + (double)this._DecimalPicker.Value / 10;
        }
    }

    /// <summary>
    /// A weight in kilograms, picked as a height is: three digits, a point and one decimal digit.
    /// </summary>
    public class WeightPickerView : HeightPickerView
    {
    }
}
