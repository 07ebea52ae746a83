/*
 * Keeps one pattern object for each date/time part, from year to meridiem, plus a list that
 * records the position each part holds in the overall pattern. Construction creates every part and
 * gives each an order equal to its enum value. Only after that does it subscribe to the parts'
 * events, so those first assignments raise nothing. When a part's Order is later set, that part
 * raises an event, and the handler swaps it with whichever part held the target position. This
 * keeps the list and the Order values in step. Separator and specifier changes from the parts are
 * re-raised as this object's own events, and GetEffectiveContentList reads the list to report the
 * parts in use, in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PatternSeparatorChangedEventArgs = DralaTix.DateSystem.SeparatorChangedEventArgs;
using OrderChangedEventArgs = DralaTix.DateSystem.PatternOrderChangedEventArgs;
using SpecifierChangedEventArgs = DralaTix.DateSystem.PatternSpecifierChangedEventArgs<object>;

namespace DralaTix.DateSystem
{
    public sealed class DateTimePattern
    {
        /// <summary>
        /// Each of the nine part fields is assigned only in Initialize, and the public getters hand
        /// out these same instances.
        /// </summary>
        private YearPattern _YearPattern;

        private MonthPattern _MonthPattern;

        private DayPattern _DayPattern;

        private HourPattern _HourPattern;

        private MinutePattern _MinutePattern;

        private SecondPattern _SecondPattern;

        private MillisecondPattern _MillisecondPattern;

        private DayOfWeekPattern _DayOfWeekPattern;

        private MeridiemOfDayPattern _MeridiemOfDayPattern;

        /// <summary>
        /// Position list where index i holds the part whose Order is i. One entry is added per
        /// matched enum name, and OnPatternOrderChanged keeps it a permutation by swapping two
        /// entries at a time.
        /// </summary>
        private List<DateTimePartialContent> _ContentList;

        public DateTimePattern()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            _ContentList = new List<DateTimePartialContent>();

            DateTimePartialContent content = DateTimePartialContent.Year;

            // Enum.GetNames lists names by underlying value, so parts are appended in value order.
            // Each entry's index therefore equals the Order set from that same value, as long as
            // the values run 0, 1, 2 and so on without gaps.
            string[] Items = Enum.GetNames(typeof(DateTimePartialContent));
            foreach (string item in Items)
            {
                // Parsing the name back gives the enum value for the switch. Convert.ToInt32 below
                // turns that value into the starting Order, so a member with value 2 would start
                // at position 2.
                content = (DateTimePartialContent)Enum.Parse(typeof(DateTimePartialContent), item);
                switch (content)
                {
                    case DateTimePartialContent.Year:
                        _YearPattern = new YearPattern();
                        // The Order setter runs CheckOrder first, so an enum value outside 0 to
                        // (name count - 1) throws here. No handler is attached yet, so this
                        // assignment starts no swap even though it differs from the part's initial
                        // 0.
                        _YearPattern.Order = Convert.ToInt32(DateTimePartialContent.Year);

                        _ContentList.Add(DateTimePartialContent.Year);
                        break;
                    case DateTimePartialContent.Month:
                        _MonthPattern = new MonthPattern();
                        _MonthPattern.Order = Convert.ToInt32(DateTimePartialContent.Month);

                        _ContentList.Add(DateTimePartialContent.Month);
                        break;
                    case DateTimePartialContent.Day:
                        _DayPattern = new DayPattern();
                        _DayPattern.Order = Convert.ToInt32(DateTimePartialContent.Day);

                        _ContentList.Add(DateTimePartialContent.Day);
                        break;
                    case DateTimePartialContent.MeridiemOfDay:
                        _MeridiemOfDayPattern = new MeridiemOfDayPattern();
                        _MeridiemOfDayPattern.Order = Convert.ToInt32(DateTimePartialContent.MeridiemOfDay);

                        _ContentList.Add(DateTimePartialContent.MeridiemOfDay);
                        break;
                    case DateTimePartialContent.Hour:
                        _HourPattern = new HourPattern();
                        _HourPattern.Order = Convert.ToInt32(DateTimePartialContent.Hour);

                        _ContentList.Add(DateTimePartialContent.Hour);
                        break;
                    case DateTimePartialContent.Minute:
                        _MinutePattern = new MinutePattern();
                        _MinutePattern.Order = Convert.ToInt32(DateTimePartialContent.Minute);

                        _ContentList.Add(DateTimePartialContent.Minute);
                        break;
                    case DateTimePartialContent.Second:
                        _SecondPattern = new SecondPattern();
                        _SecondPattern.Order = Convert.ToInt32(DateTimePartialContent.Second);

                        _ContentList.Add(DateTimePartialContent.Second);
                        break;
                    case DateTimePartialContent.Millisecond:
                        _MillisecondPattern = new MillisecondPattern();
                        _MillisecondPattern.Order = Convert.ToInt32(DateTimePartialContent.Millisecond);

                        _ContentList.Add(DateTimePartialContent.Millisecond);
                        break;
                    case DateTimePartialContent.DayOfWeek:
                        _DayOfWeekPattern = new DayOfWeekPattern();
                        _DayOfWeekPattern.Order = Convert.ToInt32(DateTimePartialContent.DayOfWeek);

                        _ContentList.Add(DateTimePartialContent.DayOfWeek);
                        break;
                }
            }

            // Handlers are attached only after every part exists and holds its starting Order. If
            // they were attached earlier, an assignment such as Month.Order = 1 would run
            // OnPatternOrderChanged while the list held only Year, and reading slot 1 would throw.
            _YearPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _MonthPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _DayPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _HourPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _MinutePattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _SecondPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _MillisecondPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _DayOfWeekPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _MeridiemOfDayPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);

            // Separator events carry only strings and a part tag, so one non-generic handler
            // serves all nine parts.
            _YearPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _MonthPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _DayPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _HourPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _MinutePattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _SecondPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _MillisecondPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _DayOfWeekPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _MeridiemOfDayPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);

            // Each part's specifier event is typed by that part's own enum, so the generic handler
            // is closed over each specifier type separately.
            _YearPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<YearSpecifier>(OnPatternSpecifierChanged<YearSpecifier>);
            _MonthPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<MonthSpecifier>(OnPatternSpecifierChanged<MonthSpecifier>);
            _DayPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<DaySpecifier>(OnPatternSpecifierChanged<DaySpecifier>);
            _HourPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<HourSpecifier>(OnPatternSpecifierChanged<HourSpecifier>);
            _MinutePattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<MinuteSpecifier>(OnPatternSpecifierChanged<MinuteSpecifier>);
            _SecondPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<SecondSpecifier>(OnPatternSpecifierChanged<SecondSpecifier>);
            _MillisecondPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<MillisecondSpecifier>(OnPatternSpecifierChanged<MillisecondSpecifier>);
            _DayOfWeekPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<DayOfWeekSpecifier>(OnPatternSpecifierChanged<DayOfWeekSpecifier>);
            _MeridiemOfDayPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<MeridiemOfDaySpecifier>(OnPatternSpecifierChanged<MeridiemOfDaySpecifier>);
        }



        /// <summary>
        /// Valid orders run from 0 to the number of DateTimePartialContent names minus one. With
        /// nine names that is 0 to 8, so 9 or -1 throws InvalidOperationException. The Order
        /// setters call this before storing anything.
        /// </summary>
        internal static void CheckOrder(int ByOrder)
        {
            string[] Names = System.Enum.GetNames(typeof(DateTimePartialContent));
            int MaxIndex = (Names.Length - 1);

            if (ByOrder < 0 || ByOrder > MaxIndex)
            {
                string Msg = "指定的順序必須介於 0 ~ " + MaxIndex.ToString() + " 之間";
                InvalidOperationException ioException = new InvalidOperationException(Msg);
                throw ioException;
            }
        }
        /// <summary>
        /// Walks the list in position order and keeps only parts whose Specifier is not None.
        /// Example: with the list [Year, Month, Day, ...] and only Year and Day set, the result is
        /// [Year, Day]; if Day had been moved to position 0, it would be [Day, Year]. Returns an
        /// empty array when every specifier is None, and a new array on each call.
        /// </summary>
        internal DateTimePartialContent[] GetEffectiveContentList()
        {

            List<DateTimePartialContent> List = new List<DateTimePartialContent>();
            foreach(DateTimePartialContent Item in _ContentList)
            {
                switch (Item)
                {
                    case DateTimePartialContent.Year:
                        if (_YearPattern.Specifier != YearSpecifier.None) List.Add(Item);
                        break;
                    case DateTimePartialContent.Month:
                        if (_MonthPattern.Specifier != MonthSpecifier.None) List.Add(Item);
                        break;
                    case DateTimePartialContent.Day:
                        if (_DayPattern.Specifier != DaySpecifier.None) List.Add(Item);
                        break;
                    case DateTimePartialContent.MeridiemOfDay:
                        if (_MeridiemOfDayPattern.Specifier != MeridiemOfDaySpecifier.None) List.Add(Item);
                        break;
                    case DateTimePartialContent.Hour:
                        if (_HourPattern.Specifier != HourSpecifier.None) List.Add(Item);
                        break;
                    case DateTimePartialContent.Minute:
                        if (_MinutePattern.Specifier != MinuteSpecifier.None) List.Add(Item);
                        break;
                    case DateTimePartialContent.Second:
                        if (_SecondPattern.Specifier != SecondSpecifier.None) List.Add(Item);
                        break;
                    case DateTimePartialContent.Millisecond:
                        if (_MillisecondPattern.Specifier != MillisecondSpecifier.None) List.Add(Item);
                        break;
                    case DateTimePartialContent.DayOfWeek:
                        if (_DayOfWeekPattern.Specifier != DayOfWeekSpecifier.None) List.Add(Item);
                        break;
                }
            }
            return List.ToArray();
        }

        /// <summary>
        /// Re-raises a part's separator change with this pattern as sender. The args are rebuilt
        /// from the same origin value, new value and part tag, so subscribers learn which part
        /// changed without holding the part object.
        /// </summary>
        private void OnPatternSeparatorChanged(object Sender, PatternSeparatorChangedEventArgs e)
        {
            if (this.SeparatorChanged != null)
            {
                SeparatorChanged(this, new SeparatorChangedEventArgs(e.OriginSeparator, e.NewSeparator, e.PartialContent));
            }
        }

        /// <summary>
        /// One generic method handles every specifier type. It copies the typed origin and new
        /// values into object-typed args, boxing the enum values, so a single SpecifierChanged
        /// event covers all parts.
        /// </summary>
        private void OnPatternSpecifierChanged<TSpecifier>(object Sender, PatternSpecifierChangedEventArgs<TSpecifier> e)
        {
            if (this.SpecifierChanged != null)
            {
                SpecifierChanged(this, new SpecifierChangedEventArgs(e.OriginSpecifier, e.NewSpecifier, e.PartialContent));
            }
        }
        /// <summary>
        /// Runs after a part's Order setter has already stored the new value. It puts that part in
        /// the target slot and moves the previous occupant into the freed slot, so no two parts
        /// share an order. Example: with [Year, Month, Day, ...], setting Day.Order = 0 gives
        /// Origin 2 and New 0. Year is read from slot 0, Day is written to slot 0, Year is written
        /// to slot 2, and then Year.SetOrder(2) runs. OriginOrder is trusted to be the moved part's
        /// current slot.
        /// </summary>
        private void OnPatternOrderChanged(object Sender, PatternOrderChangedEventArgs e)
        {
            // The occupant is read before slot NewOrder is overwritten; otherwise it would be
            // lost.
            DateTimePartialContent ItemContent = _ContentList[e.NewOrder];
            _ContentList[e.NewOrder] = e.PartialContent;
            _ContentList[e.OriginOrder] = ItemContent;

            // The displaced part is updated with SetOrder rather than the Order setter. The setter
            // would raise OrderChanged again and re-enter this handler on slots that are already
            // swapped, writing the same part into two slots.
            switch (ItemContent)
            {
                case DateTimePartialContent.Year:
                    this._YearPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Month:
                    this._MonthPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Day:
                    this._DayPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.MeridiemOfDay:
                    this._MeridiemOfDayPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Hour:
                    this._HourPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Minute:
                    this._MinutePattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Second:
                    this._SecondPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Millisecond:
                    this._MillisecondPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.DayOfWeek:
                    this._DayOfWeekPattern.SetOrder(e.OriginOrder);
                    break;
            }

            // Only the moved part is reported here; the displaced part's new position raises no
            // event of its own.
            if (this.OrderChanged != null)
            {
                OrderChanged(this, new OrderChangedEventArgs(e.OriginOrder, e.NewOrder, e.PartialContent));
            }
        }
        /// <summary>
        /// The getters return the live part objects. Setting Order, Separator or Specifier on them
        /// is how the pattern is edited, and those setters drive the handlers above.
        /// </summary>
        public YearPattern YearPattern
        {
            get
            {
                return _YearPattern;
            }
        }

        public MonthPattern MonthPattern
        {
            get
            {
                return _MonthPattern;
            }
        }

        public DayPattern DayPattern
        {
            get
            {
                return _DayPattern;
            }
        }

        public HourPattern HourPattern
        {
            get
            {
                return _HourPattern;
            }
        }

        public MinutePattern MinutePattern
        {
            get
            {
                return _MinutePattern;
            }
        }

        public SecondPattern SecondPattern
        {
            get
            {
                return _SecondPattern;
            }
        }

        public MillisecondPattern MillisecondPattern
        {
            get
            {
                return _MillisecondPattern;
            }
        }

        public DayOfWeekPattern DayOfWeekPattern
        {
            get
            {
                return _DayOfWeekPattern;
            }
        }

        public MeridiemOfDayPattern MeridiemOfDayPattern
        {
            get
            {
                return _MeridiemOfDayPattern;
            }
        }

        /// <summary>
        /// These internal events always carry this pattern as sender. They fire only when a part
        /// reports a real change, because each part raises its own event only when the value
        /// differs.
        /// </summary>
        internal event SeparatorChangedEventHandler SeparatorChanged;

        internal event SpecifierChangedEventHandler SpecifierChanged;

        internal event OrderChangedEventHandler OrderChanged;
    }
}
