/*
 * Wraps a list of TModel records with a goal and a current count, and computes the ratio of
 * current to goal.
 */
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    public class InstantRecordResponseViewModel<TModel> : ViewModelBase
    {
        public int Goal { get; set; }
        public int Current { get; set; }
        public List<TModel> List { get; set; }
        public double GoalPercentage
        {
            get
            {
                // Returns 0 when Goal is 0, which avoids dividing by zero, and also when Current
                // is 0. The double cast avoids integer division, so Current 3 and Goal 4 give 0.75
                // rather than 0.
                if (this.Goal == 0 || this.Current == 0)
                {
                    return 0;
                }
                return (double)this.Current / this.Goal;
            }
        }
    }
}
