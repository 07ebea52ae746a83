/*
 * Derives a BMI from a measurement's height and weight strings and exposes them as doubles, with
 * MeasureDatetime split into a date and a time of day for editing; each setter writes the string
 * back and raises its own property name.
 */
using NorreDor.HealthSteward.ViewModels;
using System;
using DralaTix;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class MeasureBmiViewModel : MeasureBmiResponseViewModel
    {
        public double? BmiValue
        {
            get
            {
                // Null when either field is empty or fails to parse as a double; otherwise the
                // value from Calculates.CalculateBmi rounded to two decimals, so 22.8571 becomes
                // 22.86.
                if (!string.IsNullOrEmpty(this.Height) && !string.IsNullOrEmpty(this.Weight))
                {
                    double height, weight;
                    if (double.TryParse(this.Height, out height) && double.TryParse(this.Weight, out weight))
                    {
                        double? value = Calculates.CalculateBmi(height, weight);
                        return Math.Round(value.Value, 2);
                    }
                    return null;
                }
                return null;
            }
        }

        public double HeightValue
        {
            get
            {
                if (string.IsNullOrEmpty(this.Height))
                    return 0;
                return Convert.ToDouble(this.Height);
            }
            set
            {
                this.Height = value.ToString();
                this.OnPropertyChanged("HeightValue");
            }
        }

        public double WeightValue
        {
            get
            {
                if (string.IsNullOrEmpty(this.Weight))
                    return 0;
                return Convert.ToDouble(this.Weight);
            }
            set
            {
                this.Weight = value.ToString();
                this.OnPropertyChanged("WeightValue");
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
                base.MeasureDate = value;
                // MeasureTime is read before MeasureDatetime is reassigned, so the earlier time of
                // day is kept on the new date.
                this.MeasureDatetime = base.MeasureDate.Add(this.MeasureTime);
                this.OnPropertyChanged("MeasureDate");
            }
        }

        public bool DeleteVisible
        {
            get
            {
                // Delete is shown only once the record has an ExamineRowId.
                if (string.IsNullOrEmpty(this.ExamineRowId))
                    return false;
                return true;
            }
        }
    }
}
