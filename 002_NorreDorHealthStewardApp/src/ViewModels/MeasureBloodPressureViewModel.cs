/*
 * Exposes the systolic, diastolic and pulse strings of a blood pressure reading as decimals and
 * splits MeasureDatetime into a date and a time of day, so pickers can edit each part; each setter
 * stores the value back as a string and raises its own property name.
 */
using NorreDor.HealthSteward.ViewModels;
using System;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class MeasureBloodPressureViewModel : MeasureBloodPressureResponseViewModel
    {
        public decimal SystolicBloodPressureValue
        {
            get
            {
                // Each of the three value getters returns 0 for an empty string and lets
                // Convert.ToDecimal throw on non-numeric text.
                if (string.IsNullOrEmpty(this.SystolicBloodPressure))
                    return 0M;
                return Convert.ToDecimal(this.SystolicBloodPressure);
            }
            set
            {
                this.SystolicBloodPressure = value.ToString();
                this.OnPropertyChanged("SystolicBloodPressureValue");
            }
        }

        public decimal DiastolicBloodPressureValue
        {
            get
            {
                if (string.IsNullOrEmpty(this.DiastolicBloodPressure))
                    return 0M;
                return Convert.ToDecimal(this.DiastolicBloodPressure);
            }
            set
            {
                this.DiastolicBloodPressure = value.ToString();
                this.OnPropertyChanged("DiastolicBloodPressureValue");
            }
        }

        public decimal PulseValue
        {
            get
            {
                if (string.IsNullOrEmpty(this.Pulse))
                    return 0M;
                return Convert.ToDecimal(this.Pulse);
            }
            set
            {
                this.Pulse = value.ToString();
                this.OnPropertyChanged("PulseValue");
            }
        }

        public TimeSpan MeasureTime
        {
            get
            {
                return new TimeSpan(this.MeasureDatetime.Hour, this.MeasureDatetime.Minute, this.MeasureDatetime.Second);
            }
            set
            {
                // The new time is added to the current date part taken from MeasureDatetime, so
                // setting 14:05:00 replaces only the time of day.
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
                // Assigning base first and then reading MeasureTime from the still unchanged
                // MeasureDatetime keeps the time of day when the date changes.
                base.MeasureDate = value;
                this.MeasureDatetime = base.MeasureDate.Add(this.MeasureTime);
                this.OnPropertyChanged("MeasureDate");
            }
        }

        public bool DeleteVisible
        {
            get
            {
                // Delete is offered only for a reading that already has an ExamineRowId.
                if (string.IsNullOrEmpty(this.ExamineRowId))
                    return false;
                return true;
            }
        }
    }
}
