using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 飲食份數與熱量: the portions of one food (Amount, picked here) and the calories they make at
    /// UnitCalorie a portion. SubCategoryRowId names the food.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DietAmountCalorieView : ContentView
    {
        private int _UnitCalorie;

        public int Amount
        {
            get { return Convert.ToInt32(this.NumericPickerView_Amount.Value); }
            set { this.NumericPickerView_Amount.Value = value; }
        }

        public int UnitCalorie
        {
            get { return this._UnitCalorie; }
            set
            {
                this._UnitCalorie = value;
                this.ShowCalorie();
            }
        }

        public string SubCategoryRowId { get; set; }

        public DietAmountCalorieView()
        {
            InitializeComponent();
            this.ShowCalorie();
        }

        private void OnAmountChanged(object sender, EventArgs e)
        {
            this.ShowCalorie();
        }

        private void ShowCalorie()
        {
            this.Label_Calorie.Text = $"{this.Amount * this.UnitCalorie} 大卡";
        }
    }
}
