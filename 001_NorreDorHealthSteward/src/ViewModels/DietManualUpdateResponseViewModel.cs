namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// A meal-time entry plus weight in grams and calories for one manually edited food.
    /// </summary>
    public class DietManualUpdateResponseViewModel : DietMealTimeResponseViewModel
    {
        /// <summary>
        /// 該飲食重量(g)
        /// </summary>
        public int Weight { get; set; }

        /// <summary>
        /// 該飲食熱量(Kcal)
        /// </summary>
        public int Calorie { get; set; }

        /// <summary>
        /// 單位卡路里
        /// </summary>
        public int UnitCalorie { get; set; }
    }
}
