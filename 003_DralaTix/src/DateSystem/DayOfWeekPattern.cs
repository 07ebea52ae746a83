/*
 * Holds the day-of-week part of a date/time pattern: a specifier, its string form, a separator and
 * a position. Each public setter stores the value but raises an internal event only when the value
 * actually differs. DateTimePattern listens to these events to keep its part order consistent and
 * to re-raise the changes. SetOrder lets that container reposition this part without raising an
 * event.
 */
using System;
using PatternSeparatorChangedEventArgs = DralaTix.DateSystem.SeparatorChangedEventArgs;

namespace DralaTix.DateSystem
{
    public sealed class DayOfWeekPattern
    {
        private DayOfWeekSpecifier _Specifier;

        /// <summary>
        /// Stays null until Specifier is first set, because Initialize does not assign it.
        /// </summary>
        private string _SpecifierString;

        private string _Separator;

        /// <summary>
        /// Starts at 0; DateTimePattern replaces it with this part's enum value right after
        /// construction.
        /// </summary>
        private int _Order;
        internal DayOfWeekPattern()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            _Specifier = DayOfWeekSpecifier.None;
            _Order = 0;
        }

        /// <summary>
        /// Skips both the range check and OrderChanged. DateTimePattern uses it for the displaced
        /// part in a swap, where an event would start a second swap.
        /// </summary>
        internal void SetOrder(int ByOrder)
        {
            _Order = ByOrder;
        }

        public DayOfWeekSpecifier Specifier
        {
            get
            {
                return _Specifier;
            }
            set
            {
                DayOfWeekSpecifier Origin = _Specifier;
                DayOfWeekSpecifier New = value;
                bool Changed = false;

                if (Origin != New) Changed = true;
                // The value and its string are stored even when unchanged; only the event is
                // skipped.
                _Specifier = value;

                // Every value, None included, takes the default branch, so the string is the enum
                // member's name.
                switch (value)
                {
                    default:
                        _SpecifierString = value.ToString();
                        break;
                }
                if (Changed)
                {
                    if (this.SpecifierChanged != null)
                    {
                        this.SpecifierChanged(this, new PatternSpecifierChangedEventArgs<DayOfWeekSpecifier>(Origin, New, DateTimePartialContent.DayOfWeek));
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

                // Null and empty compare equal here, so switching between them stores the new
                // value but raises no event.
                if ((Origin ?? "") != (New ?? "")) Changed = true;
                _Separator = value;

                if (Changed)
                {
                    if (this.SeparatorChanged != null)
                    {
                        this.SeparatorChanged(this, new PatternSeparatorChangedEventArgs(Origin, New, DateTimePartialContent.DayOfWeek));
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
                // Checked before anything is stored, so an out-of-range order throws and leaves
                // this part and its container unchanged.
                DateTimePattern.CheckOrder(value);

                int Origin = _Order;
                int New = value;
                bool Changed = false;

                if (Origin != New) Changed = true;
                _Order = value;

                if (Changed)
                {
                    if (this.OrderChanged != null)
                    {
                        this.OrderChanged(this, new PatternOrderChangedEventArgs(Origin, New, DateTimePartialContent.DayOfWeek));
                    }
                }
            }
        }

        /// <summary>
        /// Constant tag placed in every event this part raises, so the container knows which field
        /// and list entry the event concerns.
        /// </summary>
        public DateTimePartialContent PartialContent
        {
            get
            {
                return DateTimePartialContent.DayOfWeek;
            }
        }


        internal event PatternOrderChangedEventHandler OrderChanged;

        internal event PatternSpecifierChangedEventHandler<DayOfWeekSpecifier> SpecifierChanged;

        internal event PatternSeparatorChangedEventHandler SeparatorChanged;


    }
}
