/*
 * Exposes a blood glucose reading's string value as a decimal and splits MeasureDatetime into
 * separate date and time-of-day properties for editing, raising a change notification on each set.
 */
using NorreDor.HealthSteward.ViewModels;
using System;
using System.ComponentModel;
using DralaTix;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class MeasureBloodGlucoseViewModel : MeasureBloodGlucoseResponseViewModel
    {
        public string TimeSlotText { get { return Enums.GetAttribute<DescriptionAttribute>(this.TimeSlot).Description; } }
        public decimal GlucoseValue
        {
            get
            {
                // Empty text reads as 0; a non-numeric string makes Convert.ToDecimal throw.
                if (string.IsNullOrEmpty(this.BloodGlucoseValue))
                    return 0M;
                return Convert.ToDecimal(this.BloodGlucoseValue);
            }
            set
            {
                this.BloodGlucoseValue = value.ToString();
                this.OnPropertyChanged("GlucoseValue");
            }
        }

        public TimeSpan MeasureTime
        {
            get
            {
                // Seconds are kept but milliseconds are dropped.
                return new TimeSpan(this.MeasureDatetime.Hour, this.MeasureDatetime.Minute, this.MeasureDatetime.Second);
            }
            set
            {
                this.MeasureDatetime = this.MeasureDate.Add(value);
                this.OnPropertyChanged("MeasureTime");
            }
        }

        public override DateTime MeasureDate
        {
            get
            {
                return this.MeasureDatetime.Date;
            }
            set
            {
                // base.MeasureDate is set first, then MeasureTime is read from the old
                // MeasureDatetime before it is replaced, so the time of day carries over: 08:30:15
                // stays 08:30:15 on the new date.
                base.MeasureDate = value;
                this.MeasureDatetime = base.MeasureDate.Add(this.MeasureTime);
                this.OnPropertyChanged("MeasureDate");
            }
        }

        public bool DeleteVisible
        {
            get
            {
                if (string.IsNullOrEmpty(this.ExamineRowId))
                    return false;
                return true;
            }
        }
    }
}
