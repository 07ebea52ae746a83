/*
 * Displays a meal's title row: a meal-time text and a total calorie count, shown in two labels
 * from the view's XAML. Each bindable property's changed callback copies the new value as text
 * into its label, so code or bindings update the display.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DietDateMealTitleView : StandardFrame
    {
        #region BindableProperty
        /// <summary>
        /// Defaults to 0, and Xamarin.Forms runs the changed callback only when the value differs,
        /// so setting 0 on a new view leaves the label's XAML text unchanged.
        /// </summary>
        public static readonly BindableProperty TotalCalorieProperty = BindableProperty.Create(nameof(TotalCalorie), typeof(int), typeof(DietDateMealTitleView), 0, BindingMode.TwoWay, null, OnTotalCaloriePropertyChanged, null, null, null);
        public int TotalCalorie
        {
            get { return (int)GetValue(TotalCalorieProperty); }
            set { SetValue(TotalCalorieProperty, value); }
        }

        /// <summary>
        /// Follows the same pattern as TotalCalorie, with an empty-string default.
        /// </summary>
        public static readonly BindableProperty MealTimeTextProperty = BindableProperty.Create(nameof(MealTimeText), typeof(string), typeof(DietDateMealTitleView), string.Empty, BindingMode.TwoWay, null, OnMealTimeTextPropertyChanged, null, null, null);
        public string MealTimeText
        {
            get { return (string)GetValue(MealTimeTextProperty); }
            set { SetValue(MealTimeTextProperty, value); }
        }
        #endregion

        public DietDateMealTitleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first, because setting the properties fires callbacks that
        /// write to the labels it creates.
        /// </summary>
        public DietDateMealTitleView(int ByTotalCalorie, string ByMealTimeText)
        {
            InitializeComponent();
            TotalCalorie = ByTotalCalorie;
            MealTimeText = ByMealTimeText;
        }

        #region BindableProperty Changed
        /// <summary>
        /// Writes the number as decimal text, so 650 shows as "650".
        /// </summary>
        private static void OnTotalCaloriePropertyChanged(BindableObject ByBindableObject, object ByOldValue, object ByNewValue)
        {
            (ByBindableObject as DietDateMealTitleView).StandardLabel_TotalCalorie.Text = ByNewValue.ToString();
        }

        private static void OnMealTimeTextPropertyChanged(BindableObject ByBindableObject, object ByOldValue, object ByNewValue)
        {
            (ByBindableObject as DietDateMealTitleView).StandardLabel_MeatTime.Text = ByNewValue.ToString();
        }
        #endregion
    }
}
