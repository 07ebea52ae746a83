/*
 * Edit view for one BMI check, with two-way bindable height, weight, measure time and measure
 * date. Height and weight are each entered on two pickers, one for the whole part and one for the
 * part after the decimal point. A bound height or weight is split into its pair of pickers. The
 * text-changed handler calls CalculateBmi, which joins the pickers back into numbers, writes them
 * to the properties unless the pickers are being filled, and shows the BMI or "N/A". Deleting asks
 * the user to confirm and then raises Deleted.
 */
using System;
using NorreDor.HealthStewardApp.Control;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static NorreDor.HealthStewardApp.SvgImages;
using static DralaTix.Calculates;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// BMI檢測 編輯檢視
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BmiAddOrUpdateView : ContentView
    {
        /// <summary>
        /// 刪除事件
        /// </summary>
        public event EventHandler Deleted;

        /// <summary>
        /// 選擇器依值填入中 (CalculateBmi then only shows the BMI)
        /// </summary>
        private bool _PickersFilling;

        /// <summary>
        /// 身高值
        /// </summary>
        public static readonly BindableProperty HeightValueProperty = BindableProperty.Create(nameof(HeightValue), typeof(double), typeof(BmiAddOrUpdateView), default(double), BindingMode.TwoWay, null, HeightValuePropertyChanged);
        /// <summary>
        /// 體重值
        /// </summary>
        public static readonly BindableProperty WeightValueProperty = BindableProperty.Create(nameof(WeightValue), typeof(double), typeof(BmiAddOrUpdateView), default(double), BindingMode.TwoWay, null, WeightValuePropertyChanged);
        /// <summary>
        /// 量測時間
        /// </summary>
        public static readonly BindableProperty MeasureTimeProperty = BindableProperty.Create(nameof(MeasureTime), typeof(TimeSpan), typeof(BmiAddOrUpdateView), default(TimeSpan), BindingMode.TwoWay, null, (sender, oldValue, newValue) =>
        {
            // The callback is static, so the instance comes from sender; the ! only silences the
            // nullable warning.
            var view = (sender as BmiAddOrUpdateView)!;

            // A null new value puts the time picker at midnight instead of failing the unboxing
            // cast.
            view.TimePicker_Time.Time = newValue == null ? TimeSpan.Zero : (TimeSpan)newValue;
        });
        /// <summary>
        /// 量測日期
        /// </summary>
        public static readonly BindableProperty MeasureDateProperty = BindableProperty.Create(nameof(MeasureDate), typeof(DateTime), typeof(BmiAddOrUpdateView), null, BindingMode.TwoWay, null, (sender, oldValue, newValue) =>
        {
            var view = (sender as BmiAddOrUpdateView)!;

            view.MeasureDate = Convert.ToDateTime(newValue);
        });

        /// <summary>
        /// 身高值
        /// </summary>
        public double HeightValue
        {
            get => (double)GetValue(HeightValueProperty);
            set => SetValue(HeightValueProperty, value);
        }
        /// <summary>
        /// 體重值
        /// </summary>
        public double WeightValue
        {
            get => (double)GetValue(WeightValueProperty);
            set => SetValue(WeightValueProperty, value);
        }
        /// <summary>
        /// 量測時間
        /// </summary>
        public TimeSpan MeasureTime
        {
            get => (TimeSpan)GetValue(MeasureTimeProperty);
            set => SetValue(MeasureTimeProperty, value);
        }
        /// <summary>
        /// 量測日期
        /// </summary>
        public DateTime MeasureDate
        {
            get => (DateTime)GetValue(MeasureDateProperty);
            set => SetValue(MeasureDateProperty, value);
        }

        /// <summary>
        /// BMI檢測 編輯檢視
        /// </summary>
        public BmiAddOrUpdateView()
        {
            InitializeComponent();
            // The delete icon has no click event of its own, so a tap gesture carries the delete
            // request to Delete_Tapped.
            var deleteGuesture = new TapGestureRecognizer();
            deleteGuesture.Tapped += Delete_Tapped;
            FontImageView_Delete.GestureRecognizers.Add(deleteGuesture);
        }

        /// <summary>
        /// 身高值更改
        /// </summary>
        private static void HeightValuePropertyChanged(BindableObject sender, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var view = (sender as BmiAddOrUpdateView)!;
            // The number is split at its decimal point into the two pickers: 170.5 gives "170" and
            // "5", while 170 has no point and gives "170" and "0".
            var text = newValue.ToString();
            var parts = text.Contains(".") ? text.Split('.') : new[] { text, "0" };

            // While this flag is set, CalculateBmi shows the BMI but does not write height and
            // weight back, so filling the pickers does not assign the property that is being
            // handled.
            view._PickersFilling = true;
            view.HeightPickerView_Height.Value = Convert.ToDecimal(parts[0]);
            view.HeightPickerView_Height2.Value = Convert.ToDecimal(parts[1]);
            view._PickersFilling = false;
        }

        /// <summary>
        /// 體重值更改
        /// </summary>
        private static void WeightValuePropertyChanged(BindableObject sender, object oldValue, object newValue)
        {
            if (oldValue == newValue)
            {
                return;
            }

            var view = (sender as BmiAddOrUpdateView)!;
            // Weight is split the same way as height: 65.3 fills the pickers with 65 and 3.
            var text = newValue.ToString();
            var parts = text.Contains(".") ? text.Split('.') : new[] { text, "0" };

            view._PickersFilling = true;
            view.WeightPickerView_Weight.Value = Convert.ToDecimal(parts[0]);
            view.WeightPickerView_Weight2.Value = Convert.ToDecimal(parts[1]);
            view._PickersFilling = false;
        }

        private async void Delete_Tapped(object sender, EventArgs e)
        {
            // The dialog is awaited, so Deleted is raised only after the user picks "好". Choosing
            // "不要" leaves everything as it was.
            if (await Application.Current.MainPage.DisplayAlert("溫馨提醒", "確認要刪除?", "好", "不要"))
            {
                // The view does not remove the record itself: the page that holds it does.
                Deleted?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 身高更改
        /// </summary>
        private void HeightPickerView_ValueChanged(object sender, EventArgs e)
        {
            // The handler runs only when the sender is a HeightPickerView; any other sender is
            // ignored.
            if (sender is not HeightPickerView)
            {
                return;
            }

            //計算
            this.HeightValue = Convert.ToInt32(this.HeightPickerView_Height.Value);
        }

        /// <summary>
        /// 體重更改
        /// </summary>
        private void WeightPickerView_ValueChanged(object sender, EventArgs e)
        {
            if (sender is not WeightPickerView)
            {
                return;
            }

            //計算
            this.WeightValue = Convert.ToInt32(this.WeightPickerView_Weight.Value);
        }

        /// <summary>
        /// 文字更改
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            // Any text change recomputes the BMI from the current picker values.
            CalculateBmi();
        }

        /// <summary>
        /// 計算BMI
        /// </summary>
        private void CalculateBmi()
        {
            // The two pickers are joined with a point, so the values 170 and 5 give "170.5". The
            // weight pickers 65 and 3 give "65.3" in the same way.
            var heightString = $"{HeightPickerView_Height.Value}.{HeightPickerView_Height2.Value}";
            var weightString = $"{WeightPickerView_Weight.Value}.{WeightPickerView_Weight2.Value}";

            // Both strings must parse, or the BMI shows "N/A" and neither property is changed.
            if (Double.TryParse(heightString, out double height) && Double.TryParse(weightString, out double weight))
            {
                // Assigning these runs the property-changed callbacks, and those set the pickers'
                // values again from the new numbers; not while the pickers are being filled.
                if (!_PickersFilling)
                {
                    HeightValue = height;
                    WeightValue = weight;
                }

                // The calculation returns a nullable value. A null result also shows "N/A".
                var cal = DralaTix.Calculates.CalculateBmi(height, weight);
                if (cal is not null)
                {
                    // The format "#0.00" always keeps at least one whole digit and exactly two
                    // decimals, so 22.6 shows as "22.60".
                    StandardFilledEntry_Bmi.Text = cal.Value.ToString("#0.00");
                }
                else
                {
                    StandardFilledEntry_Bmi.Text = "N/A";
                }
            }
            else
            {
                StandardFilledEntry_Bmi.Text = "N/A";
            }
        }
    }
}
