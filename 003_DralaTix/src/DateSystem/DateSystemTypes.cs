using System;

// Types of the date system that the pattern, formatter and surmise files use and that the first
// commit does not hold. Each specifier member's name is the .NET custom format text it stands for.
namespace DralaTix.DateSystem
{
    /// <summary>
    /// The parts of a date-time pattern. The values run from 0 without gaps: CheckOrder allows 0 to
    /// count - 1, and a pattern's starting order is its own value.
    /// </summary>
    public enum DateTimePartialContent
    {
        Year,
        Month,
        Day,
        MeridiemOfDay,
        Hour,
        Minute,
        Second,
        Millisecond,
        DayOfWeek,
    }

    public enum YearSpecifier { None, yyyy }

    public enum MonthSpecifier { None, M, MM }

    public enum DaySpecifier { None, d, dd }

    /// <summary>
    /// HourPattern writes these as %h, hh, %H and HH.
    /// </summary>
    public enum HourSpecifier { None, h12Hours, hh12Hours, H24Hours, HH24Hours }

    public enum MinuteSpecifier { None, m, mm }

    public enum SecondSpecifier { None, s, ss }

    /// <summary>
    /// The f forms keep trailing zeros; the Trim forms are written as F, which drops them.
    /// </summary>
    public enum MillisecondSpecifier { None, f, fff, TrimF, TrimFF, TrimFFF, TrimFFFF, TrimFFFFF, TrimFFFFFF, TrimFFFFFFF }

    public enum DayOfWeekSpecifier { None }

    public enum MeridiemOfDaySpecifier { None }

    /// <summary>
    /// How SurmiseDateTime estimates the time: from the system clock shifted by the difference
    /// taken when it was set, or from the set value plus the time elapsed since.
    /// </summary>
    public enum SurmiseDateTimeMode
    {
        LocalDateTime,
        ElapsedDateTime,
    }

    /// <summary>
    /// The smallest unit SurmiseDateTime keeps; smaller units are cut off.
    /// </summary>
    public enum SurmiseDateTimePrecision
    {
        Date,
        Hour,
        Minute,
        Second,
        Millisecond,
    }

    /// <summary>
    /// Raised by a part pattern when its specifier changes.
    /// </summary>
    internal sealed class PatternSpecifierChangedEventArgs<TSpecifier>
    {
        public PatternSpecifierChangedEventArgs(TSpecifier ByOriginSpecifier, TSpecifier ByNewSpecifier, DateTimePartialContent ByPartialContent)
        {
            OriginSpecifier = ByOriginSpecifier;
            NewSpecifier = ByNewSpecifier;
            PartialContent = ByPartialContent;
        }

        public TSpecifier OriginSpecifier { get; }

        public TSpecifier NewSpecifier { get; }

        public DateTimePartialContent PartialContent { get; }
    }

    internal delegate void PatternOrderChangedEventHandler(object Sender, PatternOrderChangedEventArgs e);

    internal delegate void PatternSeparatorChangedEventHandler(object Sender, SeparatorChangedEventArgs e);

    internal delegate void PatternSpecifierChangedEventHandler<TSpecifier>(object Sender, PatternSpecifierChangedEventArgs<TSpecifier> e);

    internal delegate void OrderChangedEventHandler(object Sender, PatternOrderChangedEventArgs e);

    internal delegate void SeparatorChangedEventHandler(object Sender, SeparatorChangedEventArgs e);

    internal delegate void SpecifierChangedEventHandler(object Sender, PatternSpecifierChangedEventArgs<object> e);
}

namespace DralaTix
{
    using DralaTix.DateSystem;

    /// <summary>
    /// Handlers of Environments.DateTimeInitialize may replace the clock value and precision, and
    /// set IsFinalized to stop the event from being raised again.
    /// </summary>
    public delegate void DateTimeInitializeEventHandler(DateTimeInitializeEventArgs e);

    public class DateTimeInitializeEventArgs : EventArgs
    {
        public DateTimeInitializeEventArgs(DateTime ByDateTime, SurmiseDateTimePrecision ByPrecision)
        {
            DateTime = ByDateTime;
            Precision = ByPrecision;
        }

        public DateTime DateTime { get; set; }

        public SurmiseDateTimePrecision Precision { get; set; }

        public bool IsFinalized { get; set; }
    }
}
