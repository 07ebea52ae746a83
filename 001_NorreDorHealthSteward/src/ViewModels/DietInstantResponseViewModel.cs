using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 飲食,供飲食即時版頁使用
    /// </summary>
    public class DietInstantResponseViewModel : IDietInstantResponseViewModel
    {
        /// <summary>
        /// 目標熱量(Kcal)
        /// </summary>
        [DataMember]
        public  double Goal { get; set; }
        /// <summary>
        /// 當前熱量(Kcal)
        /// </summary>
        [DataMember]
        public  double Current { get; set; }
        /// <summary>
        /// 飲食類型及分類
        /// </summary>
        [DataMember]
        public List<DietMealTimeResponseViewModel> MealTimeList { get; set; }
    }
}
