/*
 * Keeps a running date and time that follows a reference value, either by shifting the current
 * clock by the difference captured when the reference was set, or by adding a Stopwatch's elapsed
 * time to the reference. The DateTime setter is where the reference, the Now-minus-reference
 * difference and its sign are recorded and the Stopwatch is restarted; the Date setter and the
 * second constructor route through it. Every getter recomputes at call time, returns null while
 * the difference is null, and Date and Time are cut from DateTime according to Precision.
 */
using System;
using System.Diagnostics;

namespace DralaTix.DateSystem
{
    /// <summary>
    /// 推測日期時間類別
    /// </summary>
    public class SurmiseDateTime
    {
        #region 成員
        /// <summary>
        /// 標準日期時間
        /// </summary>
        DateTime? _StandardDateTime;
        /// <summary>
        /// 時間差(Now - <see cref="_StandardDateTime"/>)
        /// </summary>
        TimeSpan? _TimeSpan;
        /// <summary>
        /// 精度
        /// </summary>
        SurmiseDateTimePrecision _Precision;
        /// <summary>
        /// 管理 <see cref="_StandardDateTime"/> 的原件
        /// </summary>
        System.Diagnostics.Stopwatch _Stopwatch;
        /// <summary>
        /// 推測日期時間模式
        /// </summary>
        SurmiseDateTimeMode _SurmiseDateTimeMode;
        /// <summary>
        /// 比較後的值
        /// </summary>
        CompareResult _CompareResult;
        #endregion

        #region 建構子
        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="BySurmiseMode"><see cref="SurmiseDateTimeMode"/></param>
        public SurmiseDateTime(SurmiseDateTimeMode BySurmiseMode)
        {
            // The mode is fixed here; SurmiseMode has no setter.
            _SurmiseDateTimeMode = BySurmiseMode;
            // With no reference yet, Initialize takes the current time and starts the Stopwatch,
            // so ElapsedDateTime mode counts from construction; the zero difference makes
            // LocalDateTime mode return the current time whatever CompareResult holds.
            Initialize();
        }
        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="BySurmiseMode"><see cref="SurmiseDateTimeMode"/></param>
        /// <param name="ByStandardDateTime">參考日期時間</param>
        public SurmiseDateTime(SurmiseDateTimeMode BySurmiseMode, DateTime? ByStandardDateTime)
        {
            // A null reference falls back to the current time in Initialize, which also restarts
            // the stopwatch. A given reference is passed to the DateTime setter, which derives
            // the difference and comparison from it.
            _StandardDateTime = ByStandardDateTime;
            // Started here as well because Initialize only starts it on its null path; the
            // DateTime setter restarts it once more for a given reference.
            _Stopwatch = Stopwatch.StartNew();
            _SurmiseDateTimeMode = BySurmiseMode;
            Initialize();
            if (ByStandardDateTime != null)
                DateTime = ByStandardDateTime;
        }
        #endregion

        #region 方法
        void Initialize()
        {
            if (_StandardDateTime == null)
            {
                _StandardDateTime = System.DateTime.Now;
                _Stopwatch = Stopwatch.StartNew();
            }
            _Precision = SurmiseDateTimePrecision.Millisecond;
            // A zero difference rather than null, so the getters return values right after
            // construction; only assigning null to DateTime later makes them return null.
            _TimeSpan = new TimeSpan(0);
        }
        #endregion

        #region 屬性
        /// <summary>
        /// 推測日期時間模式
        /// </summary>
        public SurmiseDateTimeMode SurmiseMode
        {
            get { return _SurmiseDateTimeMode; }
        }
        /// <summary>
        /// 推測日期時間精度
        /// </summary>
        public SurmiseDateTimePrecision Precision
        {
            get { return _Precision; }
            // Affects only later reads; nothing stored is truncated.
            set { _Precision = value; }
        }
        /// <summary>
        /// 取得 <see cref="CompareResult"/>
        /// </summary>
        public CompareResult CompareResult
        {
            get { return _CompareResult; }
            // Changing this alters how FullDateTime and LocalDateTime mode apply the stored
            // difference, without touching the difference; the next non-null DateTime assignment
            // overwrites it.
            set { _CompareResult = value; }
        }
        /// <summary>
        /// 合併 <see cref="Date"/> 和 <see cref="Time"/>，並不具推測性質
        /// </summary>
        public DateTime? FullDateTime
        {
            get
            {
                // Applies the same clock shift as LocalDateTime mode but ignores both the mode and
                // Precision, so the result keeps full resolution.
                if (_TimeSpan != null)
                {
                    DateTime Result = System.DateTime.Now;
                    switch (_CompareResult)
                    {
                        case CompareResult.Equals:
                            return Result;
                        case CompareResult.LessThan:
                            // The reference was ahead of the clock when it was set: a reference of
                            // 10:10 set at 10:05 stores -5 minutes, and a read at 10:07 gives
                            // 10:12.
                            long AbsoluteTicksL = Math.Abs(_TimeSpan.Value.Ticks);
                            Result = Result.AddTicks(AbsoluteTicksL);
                            break;
                        case CompareResult.GreaterThan:
                            // The reference was behind the clock: 10:00 set at 10:05 stores +5
                            // minutes, so a read at 10:07 gives 10:02.
                            long AbsoluteTicksG = Math.Abs(_TimeSpan.Value.Ticks);
                            Result = Result.AddTicks(-AbsoluteTicksG);
                            break;
                        case CompareResult.Unequals:
                            // The DateTime setter never assigns Unequals; here the stored signed
                            // difference is added to the current time as it is.
                            Result = Result.Add(_TimeSpan.Value);
                            break;
                    }
                    return Result;
                }
                return null;
            }
        }
        /// <summary>
        /// 推測日期時間
        /// </summary>
        public DateTime? DateTime
        {
            get
            {
                if (_TimeSpan != null)
                {
                    DateTime Result = System.DateTime.Now;
                    switch (_SurmiseDateTimeMode)
                    {
                        // Both shift branches amount to Now minus the difference captured at
                        // assignment, so the result advances with the system clock.
                        case SurmiseDateTimeMode.LocalDateTime:
                            Result = System.DateTime.Now;
                            switch (_CompareResult)
                            {
                                case CompareResult.Equals:
                                    return Result;
                                case CompareResult.LessThan:
                                    long AbsoluteTicksL = Math.Abs(_TimeSpan.Value.Ticks);
                                    Result = Result.AddTicks(AbsoluteTicksL);
                                    break;
                                case CompareResult.GreaterThan:
                                    long AbsoluteTicksG = Math.Abs(_TimeSpan.Value.Ticks);
                                    Result = Result.AddTicks(-AbsoluteTicksG);
                                    break;
                                case CompareResult.Unequals:
                                    Result = Result.Add(_TimeSpan.Value);
                                    break;
                            }
                            break;
                        // Reference plus the time the Stopwatch has measured since it was last
                        // restarted; CompareResult and the stored difference play no part here.
                        case SurmiseDateTimeMode.ElapsedDateTime:
                            Result = _StandardDateTime.Value;
                            Result = Result.Add(_Stopwatch.Elapsed);
                            break;
                    }
                    // Truncates rather than rounds: 10:02:37.250 becomes 10:02:37 for Second,
                    // 10:02:00 for Minute and midnight of that day for Date.
                    switch (_Precision)
                    {
                        case SurmiseDateTimePrecision.Millisecond:
                            return Result;
                        case SurmiseDateTimePrecision.Second:
                            return new System.DateTime(Result.Year, Result.Month, Result.Day, Result.Hour, Result.Minute, Result.Second, 0);
                        case SurmiseDateTimePrecision.Minute:
                            return new System.DateTime(Result.Year, Result.Month, Result.Day, Result.Hour, Result.Minute, 0, 0);
                        case SurmiseDateTimePrecision.Hour:
                            return new System.DateTime(Result.Year, Result.Month, Result.Day, Result.Hour, 0, 0, 0);
                        case SurmiseDateTimePrecision.Date:
                            return Result.Date;
                    }
                }
                // Reached when the difference is null, or when Precision holds a value that none
                // of the five cases match.
                return null;
            }
            set
            {
                // The reference is stored and the Stopwatch restarted for null and non-null values
                // alike, so ElapsedDateTime mode counts from this assignment.
                _StandardDateTime = value;
                _Stopwatch = Stopwatch.StartNew();
                if (value != null)
                {
                    // Now is read once so the difference and the comparison below describe the
                    // same instant; ret > 0 means the reference lies in the past.
                    System.DateTime Now = System.DateTime.Now;
                    _TimeSpan = Now.Subtract(Convert.ToDateTime(value));
                    int ret = System.DateTime.Compare(Now, Convert.ToDateTime(value));
                    if (ret == 0)
                        _CompareResult = CompareResult.Equals;
                    else if (ret > 0)
                        _CompareResult = CompareResult.GreaterThan;
                    else if (ret < 0)
                        _CompareResult = CompareResult.LessThan;
                }
                else
                {
                    // With no difference, every getter returns null until a non-null value is
                    // assigned; FullDateTime and DateTime do not consult CompareResult in that
                    // state.
                    _TimeSpan = null;
                    _CompareResult = CompareResult.Equals;
                }
            }
        }
        /// <summary>
        /// 推測日期時間的年月日部分
        /// </summary>
        public DateTime? Date
        {
            get
            {
                // Date follows Precision because DateTime is already truncated, and then the time
                // of day is dropped.
                if (_TimeSpan != null)
                    return Convert.ToDateTime(DateTime).Date;
                return null;
            }
            set
            {
                // The whole value, time of day included, becomes the new reference; nothing is cut
                // to a date before it is stored.
                DateTime = value;
            }
        }
        /// <summary>
        /// 推測日期時間的時分秒部分
        /// </summary>
        public TimeSpan? Time
        {
            get
            {
                if (_TimeSpan != null)
                {
                    // DateTime is already truncated by Precision, so each case below repeats that
                    // cut; for example 10:02:37.250 at Minute gives 10:02:00.
                    DateTime _DateTime = Convert.ToDateTime(DateTime);
                    TimeSpan Result = System.TimeSpan.Zero;
                    switch (_Precision)
                    {
                        case SurmiseDateTimePrecision.Millisecond:
                            Result = new TimeSpan(0, _DateTime.Hour, _DateTime.Minute, _DateTime.Second, _DateTime.Millisecond);
                            break;
                        case SurmiseDateTimePrecision.Second:
                            Result = new TimeSpan(0, _DateTime.Hour, _DateTime.Minute, _DateTime.Second, 0);
                            break;
                        case SurmiseDateTimePrecision.Minute:
                            Result = new TimeSpan(0, _DateTime.Hour, _DateTime.Minute, 0, 0);
                            break;
                        case SurmiseDateTimePrecision.Hour:
                            Result = new TimeSpan(0, _DateTime.Hour, 0, 0, 0);
                            break;
                        case SurmiseDateTimePrecision.Date:
                            Result = new TimeSpan(0);
                            break;
                    }
                    // A Precision that no case matches leaves Result at TimeSpan.Zero.
                    return Result;
                }
                return null;
            }
        }
        /// <summary>
        /// 推測日期時間的時間差(Now - <see cref="_StandardDateTime"/>)
        /// </summary>
        public TimeSpan? TimeSpan
        {
            // The difference captured at the last non-null assignment; it does not change as time
            // passes.
            get { return _TimeSpan; }
        }
        #endregion
    }
}
