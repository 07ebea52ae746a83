/*
 * Holds one selected record for each of four categories: blood glucose, glucose before a meal,
 * glucose after a meal and blood pressure. The records arrive already built through the internal
 * constructor and are returned unchanged by read-only properties. Those properties are typed as
 * ForaStorageDataRecord, so callers cast to a model record or interface to reach measurement
 * values.
 */
namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 最新的資料
    /// </summary>
    public class ForaLatestStorageData
    {
        /// <summary>
        /// 血糖(餐前)
        /// </summary>
        private ForaStorageDataRecord _BloodGlucoseBeforeMeal;
        /// <summary>
        /// 血糖(餐後)
        /// </summary>
        private ForaStorageDataRecord _BloodGlucoseAfterMeal;
        /// <summary>
        /// 血糖
        /// </summary>
        private ForaStorageDataRecord _BloodGlucose;
        /// <summary>
        /// 血壓
        /// </summary>
        private ForaStorageDataRecord _BloodPressure;

        /// <summary>
        /// Arguments are stored without null checks. Null is accepted here, but ToString
        /// dereferences two of the four.
        /// </summary>
        internal ForaLatestStorageData(ForaStorageDataRecord ByBloodGlucose, ForaStorageDataRecord ByBloodGlucoseBeforeMeal, ForaStorageDataRecord ByBloodGlucoseAfterMeal, ForaStorageDataRecord ByBloodPressure)
        {
            _BloodGlucose = ByBloodGlucose;
            _BloodGlucoseBeforeMeal = ByBloodGlucoseBeforeMeal;
            _BloodGlucoseAfterMeal = ByBloodGlucoseAfterMeal;
            _BloodPressure = ByBloodPressure;
            Initialize();
        }
        private void Initialize()
        {

        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the general glucose record and the pressure record are printed. A null in
            // either throws NullReferenceException here.
            string _Result = "BloodGlucose:" + _BloodGlucose.ToString() + "\r" + "\n" + " BloodPressure:" + _BloodPressure.ToString();
            return _Result;
        }

        /// <summary>
        /// 血糖
        /// </summary>
        /// <returns></returns>
        public ForaStorageDataRecord BloodGlucose
        {
            get
            {
                return _BloodGlucose;
            }
        }
        /// <summary>
        /// 血糖(餐前)
        /// </summary>
        /// <returns></returns>
        public ForaStorageDataRecord BloodGlucoseBeforeMeal
        {
            get
            {
                return _BloodGlucoseBeforeMeal;
            }
        }

        /// <summary>
        /// 血糖(餐後)
        /// </summary>
        /// <returns></returns>
        public ForaStorageDataRecord BloodGlucoseAfterMeal
        {
            get
            {
                return _BloodGlucoseAfterMeal;
            }
        }

        /// <summary>
        /// 血壓
        /// </summary>
        /// <returns></returns>
        public ForaStorageDataRecord BloodPressure
        {
            get
            {
                return _BloodPressure;
            }
        }

    }
}
