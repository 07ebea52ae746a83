/*
 * Extends the daily diet head (date, calories, goal and result) with that day's list of meal-time
 * entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class DietDateRecordResponseViewModel : DietHeadResponseViewModel
    {
        /// <summary>
        /// 用餐時段
        /// </summary>
        [DataMember]
        public List<DietMealTimeResponseViewModel> MealTimeList { get; set; }  
    }
}
