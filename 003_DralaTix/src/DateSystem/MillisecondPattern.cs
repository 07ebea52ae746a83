/*
 * Holds the Millisecond part of a date/time pattern: the fractional-second specifier and the
 * custom format text chosen for it, the separator written after it and its position. The
 * Specifier, Separator and Order setters each store the value and then raise an internal event
 * carrying old value, new value and the Millisecond tag, but only when the value actually changed.
 * An owning pattern creates it through the internal constructor, listens to those events, and
 * realigns it through SetOrder without triggering OrderChanged.
 */
using PatternSeparatorChangedEventArgs = DralaTix.DateSystem.SeparatorChangedEventArgs;

namespace DralaTix.DateSystem
{
    /// <summary>
    /// 毫秒不等式類別
    /// </summary>
    public sealed class MillisecondPattern
    {
        #region 成員
        /// <summary>
        /// None after Initialize, which a containing TimeSpanPattern reads as leaving fractional
        /// seconds out of the output.
        /// </summary>
        MillisecondSpecifier _Specifier;
        /// <summary>
        /// 毫秒不等式字串
        /// </summary>
        string _SpecifierString;
        #endregion

        #region 屬性
        /// <summary>
        /// 取得或設定，毫秒不等式類型
        /// </summary>
        public MillisecondSpecifier Specifier
        {
            get { return _Specifier; }
            set
            {
                #region 程式區
                MillisecondSpecifier oldSpecifier = _Specifier;
                MillisecondSpecifier newSpecifier = value;
                bool isSpecifierChanged = false;
                if (oldSpecifier != newSpecifier)
                    isSpecifierChanged = true;

                _Specifier = value;
                // f and F alone get a % prefix so .NET treats them as custom specifiers and not as
                // one-letter standard formats. The runs of F are custom fraction specifiers that
                // drop trailing zeros; for example a fraction of 0.120 seconds under FFF is
                // written as 12.
                switch (value)
                {
                    case MillisecondSpecifier.f:
                        _SpecifierString = "%f";
                        break;
                    case MillisecondSpecifier.TrimF:
                        _SpecifierString = "%F";
                        break;
                    case MillisecondSpecifier.TrimFF:
                        _SpecifierString = "FF";
                        break;
                    case MillisecondSpecifier.TrimFFF:
                        _SpecifierString = "FFF";
                        break;
                    case MillisecondSpecifier.TrimFFFF:
                        _SpecifierString = "FFFF";
                        break;
                    case MillisecondSpecifier.TrimFFFFF:
                        _SpecifierString = "FFFFF";
                        break;
                    case MillisecondSpecifier.TrimFFFFFF:
                        _SpecifierString = "FFFFFF";
                        break;
                    case MillisecondSpecifier.TrimFFFFFFF:
                        _SpecifierString = "FFFFFFF";
                        break;
                    // Every member without a case above, None included, uses its own enum name as
                    // the format text.
                    default:
                        _SpecifierString = value.ToString();
                        break;
                }
                // The text is rebuilt on every assignment, while the event fires only when the
                // specifier differs from before.
                if (isSpecifierChanged)
                    SpecifierChanged?.Invoke(this, new PatternSpecifierChangedEventArgs<MillisecondSpecifier>(oldSpecifier, newSpecifier, DateTimePartialContent.Millisecond));
                #endregion
            }
        }
        /// <summary>
        /// 取得毫秒不等式字串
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
                // Null and "" are treated as the same separator, so switching between them changes
                // the field without an event.
                if ((oldSeparator ?? "") != (newSeparator ?? ""))
                    isSeparatorChanged = true;

                _Separator = value;

                if (isSeparatorChanged)
                    SeparatorChanged?.Invoke(this, new PatternSeparatorChangedEventArgs(oldSeparator, newSeparator, DateTimePartialContent.Millisecond));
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
                // The range check precedes any state change, so an invalid order throws and leaves
                // this part where it was.
                DateTimePattern.CheckOrder(value);

                int oldOrder = _Order;
                int newOrder = value;
                bool isOrderChanged = false;
                if (oldOrder != newOrder)
                    isOrderChanged = true;

                _Order = value;

                // Fires after the new order is stored; in TimeSpanPattern the handler swaps list
                // slots and moves the part that previously held this position.
                if (isOrderChanged)
                    OrderChanged?.Invoke(this, new PatternOrderChangedEventArgs(oldOrder, newOrder, DateTimePartialContent.Millisecond));
                #endregion
            }
        }
        /// <summary>
        /// 取得內含的分段內容
        /// </summary>
        public DateTimePartialContent PartialContent
        {
            // Constant tag identifying this part to containers and to the event arguments above.
            get { return DateTimePartialContent.Millisecond; }
        }
        #endregion

        #region 建構子
        /// <summary>
        /// 建構子(内部型態)
        /// </summary>
        internal MillisecondPattern()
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
            // _Separator and _SpecifierString keep their null defaults until set.
            _Specifier = MillisecondSpecifier.None;
            _Order = 0;
        }
        /// <summary>
        /// 設定順序
        /// </summary>
        /// <param name="ByOrder">指定順序，介於 0 ~ 6</param>
        internal void SetOrder(int ByOrder)
        {
            // Bypasses both the range check and OrderChanged, so an owner can move this part
            // during its own order handling without a second round of events.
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
        internal event PatternSpecifierChangedEventHandler<MillisecondSpecifier> SpecifierChanged;
        /// <summary>
        /// 當順序改變時，引發的事件
        /// </summary>
        internal event PatternOrderChangedEventHandler OrderChanged;
        #endregion
    }
}
