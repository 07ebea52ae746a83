using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// One food or photo eaten at a meal time of a day.
    /// </summary>
    public class DietMealTimeResponseViewModel : ViewModelBase
    {
        [DataMember]
        public DateTime CreateDate { get; set; }
        [DataMember]
        public MealTimeType MealTime { get; set; }
        [DataMember]
        public string SubCategoryRowId { get; set; }
        /// <summary>
        /// The food's name; empty for a photo.
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int Amount { get; set; }
        [DataMember]
        public int TotalCalorie { get; set; }
        /// <summary>
        /// The photo's address; empty for a food entered by hand.
        /// </summary>
        [DataMember]
        public string Photo { get; set; }
        [DataMember]
        public string RowId { get; set; }
    }
}
