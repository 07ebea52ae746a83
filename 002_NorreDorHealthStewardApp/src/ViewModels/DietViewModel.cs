/*
 * Diet view models that derive text, percentages, image sources and row heights from the diet
 * response types for binding. DietViewModel keeps the day's calorie goal, intake and exercise in
 * backing fields, and each of its setters raises change notifications for every dependent property
 * so percentage, remaining and text values refresh together. Meal-time rows switch between photo
 * and amount display and size themselves by whether a photo is present.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DralaTix;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class DietDateRecordViewModel : DietDateRecordResponseViewModel
    {
        /// <summary>
        /// Backing field for the Current below, which hides the base type's Current; a value set
        /// through a base-typed reference does not reach it.
        /// </summary>
        public double _Current = 0;

        public double Exercised { get; set; }
        public string ResultText { get { return (Result != CalorieResult.None ? Result.Description() : string.Empty); } }
        public string DateFormatText { get { return CreateDate.Format(DateTimeFormatType.Japanese_YMD); } }

        protected override void OnPropertyChanged([CallerMemberName] string ByPropertyName = "")
        {
            base.OnPropertyChanged(ByPropertyName);
        }

        public new double Current
        {
            get
            {
                return _Current;
            }
            set
            {
                _Current = value;
            }
        }

        public double GoalPercentage
        {
            get
            {
                // Returns 0 when Goal or Current is 0, which also avoids dividing by zero;
                // otherwise a fraction, e.g. Current 1500 over Goal 2000 gives 0.75.
                if (Goal == 0 || Current == 0)
                    return 0;
                return Current / Goal;
            }
        }
    }

    public class DietMealTimeViewModel : DietMealTimeResponseViewModel
    {
        /// <summary>
        /// A photo counts as present only when the string is non-null and non-empty; AmountText and
        /// GridLength both depend on this.
        /// </summary>
        public bool IsPhoto { get { return this.Photo != null && this.Photo.Length > 0; } }
        public string CalorieText { get { return TotalCalorie.ToString(); } }
        public string AmountText
        {
            get
            {
                if (this.IsPhoto)
                    return "--";
                return this.Amount.ToString();
            }
        }
        public ImageSource PhotoImageSource
        {
            get
            {
                if (string.IsNullOrEmpty(Photo))
                    return null;
                return Globals.GetImageFromUrl2(Photo);
            }
        }
        public GridLength GridLength
        {
            get
            {
                // Rows with a photo get a height of 100 and others 30, both scaled by
                // Globals.GetScaleLengthSize before becoming absolute lengths.
                if (IsPhoto)
                    return new GridLength(Globals.GetScaleLengthSize(100.0D), GridUnitType.Absolute);
                return new GridLength(Globals.GetScaleLengthSize(30.0D), GridUnitType.Absolute);
            }
        }
    }

    public class DietPhotoViewModel : DietMealTimeResponseViewModel
    {
        public ImageSource PhotoImageSource
        {
            get
            {
                // With no photo the camera icon is shown, unlike DietMealTimeViewModel, which
                // returns null in that case.
                if (string.IsNullOrEmpty(Photo))
                    return SvgImages.Camera;
                return Globals.GetImageFromUrl2(Photo);
            }
        }
    }

    public class DietSubCategoryViewModel
    {
        public string RowId { get; set; }
        public string CategoryRowId { get; set; }
        public string DisplayName { get; set; }
    }

    public class DietManualUpdateVewModel : DietManualUpdateResponseViewModel
    {
    }
    public class DietViewModel : ViewModelBase, IDietInstantResponseViewModel, IInstantRecordResponseViewModel, IDietTrendResponseViewModel<DietDateRecordViewModel>, IRecordTrendResponseViewModel<DietDateRecordViewModel>
    {
        public double _Goal = 0;
        public double _Current = 0;
        public double _Exercised = 0;

        /// <summary>
        /// Raises PropertyChanged for all nine stored and derived names; the Goal, Current and
        /// Exercised setters each call it, so bindings to percentage, remaining and text values
        /// update even though only one field changed.
        /// </summary>
        private void OnPropertyChange()
        {
            foreach (var pi in new string[] { "GoalPercentage", "Goal", "Current", "Exercised", "GoalText", "CurrentText", "ExercisedText", "Remaining", "RemainingText" })
            {
                this.OnPropertyChanged(pi);
            }
        }
        public int Height { get; set; }
        public int Weight { get; set; }
        public double GoalPercentage
        {
            get
            {
                if (Goal == 0 || Current == 0)
                    return 0;
                return Current / Goal;
            }
        }
        public double Goal { get { return _Goal; } set { _Goal = value; OnPropertyChange(); } }
        /// <summary>
        /// "0.##" prints at most two decimals and drops trailing zeros, so 1500.5 gives "1500.5"
        /// and 1500 gives "1500".
        /// </summary>
        public string GoalText { get { return Goal.ToString("0.##"); } }
        public double Current { get { return _Current; } set { _Current = value; OnPropertyChange(); } }
        public string CurrentText { get { return Current.ToString("0.##"); } }
        public double Exercised { get { return _Exercised; } set { _Exercised = value; OnPropertyChange(); } }
        public string ExercisedText { get { return Exercised.ToString("0.##"); } }
        public double Remaining
        {
            get
            {
                // Stays 0 until both Goal and Current are non-zero; otherwise Goal 2000, Current
                // 1500 and Exercised 300 give 2000 - 1500 + 300 = 800, so exercise adds back to
                // what is left.
                if (Goal == 0 || Current == 0)
                    return 0;
                return Goal - Current + Exercised;
            }
        }
        public string RemainingText { get { return Remaining.ToString("0.##"); } }

        public List<DietMealTimeResponseViewModel> MealTimeList { get; set; }
        public int TotalPageCount { get; set; }
        public DateIntervalType DateInterval { get; set; }

        public List<ChartViewModel> TrendChartList { get; set; }
        public List<DietDateRecordViewModel> TrendList { get; set; }
    }
}
