namespace DralaTix.DateSystem
{
    /// <summary>
    /// The year part of a date-time pattern: its specifier, the separator written after it and its
    /// position. Built after MonthPattern, which it follows member for member.
    /// </summary>
    public sealed class YearPattern
    {
        YearSpecifier _Specifier;
        string _SpecifierString;
        string _Separator;
        int _Order;

        /// <summary>
        /// The member name is the format text; setting the same value again raises no event.
        /// </summary>
        public YearSpecifier Specifier
        {
            get { return _Specifier; }
            set
            {
                YearSpecifier oldSpecifier = _Specifier;
                _Specifier = value;
                _SpecifierString = value.ToString();
                if (oldSpecifier != value)
                    SpecifierChanged?.Invoke(this, new PatternSpecifierChangedEventArgs<YearSpecifier>(oldSpecifier, value, DateTimePartialContent.Year));
            }
        }

        public string SpecifierString
        {
            get { return _SpecifierString; }
        }

        /// <summary>
        /// Null and empty count as equal, so switching between them raises no event.
        /// </summary>
        public string Separator
        {
            get { return _Separator; }
            set
            {
                string oldSeparator = _Separator;
                _Separator = value;
                if ((oldSeparator ?? "") != (value ?? ""))
                    SeparatorChanged?.Invoke(this, new SeparatorChangedEventArgs(oldSeparator, value, DateTimePartialContent.Year));
            }
        }

        /// <summary>
        /// Checked before it is stored; an owner listening to OrderChanged swaps the displaced part.
        /// </summary>
        public int Order
        {
            get { return _Order; }
            set
            {
                DateTimePattern.CheckOrder(value);
                int oldOrder = _Order;
                _Order = value;
                if (oldOrder != value)
                    OrderChanged?.Invoke(this, new PatternOrderChangedEventArgs(oldOrder, value, DateTimePartialContent.Year));
            }
        }

        public DateTimePartialContent PartialContent
        {
            get { return DateTimePartialContent.Year; }
        }

        internal YearPattern()
        {
            _Specifier = YearSpecifier.None;
            _Order = 0;
        }

        /// <summary>
        /// Moves the part without the check and without OrderChanged, for the owner's swap.
        /// </summary>
        internal void SetOrder(int ByOrder)
        {
            _Order = ByOrder;
        }

        internal event PatternSeparatorChangedEventHandler SeparatorChanged;

        internal event PatternSpecifierChangedEventHandler<YearSpecifier> SpecifierChanged;

        internal event PatternOrderChangedEventHandler OrderChanged;
    }
}
