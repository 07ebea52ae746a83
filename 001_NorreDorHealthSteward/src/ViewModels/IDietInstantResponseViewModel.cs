using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 飲食即時資訊回應 ViewModel
    /// </summary>
    public interface IDietInstantResponseViewModel : IInstantRecordResponseViewModel
    {
        /// <summary>
        /// 每日卡路里
        /// </summary>
        [DataMember]
        double Goal { get; set; }

        /// <summary>
        /// 已攝取卡路里
        /// </summary>
        [DataMember]
        double Current { get; set; }

        /// <summary>
        /// 餐別
        /// </summary>
        [DataMember]
        List<DietMealTimeResponseViewModel> MealTimeList { get; set; }
    }
}
