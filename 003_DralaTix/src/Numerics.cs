/*
 * Static numeric helpers: percentages, perfect-power tests, fraction checks, permutation counts
 * built on recursive factorials, random digits, base conversion, and inclusive range tests.
 * Permutation passes its work to the two Factorial overloads, which leave the repeated
 * multiplication to the matching FactorialStep. Convert(int, int) turns each remainder into a
 * character through Notation. The only shared state is one Random created in the static
 * constructor, and the private constructor keeps the class from being instantiated.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DralaTix
{
    /// <summary>
    /// 數值處理工具類別
    /// </summary>
    public sealed class Numerics
    {
        #region Style -- Singleton Class
        /// <summary>
        /// 不可從外界進行實體化此類別
        /// </summary>
        private Numerics()
        {
        }

        static Numerics()
        {
            // One generator is created once and shared by both Random overloads, so successive
            // calls draw from a single sequence.
            _Random = new Random();
        }

        private void Initialize()
        {
        }
        #endregion

        private static Random _Random;

        #region Method -- Numerical operation
        /// <summary>
        /// 取得指定數值之指定整數比例的數值
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <param name="ByPercent">指定的比例</param>
        /// <exception cref="System.ArgumentException">比例不可小於 0 或大於 100</exception>
        /// <returns>
        /// 指定數值之指定整數比例的數值
        /// </returns>
        public static double Percent(double ByValue, PercentRate ByPercent)
        {
            // The enum is converted to its underlying integer and validated by the int overload,
            // so its values must also lie in 0..100.
            return Percent(ByValue, System.Convert.ToInt32(ByPercent));
        }

        /// <summary>
        /// 取得指定數值之指定整數比例的數值
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <param name="ByPercent">指定的比例</param>
        /// <exception cref="System.ArgumentException">比例不可小於 0 或大於 100</exception>
        /// <returns>
        /// 指定數值之指定整數比例的數值
        /// </returns>
        public static double Percent(double ByValue, int ByPercent)
        {
            // The range is inclusive: 0 returns 0 and 100 returns ByValue unchanged.
            if (ByPercent < 0 || ByPercent > 100)
            {
                string ErrorMessage = "比例必須介於 0 ~ 100";
                ArgumentException ex = new ArgumentException(ErrorMessage, "ByPercent");
                throw ex;
            }

            // The percentage becomes a fraction before multiplying, and the product is rounded to
            // 14 decimal places to drop binary rounding residue. Example: Percent(80, 25) is 80 *
            // 0.25 = 20.
            return Math.Round(ByValue * (ByPercent / 100d), 14);
        }

        /// <summary>
        /// 取得判斷指定的數值是否為指定基本數之完全次方數
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <param name="ByBaseNumber">指定的基本數</param>
        /// <returns>
        /// 判斷指定的數值是否為指定基本數之完全次方數
        /// </returns>
        public static bool IsPerfectPower(int ByValue, int ByBaseNumber)
        {
            // 1 counts as a power of any base (base^0), and a value equal to the base counts as
            // base^1. Both return true before the loop. Example: IsPerfectPower(7, 7) is true.
            if (ByValue == 1)
            {
                return true;
            }
            //指定的數值與指定的基本數相同退出
            if (ByValue == ByBaseNumber)
            {
                return true;
            }

            double PowerResult = 0;
            double PowerResultMax = System.Convert.ToDouble(int.MaxValue);
            double PowerResultMin = System.Convert.ToDouble(int.MinValue);

            // Tries exponents 2 through 32 and stops only when a power leaves the int range.
            // Example: IsPerfectPower(81, 3) reaches 81 at exponent 4 and returns true.
            // IsPerfectPower(80, 3) keeps going until 3^20 exceeds int.MaxValue, then returns
            // false. Negative bases alternate in sign, so IsPerfectPower(-8, -2) is true. For
            // bases 0, 1 and -1 the powers never leave the range, so all 31 exponents are tried.
            for (int I = 2; I <= 32; I++)
            {
                //公式::演算法::開始
                PowerResult = Math.Round(Math.Pow(System.Convert.ToDouble(ByBaseNumber), System.Convert.ToDouble(I)), 0);
                //公式::演算法::開始

                //若大於數值的最大值或小於數值的最小值，則離開此一迴圈
                if (PowerResult > PowerResultMax || PowerResult < PowerResultMin)
                {
                    return false;
                }

                //若計算出來的次方值等於指定之數值則回傳 true
                if (ByValue == System.Convert.ToInt32(PowerResult))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 取得判斷指定的數值是否為指定基本數之完全次方數
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <param name="ByBaseNumber">指定的基本數</param>
        /// <returns>
        /// 判斷指定的數值是否為指定基本數之完全次方數
        /// </returns>
        public static bool IsPerfectPower(long ByValue, long ByBaseNumber)
        {
            if (ByValue == 1)
            {
                return true;
            }
            //指定的數值與指定的基本數相同退出
            if (ByValue == ByBaseNumber)
            {
                return true;
            }

            double PowerResult = 0;
            double PowerResultMax = System.Convert.ToDouble(long.MaxValue);
            double PowerResultMin = System.Convert.ToDouble(long.MinValue);

            // The 64-bit counterpart tries exponents 2 through 64 against the long range.
            for (int I = 2; I <= 64; I++)
            {
                //公式::演算法::開始
                PowerResult = Math.Round(Math.Pow(System.Convert.ToDouble(ByBaseNumber), System.Convert.ToDouble(I)), 0);
                //公式::演算法::開始

                //若大於數值的最大值或小於數值的最小值，則離開此一迴圈
                if (PowerResult >= PowerResultMax || PowerResult < PowerResultMin)
                {
                    return false;
                }

                //若計算出來的次方值等於指定之數值則回傳 true
                if (ByValue == System.Convert.ToInt64(PowerResult))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 取得判斷指定的數值否含有小數的布林值
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <returns>
        /// 判斷指定的數值否含有小數的布林值
        ///</returns>
        public static bool HasDecimal(float ByValue)
        {
            // The % 1 remainder keeps the fractional part with the value's sign, so -2.5 gives
            // -0.5 and counts as having a fraction. NaN and the infinities give NaN, which is not
            // equal to 0, so they also return true.
            float Factor = ByValue % 1;

            if (Factor != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 取得判斷指定的數值否含有小數的布林值
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <returns>
        /// 判斷指定的數值否含有小數的布林值
        ///</returns>
        public static bool HasDecimal(double ByValue)
        {
            // Same test for double: 4.0 % 1 is 0 and returns false, while 4.25 % 1 is 0.25 and
            // returns true.
            double Factor = ByValue % 1;

            if (Factor != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 取得判斷指定的數值否含有小數的布林值
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <returns>
        /// 判斷指定的數值否含有小數的布林值
        ///</returns>
        public static bool HasDecimal(decimal ByValue)
        {
            // Decimal remainder is exact, so 0.1m reports a fraction, while 3.00m gives 0.00m,
            // which equals zero and returns false.
            decimal Factor = ByValue % decimal.One;

            if (Factor != decimal.Zero)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 取得指定數量及長度之排列組合個數
        /// </summary>
        /// <param name="ByCount">指定的數量</param>
        /// <param name="ByLength">指定的長度</param>
        /// <exception cref="System.ArgumentException">計算長度大於計算數量</exception> 
        /// <returns>
        /// 指定數量及長度之排列組合個數
        /// </returns>
        /// <remarks>
        /// 若計算數量 5，則是 1~5 遞增至計算長度。
        /// </remarks>
        public static long Permutation(int ByCount, int ByLength)
        {
            // Counts arrangements without repetition.
            return Permutation(ByCount, ByLength, false);
        }

        /// <summary>
        /// 取得指定數量及長度之排列組合個數
        /// </summary>
        /// <param name="ByCount">指定的數量</param>
        /// <param name="ByLength">指定的長度</param>
        /// <param name="IsRepeat">指出是否重複取之布林值</param>
        /// <exception cref="System.ArgumentException">計算長度大於計算數量</exception>
        /// <returns>
        /// 指定數量及長度之排列組合個數
        /// </returns>
        /// <remarks>
        /// 若計算數量 5，則是 1~5 遞增至計算長度。
        /// </remarks>
        public static long Permutation(int ByCount, int ByLength, bool IsRepeat)
        {
            //允許重複取時，回傳指數
            if (IsRepeat)
            {
                // With repetition, each of the ByLength positions can take any of ByCount values,
                // so the count is ByCount^ByLength. Example: (3, 2, true) gives 9. The zero and
                // length checks below are not applied on this path, so (5, 0, true) gives 1 and a
                // length above the count is accepted.
                return System.Convert.ToInt64(Math.Pow(ByCount, ByLength));
            }

            // Without repetition, a zero count or zero length gives 0. This check runs before the
            // length is compared with the count.
            if (ByLength == 0 || ByCount == 0)
            {
                return 0;
            }
            else
            {
                //相等時，回傳階乘數
                if (ByLength == ByCount)
                {
                    return Factorial(ByLength);
                }

                //不相同時，回傳階乘數的乘積數
                if (ByLength > ByCount)
                {
                    string ErrorMessage = "計算長度不可大於計算數量";
                    ArgumentException ex = new ArgumentException(ErrorMessage, "ByLength");
                    throw ex;
                }
                // Multiplies the ByLength largest numbers up to ByCount, i.e. n!/(n-k)!. Example:
                // Permutation(5, 2) calls Factorial(4, 5), which returns 5 * 4 = 20.
                return Factorial(ByCount - ByLength + 1, ByCount);
            }
        }

        /// <summary>
        /// 取得指定起始值及終止值之階乘積數
        /// </summary>
        /// <param name="ByStart">指定的起始值</param>
        /// <param name="ByEnd">指定的終止值</param>
        /// <exception cref="System.ArgumentException">起始階乘數不可大於終止階乘數</exception>
        /// <returns>
        /// 指定起始值及終止值之階乘積數
        /// </returns>
        public static long Factorial(int ByStart, int ByEnd)
        {
            // Multiplies every integer from ByStart to ByEnd inclusive. A zero bound returns 0
            // instead of a product.
            if (ByStart == 0 || ByEnd == 0)
            {
                return 0;
            }

            //若起始及終止階乘數相同，則回傳其中之一的值
            if (ByStart == ByEnd)
            {
                // Example: Factorial(3, 5) multiplies 5 by FactorialStep(3, 4), which is 4 * 3,
                // giving 60.
                return ByStart;
            }

            //若起始階乘數大於終止階乘數，則引發錯誤
            if (ByStart > ByEnd)
            {
                string ErrorMessage = "起始階乘數不可大於終止階乘數";
                ArgumentException ex = new ArgumentException(ErrorMessage, "ByStart");
                throw ex;
            }

            //不相同時，回傳階乘數的乘積數
            return ByEnd * FactorialStep(ByStart, ByEnd - 1);
        }

        /// <summary>
        /// 取得指定階乘值之階乘積數
        /// </summary>
        /// <param name="ByStep">指定的階乘值</param>
        /// <returns>
        /// 指定階乘值之階乘積數
        /// </returns>
        public static long Factorial(int ByStep)
        {
            // 0! is 1, and 1 and -1 return themselves. Other values are multiplied down through
            // FactorialStep, e.g. Factorial(5) = 5 * 4 * 3 * 2 = 120. A long holds factorials only
            // up to 20!.
            if (ByStep == 0)
            {
                return 1;
            }

            if (ByStep == 1 || ByStep == -1)
            {
                return ByStep;
            }

            //非0/1/-1時，回傳階乘數的乘積數
            return ByStep * FactorialStep(ByStep - 1);
        }

        /// <summary>
        /// 階乘逐步計算方法
        /// </summary>
        /// <param name="ByStep">指定的階乘值</param>
        /// <returns>
        /// 指定階乘值之階乘積數
        /// </returns>
        /// <remarks>
        /// 此方法為遞回方法
        /// </remarks>
        private static long FactorialStep(int ByStep)
        {
            // Recursion stops when the step reaches 2 or 1, so the chain for Factorial(5) ends at
            // 2 without a final multiply by 1. The recursion depth grows with ByStep.
            if (ByStep == 2 || ByStep == 1)
            {
                return ByStep;
            }

            return ByStep * FactorialStep(ByStep - 1);
        }

        /// <summary>
        /// 階乘逐步計算方法
        /// </summary>
        /// <param name="ByStart">指定的起始值</param>
        /// <param name="ByEnd">指定的終止值</param>
        /// <returns>
        /// 指定起始值及終止值之階乘積數
        /// </returns>
        /// <remarks>
        /// 此方法為遞回方法
        /// </remarks>
        private static long FactorialStep(int ByStart, int ByEnd)
        {
            // Counts ByEnd down to ByStart and multiplies on the way back. Factorial(int, int)
            // calls this only with ByEnd - 1 at least ByStart, so the countdown reaches ByStart.
            if (ByEnd == ByStart)
            {
                return ByStart;
            }

            return ByEnd * FactorialStep(ByStart, ByEnd - 1);
        }

        /// <summary>
        /// 取得二進位、十進位、十六進位的亂數
        /// </summary>
        /// <param name="ByNumberSystem">進制</param>
        /// <returns>亂數</returns>
        public static int Random(NumberSystem ByNumberSystem)
        {
            // The upper bound of Next is exclusive, so a base of 16 yields 0 through 15, one digit
            // of that base. The enum's underlying integer is used as the base.
            return _Random.Next(0, System.Convert.ToInt32(ByNumberSystem));
        }

        /// <summary>
        /// 取得二進位、十進位、十六進位的亂數
        /// </summary>
        /// <param name="ByNumberSystem">進制</param>
        /// <returns>亂數</returns>
        public static int Random(int ByNumberSystem)
        {
            // Next throws ArgumentOutOfRangeException for a negative upper bound and returns 0
            // when the bound is 0.
            return _Random.Next(0, ByNumberSystem);
        }

        /// <summary>
        /// 進制轉換
        /// </summary>
        /// <param name="ByValue">數值</param>
        /// <param name="ByNumberSystem">進制</param>
        /// <returns>轉換後的數值</returns>
        public static string Convert(int ByValue, NumberSystem ByNumberSystem)
        {
            int NumberSystem = System.Convert.ToInt32(ByNumberSystem);
            return Convert(ByValue, NumberSystem);
        }

        /// <summary>
        /// 進制轉換
        /// </summary>
        /// <param name="ByValue">數值</param>
        /// <param name="ByNumberSystem">進制</param>
        /// <returns>轉換後的數值</returns>
        public static string Convert(int ByValue, int ByNumberSystem)
        {
            // Repeated division collects the digits least significant first. The loop ends once
            // the remaining value is below the base, after storing that value as the most
            // significant digit. Example: Convert(10, 2) stores 0, 1, 0, 1.
            int Base = ByNumberSystem;
            int TargetValue = ByValue;
            int Quotient = 0, Remainder = 0;
            List<int> NotationsList = new List<int>();

            while (true)
            {
                Remainder = TargetValue % Base;
                NotationsList.Add(Remainder);

                if (TargetValue >= Base)
                {
                    Quotient = TargetValue / Base;
                    TargetValue = Quotient;
                }
                else
                {
                    break;
                }
            }

            StringBuilder Result = new StringBuilder();
            int NotationsListCount = NotationsList.Count - 1;
            // Reads the list backwards to put the most significant digit first, and passes each
            // digit through Notation. So Convert(10, 2) gives "1010", and Convert(255, 16) stores
            // 15, 15 and gives "FF".
            for (int I = NotationsListCount; I >= 0; I += -1)
                Result.Append(Notation(NotationsList[I]));

            return Result.ToString();
        }

        /// <summary>
        /// 指數轉換
        /// </summary>
        /// <param name="ByValue">數值</param>
        /// <returns>轉換後的數值</returns>
        public static string Notation(int ByValue)
        {
            // The sign is dropped before mapping. 0–9 give their digit, 10–18 give 'A'–'I', and
            // 19–34 give 'K'–'Z' (19 becomes 'A' + 10 = 'K'). Anything larger comes back as its
            // decimal text, e.g. 40 gives "40".
            int TargetValue = Math.Abs(ByValue);

            switch (TargetValue)
            {
                case var @case when 0 <= TargetValue && TargetValue <= 9:
                    {
                        return TargetValue.ToString();
                    }
                case var case1 when 10 <= TargetValue && TargetValue <= 18:
                    {
                        return ((char)('A' + TargetValue - 10)).ToString();
                    }

                case var case2 when 19 <= TargetValue && TargetValue <= 34:
                    {
                        return ((char)('A' + TargetValue - 9)).ToString();
                    }

                default:
                    {
                        return TargetValue.ToString();
                    }
            }
        }

        /// <summary>
        /// 取得判斷指定的整數值是否介於兩數(由小至大)的範圍內的布林值
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <returns>
        /// 判斷指定的整數值是否介於兩數(由小至大)的範圍內的布林值
        ///</returns>
        public static bool Between(int ByValue, int ByRange1, int ByRange2)
        {
            int Min, Max;

            // The bounds may come in either order: they are sorted first and both ends are
            // inclusive. Between(5, 10, 1) and Between(10, 1, 10) are both true.
            if (ByRange1 > ByRange2)
            {
                Min = ByRange2;
                Max = ByRange1;
            }
            else
            {
                Min = ByRange1;
                Max = ByRange2;
            }

            if (ByValue >= Min && ByValue <= Max)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 取得判斷指定的實數值是否介於兩數(由小至大)的範圍內的布林值
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <returns>
        /// 判斷指定的實數值是否介於兩數(由小至大)的範圍內的布林值
        ///</returns>
        public static bool Between(decimal ByValue, decimal ByRange1, decimal ByRange2)
        {
            decimal Min, Max;

            // Same ordering and inclusive ends for decimal: Between(2.5m, 3m, 2m) is true.
            if (ByRange1 > ByRange2)
            {
                Min = ByRange2;
                Max = ByRange1;
            }
            else
            {
                Min = ByRange1;
                Max = ByRange2;
            }

            if (ByValue >= Min && ByValue <= Max)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 取得判斷指定的實數值是否介於兩數(由小至大)的範圍內的布林值
        /// </summary>
        /// <param name="ByValue">指定的數值</param>
        /// <returns>
        /// 判斷指定的實數值是否介於兩數(由小至大)的範圍內的布林值
        ///</returns>
        public static bool Between(double ByValue, double ByRange1, double ByRange2)
        {
            double Min, Max;

            // Same rule for double. A NaN value or a NaN bound fails every comparison, so the
            // result is false.
            if (ByRange1 > ByRange2)
            {
                Min = ByRange2;
                Max = ByRange1;
            }
            else
            {
                Min = ByRange1;
                Max = ByRange2;
            }

            if (ByValue >= Min && ByValue <= Max)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
