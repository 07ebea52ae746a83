/*
 * Holds the Hour part of a date/time pattern: the chosen hour specifier with the format text it
 * maps to, the separator written after it and its position among the parts. Each public setter
 * stores the new value first and only then raises its internal event, and only when the value
 * really changed, so a listener that reads the property sees the updated state. An owner builds
 * the instance through the internal constructor, subscribes to the events and uses SetOrder to
 * move it without raising OrderChanged.
 */
using PatternSeparatorChangedEventArgs = DralaTix.DateSystem.SeparatorChangedEventArgs;

namespace DralaTix.DateSystem
{
    /// <summary>
    /// 小時不等式類別
    /// </summary>
    public sealed class HourPattern
    {
        #region 成員
        /// <summary>
        /// Starts as None from Initialize; TimeSpanPattern and TimeSpanFormatter treat None as
        /// leaving the hour out of the output.
        /// </summary>
        HourSpecifier _Specifier;
        /// <summary>
        /// 小時不等式識別碼
        /// </summary>
        string _SpecifierString;
        #endregion

        #region 屬性
        /// <summary>
        /// 取得或設定，小時不等式類型
        /// </summary>
        public HourSpecifier Specifier
        {
            get { return _Specifier; }
            set
            {
                #region 程式區
                HourSpecifier oldSpecifier = _Specifier;
                HourSpecifier newSpecifier = value;
                bool isSpecifierChanged = false;
                if (oldSpecifier != newSpecifier)
                    isSpecifierChanged = true;

                _Specifier = value;
                // A lone letter gets a % prefix so .NET reads it as a custom specifier rather than
                // a one-letter standard format; the two-letter forms need none. None has no case,
                // so assigning it keeps whatever text was there before, which is null if no
                // specifier was ever set.
                switch (value)
                {
                    case HourSpecifier.h12Hours:
                        _SpecifierString = "%h";
                        break;
                    case HourSpecifier.hh12Hours:
                        _SpecifierString = "hh";
                        break;
                    case HourSpecifier.H24Hours:
                        _SpecifierString = "%H";
                        break;
                    case HourSpecifier.HH24Hours:
                        _SpecifierString = "HH";
                        break;
                }

                // The text is refreshed even for an identical assignment, but the event fires only
                // for a real change and carries the old value, the new value and the Hour tag.
                if (isSpecifierChanged)
                    SpecifierChanged?.Invoke(this, new PatternSpecifierChangedEventArgs<HourSpecifier>(oldSpecifier, newSpecifier, DateTimePartialContent.Hour));
                #endregion
            }
        }
        /// <summary>
        /// 取得小時不等式字串
        /// </summary>
        public string SpecifierString
        {
            get { return _SpecifierString; }
        }
        string _Separator;
        /// <summary>
        /// 取得或設定，分隔符號
        /// </summary>
        public string Separator
        {
            get { return _Separator; }
            set
            {
                #region 程式區
                string oldSeparator = _Separator;
                string newSeparator = value;
                bool isSeparatorChanged = false;
                // Null and empty compare as equal here, so replacing null with "" (or the reverse)
                // stores the value without raising SeparatorChanged.
                if ((oldSeparator ?? "") != (newSeparator ?? ""))
                    isSeparatorChanged = true;

                _Separator = value;

                if (isSeparatorChanged)
                    SeparatorChanged?.Invoke(this, new PatternSeparatorChangedEventArgs(oldSeparator, newSeparator, DateTimePartialContent.Hour));
                #endregion
            }
        }
        int _Order;
        /// <summary>
        /// 取得或設定，順序
        /// </summary>
        public int Order
        {
            get { return _Order; }
            set
            {
                #region 程式區
                // Validation runs before anything is stored, so a rejected value leaves the order
                // unchanged and raises no event.
                DateTimePattern.CheckOrder(value);

                int oldOrder = _Order;
                int newOrder = value;
                bool isOrderChanged = false;
                if (oldOrder != newOrder)
                    isOrderChanged = true;

                _Order = value;

                // Raised after _Order already holds the new value; TimeSpanPattern answers by
                // swapping this part with whichever part held the new position.
                if (isOrderChanged)
                    OrderChanged?.Invoke(this, new PatternOrderChangedEventArgs(oldOrder, newOrder, DateTimePartialContent.Hour));
                #endregion
            }
        }
        /// <summary>
        /// 取得內含的分段內容
        /// </summary>
        public DateTimePartialContent PartialContent
        {
            get { return DateTimePartialContent.Hour; }
        }
        #endregion

        #region 建構子
        /// <summary>
        /// 建構子(内部型態)
        /// </summary>
        internal HourPattern()
        {
            Initialize();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化
        /// </summary>
        void Initialize()
        {
            // _Separator and _SpecifierString stay null until their setters are used.
            _Specifier = HourSpecifier.None;
            _Order = 0;
        }
        /// <summary>
        /// 設定順序
        /// </summary>
        /// <param name="ByOrder">指定順序，介於 0 ~ 6</param>
        internal void SetOrder(int ByOrder)
        {
            // Writes the field directly, skipping range validation and OrderChanged, so an owner
            // can reposition this part inside its own order handler without re-entering that
            // handler.
            _Order = ByOrder;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 當分隔符號改變時，引發的事件
        /// </summary>
        internal event PatternSeparatorChangedEventHandler SeparatorChanged;
        /// <summary>
        /// 當說明字元改變時，引發的事件
        /// </summary>
        internal event PatternSpecifierChangedEventHandler<HourSpecifier> SpecifierChanged;
        /// <summary>
        /// 當順序改變時，引發的事件
        /// </summary>
        internal event PatternOrderChangedEventHandler OrderChanged;
        #endregion
    }
}
