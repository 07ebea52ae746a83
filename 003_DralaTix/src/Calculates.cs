/*
 * Works out a person's age from a birth date and a reference date in three reckonings (real age
 * and two nominal ages that also count lunar New Year), and computes body mass index. The
 * convenience overloads fill in the reference date from Environments.DateTime and default the mode
 * to RealAge. They then call one of two four-argument methods that repeat the same arithmetic: one
 * formats the age as a string, the other wraps it in a CalculateAgeResult. The int-returning
 * CalculateAge overloads parse the string form produced with AgeExpressStyle.None. No state is
 * shared between calls, and each computation builds its own TaiwanLunisolarCalendar.
 */
using System;
using System.Globalization;

namespace DralaTix
{
    /// <summary>
    /// 計算控制器。
    /// </summary>
    public static class Calculates
    {

        /// <summary>
        /// 計算年齡。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <returns>返回數字。</returns>
        public static int CalculateAge(DateTime ByBirthDate)
        {

            // The reference date is read when the call is made, so two calls at different times
            // can return different ages for the same birth date.
            DateTime ValidDate = Environments.DateTime;

            // AgeExpressStyle.None leaves only the digits, which Convert.ToInt32 can parse,
            // including a negative value such as "-1" when the reference date is before the birth
            // date.
            string Age = CalculateAgeExpression(ByBirthDate, ValidDate, AgeCalculateMode.RealAge, AgeExpressStyle.None);

            return Convert.ToInt32(Age);
        }

        /// <summary>
        /// 計算年齡，並指定輸出格式。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByCalculateMode">指定計算模式。</param>
        /// <returns>返回數字。</returns>
        public static int CalculateAge(DateTime ByBirthDate, AgeCalculateMode ByCalculateMode)
        {
            DateTime ValidDate = Environments.DateTime;

            // Any mode is passed through, so a nominal mode returns the nominal count as an int.
            string Age = CalculateAgeExpression(ByBirthDate, ValidDate, ByCalculateMode, AgeExpressStyle.None);

            return Convert.ToInt32(Age);

        }

        /// <summary>
        /// 使用指定的參考計算值進行比較。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByValidDate">傳入有效期限。</param>
        /// <returns>返回數字。</returns>
        public static int CalculateAge(DateTime ByBirthDate, DateTime ByValidDate)
        {

            // An explicit reference date makes the result independent of the current time.
            string Age = CalculateAgeExpression(ByBirthDate, ByValidDate, AgeCalculateMode.RealAge, AgeExpressStyle.None);

            return Convert.ToInt32(Age);

        }


        /// <summary>
        /// 使用指定的參考計算值進行比較，並指定輸出格式。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByValidDate">傳入有效期限。</param>
        /// <param name="ByCalculateMode">指定計算模式。</param>
        /// <returns>返回數字。</returns>
        public static int CalculateAge(DateTime ByBirthDate, DateTime ByValidDate, AgeCalculateMode ByCalculateMode)
        {

            string Age = CalculateAgeExpression(ByBirthDate, ByValidDate, ByCalculateMode, AgeExpressStyle.None);

            return Convert.ToInt32(Age);

        }


        /// <summary>
        /// 使用指定的參考計算值進行比較。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <returns>返回字串。</returns>
        public static string CalculateAgeExpression(DateTime ByBirthDate)
        {

            DateTime ValidDate = Environments.DateTime;

            // With RealAge and OfAge, a 24-year-old gives "24歲".
            return CalculateAgeExpression(ByBirthDate, ValidDate, AgeCalculateMode.RealAge, AgeExpressStyle.OfAge);
        }

        /// <summary>
        /// 使用指定的參考計算值進行比較。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByValidDate">傳入有效日期。</param>
        /// <returns>返回字串。</returns>
        public static string CalculateAgeExpression(DateTime ByBirthDate, DateTime ByValidDate)
        {

            return CalculateAgeExpression(ByBirthDate, ByValidDate, AgeCalculateMode.RealAge, AgeExpressStyle.OfAge);

        }

        /// <summary>
        /// 使用指定的參考計算值進行比較。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByCalculateMode">指定計算模式。</param>
        /// <param name="ByExpressStyle">指定年齡輸出格式。</param>
        /// <returns>返回字串。</returns>
        public static string CalculateAgeExpression(DateTime ByBirthDate, AgeCalculateMode ByCalculateMode, AgeExpressStyle ByExpressStyle)
        {

            DateTime ValidDate = Environments.DateTime;

            return CalculateAgeExpression(ByBirthDate, ValidDate, ByCalculateMode, ByExpressStyle);

        }

        /// <summary>
        /// 使用指定的參考計算值進行比較。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByValidDate">傳入有效日期。</param>
        /// <param name="ByCalculateMode">指定計算模式。</param>
        /// <param name="ByExpressStyle">指定年齡輸出格式。</param>
        /// <returns>返回字串。</returns>
        public static string CalculateAgeExpression(DateTime ByBirthDate, DateTime ByValidDate, AgeCalculateMode ByCalculateMode, AgeExpressStyle ByExpressStyle)
        {

            

            // The calendar numbers years from 1912 as year 1, so Year - 1911 names the lunisolar
            // year that begins in the valid date's Gregorian year. ToDateTime(…, 1, 1, …) for that
            // year and the next returns the Gregorian dates of those two lunar New Years, which
            // bound the nominal-age steps below. ToDateTime throws ArgumentOutOfRangeException for
            // years outside the calendar's supported range.
            TaiwanLunisolarCalendar TWCalenda = new TaiwanLunisolarCalendar();

            //讀取有效日期月份
            int VaildMonth = TWCalenda.GetMonth(ByValidDate);

            //讀取有效日天數
            int VaildDay = TWCalenda.GetDayOfMonth(ByValidDate);

            //取得有效年一月一日
            DateTime VaildDateOfYearDayMin = TWCalenda.ToDateTime(ByValidDate.Year - 1911, 1, 1, 0, 0, 0, 0);

            //取得次年一月一日
            DateTime VaildDateOfYearDayMax = TWCalenda.ToDateTime(ByValidDate.Year - 1911 + 1, 1, 1, 0, 0, 0, 0);

            //計算相差天數
            TimeSpan ResultTimeSpan;

            // Only the valid date is truncated to its day, while the birth value keeps its time. A
            // birth date later than the valid date, even by hours on the same day, clamps the span
            // to zero.
            if (ByValidDate.Date >= ByBirthDate)
            {
                ResultTimeSpan = ByValidDate.Date.Subtract(ByBirthDate);
            }
            else
            {
                ResultTimeSpan = new TimeSpan(0);
            }

            //計算年差
            int AgeOfCount = 0;

            //判斷年份大小
            if (ByValidDate.Year == ByBirthDate.Year)
            { AgeOfCount = 0; }
            else
            { AgeOfCount = ByValidDate.Year - ByBirthDate.Year; }


            //判斷月份大小
            if (ByValidDate.Month > ByBirthDate.Month)
            {
            }
            else if (ByValidDate.Month == ByBirthDate.Month && ByValidDate.Day >= ByBirthDate.Day)
            {
            }
            else
            {
                // The year difference is reduced by one until the birthday's month and day are
                // reached. For a birth on 15 June, a valid date of 10 June yields 23 from a
                // difference of 24. A valid date before the birth date in the same year yields -1.
                AgeOfCount--;
            }

            //計算生日距生日當天日期
            int MonthOfCount = 0;
            
            switch (ByCalculateMode)
            {
                case AgeCalculateMode.NominalAge:
                    {
                        // The day span is turned into a date counted from 0001-01-01, and that
                        // date's month minus one is taken as whole months. For a 45-day span the
                        // date is 0001-02-15, which gives 1. The month wraps each year: a 400-day
                        // span lands on 0002-02-05 and also gives 1. A zero span gives 0.
                        MonthOfCount = new DateTime(ResultTimeSpan.Ticks).Month - 1;
                    }
                    break;
                case AgeCalculateMode.RealAge:
                    {
                        // Same 45-day span gives 1 here as well.
                        MonthOfCount = new DateTime(ResultTimeSpan.Ticks).Month - 1;
                    }
                    break;
                case AgeCalculateMode.NominalAge2:
                    {
                        // Without the minus one, the same 45-day span gives 2, and a zero span
                        // gives 1.
                        MonthOfCount = new DateTime(ResultTimeSpan.Ticks).Month;
                    }
                    break;
                default:
                    break;
            }

            //建立同歲
            int AgeOfCount2 = AgeOfCount;

            //建立同歲
            int AgeOfCount3 = AgeOfCount;

            // The comparison is strict, so on the lunar New Year day itself both nominal ages
            // still equal the real age. From the next day on they are one higher. For example,
            // with a year difference of 24 and the birthday passed, the real age is 24 and the
            // nominal age is 25.
            if (ByValidDate.Date > VaildDateOfYearDayMin)
            {
                AgeOfCount2 = AgeOfCount + 1;
                AgeOfCount3 = AgeOfCount + 1;
            }

            // This second nominal age adds two when the valid date's month and day are at or
            // past the birth month and day, and the valid date is before next year's lunisolar New
            // Year. Month and day are compared together, so 2024-07-10 against a birth on the 15th of
            // June qualifies.
            if ((ByValidDate.Month > ByBirthDate.Month || (ByValidDate.Month == ByBirthDate.Month && ByValidDate.Day >= ByBirthDate.Day)) && ByValidDate.Date < VaildDateOfYearDayMax)

                AgeOfCount3 = AgeOfCount + 2;

            //建立傳回值字串
            string ReturnValue = string.Empty;

            // The mode picks which of the three counts becomes the text.
            switch (ByCalculateMode)
            {
                case AgeCalculateMode.RealAge:
                    ReturnValue = AgeOfCount.ToString();
                    break;
                case AgeCalculateMode.NominalAge:
                    ReturnValue = AgeOfCount2.ToString();
                    break;

                case AgeCalculateMode.NominalAge2:
                    ReturnValue = AgeOfCount3.ToString();
                    break;
                // An unlisted mode leaves the string empty. Through the int overloads,
                // Convert.ToInt32 then throws FormatException.
                default:
                    break;

            }

            //判斷輸出格式
            switch (ByExpressStyle)
            {
                case AgeExpressStyle.None:
                    break;
                case AgeExpressStyle.OfAge:
                    // The suffix is appended directly, with no space.
                    ReturnValue = ReturnValue + "歲";
                    break;
                case AgeExpressStyle.OfAgeAndMonth:
                    // The month figure follows the mode's reckoning above, so the second nominal age
                    // can show a month one higher than the real age would for the same dates.
                    ReturnValue = ReturnValue + "歲" + Convert.ToString(MonthOfCount) + "個月";
                    break;
                default:
                    break;
            }

            return ReturnValue;
        }

        /// <summary>
        /// 計算年齡結果。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <returns>返回年齡結果類別。</returns>
        public static CalculateAgeResult CalculateAgeResult(DateTime ByBirthDate)
        {

            DateTime ValidDate = Environments.DateTime;

            // The reference date comes from Environments.DateTime, and the mode defaults to
            // RealAge.
            CalculateAgeResult ResultAge = CalculateAgeResult(ByBirthDate, ValidDate, AgeCalculateMode.RealAge);

            return ResultAge;
        }

        /// <summary>
        /// 計算年齡結果，並指定輸出模式。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByCalculateMode">指定計算模式。</param>
        /// <returns>返回年齡結果類別。</returns>
        public static CalculateAgeResult CalculateAgeResult(DateTime ByBirthDate, AgeCalculateMode ByCalculateMode)
        {

            DateTime ValidDate = Environments.DateTime;

            // Only the mode is chosen by the caller. The reference date is still the current
            // Environments.DateTime.
            CalculateAgeResult ResultAge = CalculateAgeResult(ByBirthDate, ValidDate, ByCalculateMode);

            return ResultAge;

        }

        /// <summary>
        /// 計算年齡結果，並指定有效日期。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByValidDate">傳入有效期限。</param>
        /// <returns>傳回年齡計算結果類別</returns>
        public static CalculateAgeResult CalculateAgeResult(DateTime ByBirthDate, DateTime ByValidDate)
        {
            // Equivalent to passing RealAge explicitly to the four-argument overload.
            CalculateAgeResult ResultAge =
            CalculateAgeResult(ByBirthDate, ByValidDate, AgeCalculateMode.RealAge);

            return ResultAge;
        }

        /// <summary>
        /// 計算年齡結果，並指定有效日期、計算模式。
        /// </summary>
        /// <param name="ByBirthDate">傳入出生日期。</param>
        /// <param name="ByValidDate">傳入有效期限。</param>
        /// <param name="ByCalculateMode">指定計算模式。</param>
        /// <returns>返回年齡計算結果類別。</returns>
        public static CalculateAgeResult CalculateAgeResult(DateTime ByBirthDate, DateTime ByValidDate, AgeCalculateMode ByCalculateMode)
        {

            // The same steps as the four-argument CalculateAgeExpression are repeated here. The
            // two methods must be changed together to keep their ages in agreement.
            TaiwanLunisolarCalendar TWCalenda = new TaiwanLunisolarCalendar();

            //讀取有效日期月份
            int VaildMonth = TWCalenda.GetMonth(ByValidDate);

            //讀取有效日天數
            int VaildDay = TWCalenda.GetDayOfMonth(ByValidDate);

            //取得有效年一月一日
            DateTime VaildDateOfYearDayMin = TWCalenda.ToDateTime(ByValidDate.Year - 1911, 1, 1, 0, 0, 0, 0);

            //取得次年一月一日
            DateTime VaildDateOfYearDayMax = TWCalenda.ToDateTime(ByValidDate.Year - 1911 + 1, 1, 1, 0, 0, 0, 0);

            //計算相差天數
            TimeSpan ResultTimeSpan;

            // As in the string version, a birth date after the valid date gives a zero span.
            if (ByValidDate.Date >= ByBirthDate)
            {
                ResultTimeSpan = ByValidDate.Date.Subtract(ByBirthDate);
            }
            else
            {
                ResultTimeSpan = new TimeSpan(0);
            }

            //計算年差
            int AgeOfCount = 0;

            //判斷年份大小
            if (ByValidDate.Year == ByBirthDate.Year)
            { AgeOfCount = 0; }
            else
            { AgeOfCount = ByValidDate.Year - ByBirthDate.Year; }


            //判斷月份大小
            if (ByValidDate.Month > ByBirthDate.Month)
            {
            }
            else if (ByValidDate.Month == ByBirthDate.Month && ByValidDate.Day >= ByBirthDate.Day)
            {
            }
            else
            {
                // Same birthday-not-yet-reached rule as the string version. It can also produce a
                // negative age.
                AgeOfCount--;
            }

            //計算生日距生日當天日期
            int MonthOfCount = 0;

            // The month count is computed for every mode, but only the RealAge result below keeps
            // it.
            switch (ByCalculateMode)
            {
                case AgeCalculateMode.NominalAge:
                    {
                        MonthOfCount = new DateTime(ResultTimeSpan.Ticks).Month - 1;
                    }
                    break;
                case AgeCalculateMode.RealAge:
                    {
                        MonthOfCount = new DateTime(ResultTimeSpan.Ticks).Month - 1;
                    }
                    break;
                case AgeCalculateMode.NominalAge2:
                    {
                        MonthOfCount = new DateTime(ResultTimeSpan.Ticks).Month;
                    }
                    break;
                default:
                    break;
            }

            //建立同歲
            int AgeOfCount2 = AgeOfCount;

            //建立同歲
            int AgeOfCount3 = AgeOfCount;

            // Strictly after the lunar New Year, both nominal counts rise by one.
            if (ByValidDate.Date > VaildDateOfYearDayMin)
            {
                AgeOfCount2 = AgeOfCount + 1;
                AgeOfCount3 = AgeOfCount + 1;
            }

            // Reaching the birthday's month and day before next year's lunar New Year raises the
            // second nominal count to the real age plus two.
            if ((ByValidDate.Month > ByBirthDate.Month || (ByValidDate.Month == ByBirthDate.Month && ByValidDate.Day >= ByBirthDate.Day)) && ByValidDate.Date < VaildDateOfYearDayMax)

                AgeOfCount3 = AgeOfCount + 2;

            //建立傳回值
            CalculateAgeResult ReturnValue = null;

            // An unlisted mode leaves ReturnValue null, so callers get null rather than an
            // exception.
            switch (ByCalculateMode)
            {
                case AgeCalculateMode.RealAge:
                    ReturnValue = new CalculateAgeResult(AgeOfCount, MonthOfCount, ByCalculateMode);
                    break;
                case AgeCalculateMode.NominalAge:
                    // Nominal results always carry 0 months, so the month figure computed for
                    // NominalAge2 is dropped here.
                    ReturnValue = new CalculateAgeResult(AgeOfCount2, 0, ByCalculateMode);
                    break;

                case AgeCalculateMode.NominalAge2:
                    ReturnValue = new CalculateAgeResult(AgeOfCount3, 0, ByCalculateMode);
                    break;
                default:
                    break;

            }

            return ReturnValue;
        }

        /// <summary>
        /// Takes height in centimetres and weight in kilograms, and returns kilograms per square
        /// metre.
        /// </summary>
        public static double? CalculateBmi(double ByHeight, double ByWeight)
        {
            // Only an exact zero height is caught, which avoids dividing by zero. Any other value,
            // including a negative one, is computed.
            if (ByHeight == 0)
            {
                return null;
            }
            else
            {
                // Centimetres become metres. For example, 170 cm and 65 kg give 65 / (1.7 × 1.7) =
                // 65 / 2.89 ≈ 22.49.
                var Height = ByHeight / 100;
                var Result = ByWeight / (Height * Height);

                return Result;
            }
        }
    }
}
