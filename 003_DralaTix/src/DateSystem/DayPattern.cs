/*
 * Holds the day part of a date/time pattern: a specifier with its string form, a separator and a
 * position. The public setters store each value and raise an internal event only on a real change.
 * DateTimePattern subscribes to these events, swapping list positions on order changes and
 * re-raising the rest, and uses SetOrder when it must move this part silently.
 */
using PatternSeparatorChangedEventArgs = DralaTix.DateSystem.SeparatorChangedEventArgs;

namespace DralaTix.DateSystem
{
    public sealed class DayPattern
    {
        private DaySpecifier _Specifier;

        /// <summary>
        /// Null until Specifier is first set, because Initialize leaves it unassigned.
        /// </summary>
        private string _SpecifierString;

        private string _Separator;

        /// <summary>
        /// Starts at 0; DateTimePattern then sets it to this part's enum value, and later swaps can
        /// change it through either Order or SetOrder.
        /// </summary>
        private int _Order;
        internal DayPattern()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            _Specifier = DaySpecifier.None;
            _Order = 0;
        }

        /// <summary>
        /// Writes the order with no range check and no event. It is used only for the displaced
        /// part during a swap, where raising OrderChanged would re-enter the container's handler.
        /// </summary>
        internal void SetOrder(int ByOrder)
        {
            _Order = ByOrder;
        }

        public DaySpecifier Specifier
        {
            get
            {
                return _Specifier;
            }
            set
            {
                DaySpecifier Origin = _Specifier;
                DaySpecifier New = value;
                bool Changed = false;

                if (Origin != New) Changed = true;
                _Specifier = value;

                // The string is recomputed on every set, even when the value is unchanged.
                switch (value)
                {
                    // In .NET date formatting a lone "d" is read as the standard short-date
                    // format. The leading % makes it the custom day-of-month specifier if this
                    // string is used on its own as a format.
                    case DaySpecifier.d:
                        _SpecifierString = "%d";
                        break;
                    default:
                        _SpecifierString = value.ToString();
                        break;
                }
                if (Changed)
                {
                    if (this.SpecifierChanged != null)
                    {
                        this.SpecifierChanged(this, new PatternSpecifierChangedEventArgs<DaySpecifier>(Origin, New, DateTimePartialContent.Day));
                    }
                }
            }
        }

        public string SpecifierString
        {
            get
            {
                return _SpecifierString;
            }
        }

        public string Separator
        {
            get
            {
                return _Separator;
            }
            set
            {
                string Origin = _Separator;
                string New = value;
                bool Changed = false;

                // A null and an empty separator count as equal, so moving between them updates the
                // field without raising an event.
                if ((Origin ?? "") != (New ?? "")) Changed = true;
                _Separator = value;

                if (Changed)
                {
                    if (this.SeparatorChanged != null)
                    {
                        this.SeparatorChanged(this, new PatternSeparatorChangedEventArgs(Origin, New, DateTimePartialContent.Day));
                    }
                }
            }
        }

        public int Order
        {
            get
            {
                return _Order;
            }
            set
            {
                // Validation comes first, so a bad value such as 9 with nine parts throws before
                // the field or the container's list changes.
                DateTimePattern.CheckOrder(value);

                int Origin = _Order;
                int New = value;
                bool Changed = false;

                if (Origin != New) Changed = true;
                _Order = value;

                // An unchanged order raises nothing, so no swap takes place.
                if (Changed)
                {
                    if (this.OrderChanged != null)
                    {
                        this.OrderChanged(this, new PatternOrderChangedEventArgs(Origin, New, DateTimePartialContent.Day));
                    }
                }
            }
        }

        /// <summary>
        /// Fixed tag sent with each event so the container can tell which part raised it.
        /// </summary>
        public DateTimePartialContent PartialContent
        {
            get
            {
                return DateTimePartialContent.Day;
            }
        }

        internal event PatternOrderChangedEventHandler OrderChanged;

        internal event PatternSpecifierChangedEventHandler<DaySpecifier> SpecifierChanged;

        internal event PatternSeparatorChangedEventHandler SeparatorChanged;

    }
}
