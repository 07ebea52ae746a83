/*
 * A settable account profile that extends ViewModelBase and implements IAccountBasicDataViewModel.
 * It holds body measurements, sex, identity and phone, and step and calorie goals. Each goal has a
 * begin date and an optional end date.
 */
using System;

namespace NorreDor.HealthSteward.ViewModels
{
    public class AccountBasicDataViewModel : ViewModelBase, IAccountBasicDataViewModel
    {
        public bool Enabled { get; set; }

        public DateTime BirthDate { get; set; }

        public double Height { get; set; }

        public double Weight { get; set; }

        public int Sex { get; set; }

        public string IdNo { get; set; }

        public string Phone { get; set; }

        public double StepsGoal { get; set; }

        public DateTime StepsGoalBeginDate { get; set; }

        /// <summary>
        /// The end date is nullable, unlike the begin date, so a steps goal can have no end date.
        /// </summary>
        public DateTime? StepsGoalEndDate { get; set; }

        public double CalorieGoal { get; set; }

        public DateTime CalorieGoalBeginDate { get; set; }

        public DateTime? CalorieGoalEndDate { get; set; }
    }
}
