/*
 * A numeric entry built from one 0–9 wheel per integer digit, laid out left to right in
 * equal-width grid columns. Turning a wheel reads all wheels in key order, joins their digits into
 * a number and writes it to Value. Setting Value splits the number back into digits, selects them
 * on the wheels and raises ValueChanged. IntegerDigitLength rebuilds the wheels and FontSize
 * restyles them, while the _ValueChanging flag and the detaching of handlers keep the two
 * directions from feeding back into each other. NumericProgressView only closes a generic progress
 * view over double.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp.Control {

  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class NumericPickerView : ContentView {


    #region * Event Definitions

    public event EventHandler ValueChanged;

    #endregion

    #region * Field Definitions

    #region - Public Properties

    /// <summary>
    /// The default is 20. A change is copied onto the wheels that already exist, and wheels built
    /// later read the current value in InitializePicker.
    /// </summary>
    public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
                                              propertyName: nameof(FontSize),
                                              returnType: typeof(double),
                                              declaringType: typeof(NumericPickerView),
                                              defaultValue: 20d,
                                              defaultBindingMode: BindingMode.TwoWay,
                                              propertyChanged: (sender, oldValue, newValue) => {
                                                var control = sender as NumericPickerView;
                                                control.SetPickerFontSize();
                                              });

    /// <summary>
    /// Any change to Value, whether from a binding or from the wheels, runs SetPickerValue. There
    /// the value is rounded to an integer by Convert.ToInt32, so 41.6 is shown as 42.
    /// </summary>
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(
                                              propertyName: nameof(Value),
                                              returnType: typeof(decimal),
                                              declaringType: typeof(NumericPickerView),
                                              defaultValue: decimal.Zero,
                                              defaultBindingMode: BindingMode.TwoWay,
                                              propertyChanged: (sender, oldValue, newValue) => {
                                                var control = sender as NumericPickerView;
                                                control.SetPickerValue();
                                              });

    /// <summary>
    /// Changing the digit count discards and rebuilds every wheel. The default of 3 covers the
    /// values 0 to 999.
    /// </summary>
    public static readonly BindableProperty IntegerDigitLengthProperty = BindableProperty.Create(
                                              propertyName: nameof(IntegerDigitLength),
                                              returnType: typeof(int),
                                              declaringType: typeof(NumericPickerView),
                                              defaultValue: 3,
                                              defaultBindingMode: BindingMode.TwoWay,
                                              propertyChanged: (sender, oldValue, newValue) => {
                                                var control = sender as NumericPickerView;
                                                control.InitializePicker();
                                              });

    #endregion

    #region - Private Properties

    /// <summary>
    /// Holds one wheel per digit position, where key 0 is the leftmost column; the key is also the
    /// digit's position in the joined digit string.
    /// </summary>
    private Dictionary<int, PickerView> _Pickers;
    /// <summary>
    /// Set while SetPickerValue runs, so a nested Value change made from a ValueChanged handler
    /// returns early instead of recursing.
    /// </summary>
    private bool _ValueChanging;

    #endregion

    #endregion

    #region * Constructors

    public NumericPickerView() {
      InitializeComponent();
      _Pickers = new Dictionary<int, PickerView>();

      this.InitializePicker();
    } /* End of Constructor */

    #endregion

    #region * Property Definitions

    public int DecimalDigitLength { get; set; }

    public double FontSize {
      get { return (double)GetValue(FontSizeProperty); }
      set { SetValue(FontSizeProperty, value); }
    }

    public decimal Value {
      get { return (decimal)GetValue(ValueProperty); }
      set { SetValue(ValueProperty, value); }
    }

    public int IntegerDigitLength {
      get { return (int)GetValue(IntegerDigitLengthProperty); }
      set { SetValue(IntegerDigitLengthProperty, value); }
    }

    #endregion

    #region * Method Definitions

    /// <summary>
    /// Reacts only to a property named Value. It copies the view model's Value into this control,
    /// which runs SetPickerValue, then raises ValueChanged. Other property names are ignored.
    /// </summary>
    private void ViewModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
      var viewModel = sender as NumericPickerViewModel;
      if (e.PropertyName == nameof(Value)) {
        Value = viewModel.Value;
        if (this.ValueChanged != null) {
          ValueChanged.Invoke(this, EventArgs.Empty);
        }
      }
    } /* End of Method */

    /// <summary>
    /// Clears the grid children, the columns and the wheel map before building, so calling it again
    /// leaves no old wheels behind. A digit count of 0 or less leaves the control empty.
    /// </summary>
    private void InitializePicker() {
      var digit = IntegerDigitLength;
      // 기존의 입력 컨트롤을 제거
      Grid.Children.Clear();
      Grid.ColumnDefinitions.Clear();
      _Pickers.Clear();

      for (int i = 0; i < digit; i++) {
        var picker = new PickerView();
        // The items are 0 to 9 in order, so a wheel's SelectedIndex equals the digit it shows,
        // which both conversion methods rely on.
        picker.ItemsSource = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        picker.FontSize = FontSize;
        picker.HorizontalOptions = LayoutOptions.Fill;
        picker.VerticalOptions = LayoutOptions.Fill;
        picker.SelectedIndexChanged += PickerView_SelectedIndexChanged;

        // Star width gives each digit column an equal share of the control's width.
        var colWeight = new ColumnDefinition();
        colWeight.Width = GridLength.Star;
        Grid.ColumnDefinitions.Add(colWeight);
        // 컨트롤의 위치를 지정한다
        Grid.SetRow(picker, 0);
        Grid.SetColumn(picker, i);
        Grid.Children.Add(picker);
        _Pickers[i] = picker;
      }
    } /* End of Method */

    /// <summary>
    /// Example: wheels showing 0, 4 and 2 give "042", which Convert.ToInt32 turns into 42, so
    /// leading zeros drop out.
    /// </summary>
    private void PickerView_SelectedIndexChanged(object sender, EventArgs e) {
      // 각각의 숫자를 순서대로 나열함
      var valueArray = new string[_Pickers.Count];
      foreach (var picker in _Pickers) {
        valueArray[picker.Key] = picker.Value.SelectedIndex.ToString();
      }

      // 문자열로 바꾸어서 Value가 바뀌었음을 알림
      var valueString = string.Join(string.Empty, valueArray);

      // When the number differs from the current Value, the property callback runs SetPickerValue,
      // which finds the wheels already matching and raises ValueChanged.
      Value = Convert.ToInt32(valueString);
    } /* End of Method */

    private void SetPickerFontSize() {
      foreach (var picker in _Pickers) {
        picker.Value.FontSize = FontSize;
      }
    } /* End of Method */

    /// <summary>
    /// Example with IntegerDigitLength 3: Value 42 becomes "042" and wheels 0, 1 and 2 select 0, 4
    /// and 2. A number with more digits than wheels, such as 1234, fills the wheels from the left
    /// with 1, 2 and 3, and the extra digit has no wheel.
    /// </summary>
    private void SetPickerValue() {
      if (_ValueChanging) { return; }
      _ValueChanging = true;

      // Value를 Picker 컨트롤 수대로 분리함
      var value = Convert.ToInt32(Value);
      var valueString = value.ToString().PadLeft(IntegerDigitLength, '0');
      var valueArray = valueString.ToCharArray().AsEnumerable().Reverse().ToArray();
      // The reversed array only sets how many positions are visited; each digit is read from
      // valueString, left to right.
      for (int i = 0; i < valueArray.Length; i++) {
        if (_Pickers.ContainsKey(i)) {
          var numberValue = Convert.ToInt32(valueString[i].ToString());
          var picker = _Pickers[i];
          if (picker.SelectedIndex != numberValue) {
            // The wheel's handler is detached while its index is set, so the change is not read
            // back into Value partway through the update, and it is attached again afterwards.
            picker.SelectedIndexChanged -= this.PickerView_SelectedIndexChanged;
            picker.SelectedIndex = numberValue;
            picker.SelectedIndexChanged += this.PickerView_SelectedIndexChanged;
          }
        }
      }

      // Raised for every Value change that gets past the reentrancy guard, whether it came from
      // the wheels or from outside.
      if (this.ValueChanged != null) {
        ValueChanged.Invoke(this, EventArgs.Empty);
      }

      _ValueChanging = false;
    } /* End of Method */

    #endregion

  } /* End of Class */

  /// <summary>
  /// Adds no members and only supplies double as the type argument of TargetValueProgressView.
  /// </summary>
  public class NumericProgressView : TargetValueProgressView<double> {

  } /* End of Class */

} /* End of Namespace */
