using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 飲食記錄新增請求 ViewModel
    /// </summary>
    public interface IDietAddRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 用餐時間
        /// </summary>
        [DataMember]
        [RequiredValidation]
        DateTime Date { get; set; }

        /// <summary>
        /// 餐別識別碼
        /// </summary>
        [DataMember]
        [EnumPaireValidation(typeof(MealTimeType))]
        MealTimeType MealTime { get; set; }

        /// <summary>
        /// 食物識別碼/食物份數
        /// </summary>
        [DataMember]
        List<Tuple<string, int>> Amount { get; set; }

        /// <summary>
        /// 備註
        /// </summary>
        [DataMember]
        string Remarks { get; set; }

        /// <summary>
        /// 照片
        /// </summary>
        [DataMember]
        byte[] Photo { get; set; }

        /// <summary>
        /// 卡路里
        /// </summary>
        [DataMember]
        decimal? Calories { get; set; }
    }
}
