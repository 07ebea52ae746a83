namespace DralaTix
{
    /// <summary>
    /// 計算年齡結果
    /// </summary>
    public class CalculateAgeResult
    {
        /// <summary>
        /// 年齡
        /// </summary>
        private int _Age;

        /// <summary>
        /// 月份
        /// </summary>
        private int _Month;

        /// <summary>
        /// 年齡計算模式
        /// </summary>
        private AgeCalculateMode _CalculateMode;

        /// <summary>
        /// 初始化 CalculateAgeResult 類別的新執行個體。
        /// </summary>
        /// <param name="ByAge">年齡。</param>
        /// <param name="ByMonth">月份。</param>
        /// <param name="ByCalculateMode">年齡計算模式。</param>
        public CalculateAgeResult(int ByAge, int ByMonth, AgeCalculateMode ByCalculateMode)
        {
            // Values are stored as given with no range check; the result cannot be changed after
            // construction.
            this._Age = ByAge;
            this._Month = ByMonth;
            this._CalculateMode = ByCalculateMode;
        }

        /// <summary>
        /// 年齡
        /// </summary>
        public int Age
        {
            get
            {
                return this._Age;
            }
        }

        /// <summary>
        /// 月份
        /// </summary>
        public int Month
        {
            get
            {
                return this._Month;
            }
        }

        /// <summary>
        /// 年齡計算模式
        /// </summary>
        public AgeCalculateMode CalculateMode
        {
            get
            {
                return this._CalculateMode;
            }
        }
    }
}
