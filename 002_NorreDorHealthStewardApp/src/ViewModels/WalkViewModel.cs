/*
 * Holds the walk screen's step count against the goal and the distance and calories shown with it.
 * Current, Distance and Calories each raise PropertyChanged for themselves and for the value
 * derived from them, so bindings refresh whenever one is set.
 */
using System;
using System.Collections.Generic;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// The walk screen: today's steps against the goal, and the distance and calories the steps
    /// make, refreshed as the step count changes.
    /// </summary>
    public class WalkViewModel : ViewModelBase, IWalkInstantResponseViewModel, IInstantRecordResponseViewModel
    {
        private long _Current;
        private double _Distance;
        private double _Calories;

        public long Goal { get; set; }
        /// <summary>
        /// Remaining is computed, so it is notified here; setting Goal notifies nothing.
        /// </summary>
        public long Current { get { return _Current; } set { _Current = value; OnPropertyChanged(); OnPropertyChanged(nameof(Remaining)); } }
        /// <summary>
        /// Never negative: a goal of 8000 with 5200 steps gives 2800, and 9000 steps gives 0.
        /// </summary>
        public long Remaining { get { return Math.Max(0, Goal - Current); } }
        public double Height { get; set; }
        public double Weight { get; set; }
        public List<WalkBodyResponseViewModel> InstantList { get; set; }
        public double Distance { get { return _Distance; } set { _Distance = value; OnPropertyChanged(); OnPropertyChanged(nameof(DistanceText)); } }
        /// <summary>
        /// "0.##" keeps at most two decimals and drops trailing zeros: 3.456 shows as "3.46" and
        /// 2.0 as "2".
        /// </summary>
        public string DistanceText { get { return Distance.ToString("0.##"); } }
        public double Calories { get { return _Calories; } set { _Calories = value; OnPropertyChanged(); OnPropertyChanged(nameof(CaloriesText)); } }
        public string CaloriesText { get { return Calories.ToString("0.##"); } }
    }
}
