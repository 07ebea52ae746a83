/*
 * Summarizes one day's diet: the date, total calories, target calories, a result value and a row
 * id. The three calorie-related properties raise property-change notification through the base
 * class whenever they are set, so listeners see the new value.
 */
using System;
using System.Runtime.Serialization;


namespace NorreDor.HealthSteward.ViewModels
{
    public class DietHeadResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// 飲食日期
        /// </summary>
        [DataMember]
        public DateTime CreateDate { get; set; }

        private int _TotalCalorie;
        /// <summary>
        /// 總熱量(kcal)
        /// </summary>
        [DataMember]
        public int TotalCalorie { 
            get { return this._TotalCalorie; } 
            // Each setter stores the value first and then calls OnPropertyChanged with the literal
            // property name. If a property is renamed without updating this string, its
            // notification breaks. There is no equality check, so setting the same value again
            // still notifies.
            set { this._TotalCalorie = value; base.OnPropertyChanged("TotalCalorie"); }
        }

        private int _Goal;
        /// <summary>
        /// 目標熱量
        /// </summary>
        [DataMember]
        public int Goal
        {
            get { return this._Goal; }
            set { this._Goal = value; base.OnPropertyChanged("Goal"); }
        }

        private CalorieResult _Result;
        /// <summary>
        /// 結果
        /// </summary>
        [DataMember]
        public CalorieResult Result
        {
            get { return this._Result; }
            set { this._Result = value; base.OnPropertyChanged("Result"); }
        }

        /// <summary>
        /// 飲食記錄主檔 RowId
        /// </summary>
        [DataMember]
        public string RowId { get; set; }
    }
}
