using System;
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents diet add request view model
    /// </summary>
    /// <seealso cref="ViewModelBase" />
    /// <seealso cref="IDietAddRequestViewModel" />
    public class DietAddRequestViewModel : ViewModelBase, IDietAddRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>
        /// The date.
        /// </value>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the meal time.
        /// </summary>
        /// <value>
        /// The meal time.
        /// </value>
        public MealTimeType MealTime { get; set; }

        /// <summary>
        /// Gets or sets the category row identifier.
        /// </summary>
        /// <value>
        /// The category row identifier.
        /// </value>
        public string CategoryRowId { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>
        /// The amount.
        /// </value>
        public List<Tuple<string, int>> Amount { get; set; }

        /// <summary>   
        /// Gets or sets the remarks.
        /// </summary>
        /// <value>
        /// The remarks.
        /// </value>
        public string Remarks { get; set; }

        /// <summary>
        /// Gets or sets the calories.
        /// </summary>
        /// <value>
        /// The calories.
        /// </value>
        public decimal? Calories { get; set; }

        /// <summary>
        /// 图片内容.
        /// </summary>
        /// <value>
        /// The photo.
        /// </value>
        public byte[] Photo { get; set; }
        #endregion
    }
}
