/*
 * Groups the Hour, Minute, Second and Millisecond patterns of a time span and keeps their display
 * order in _ContentList. Initialize creates the four parts, gives each an initial Order and only
 * then subscribes to their events. When a part's Order changes, the list swaps it with the part
 * that held the new position, and the displaced part is repositioned without raising events.
 * Separator, specifier and order changes are then re-raised as this object's own events, which
 * TimeSpanFormatter uses to rebuild its format string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PatternSeparatorChangedEventArgs = DralaTix.DateSystem.SeparatorChangedEventArgs;
using OrderChangedEventArgs = DralaTix.DateSystem.PatternOrderChangedEventArgs;
using SpecifierChangedEventArgs = DralaTix.DateSystem.PatternSpecifierChangedEventArgs<object>;

namespace DralaTix.DateSystem
{
    /// <summary>
    /// 時間範圍不等式類別
    /// </summary>
    public sealed class TimeSpanPattern
    {
        #region 成員
        HourPattern _HourPattern;
        MinutePattern _MinutePattern;
        SecondPattern _SecondPattern;
        MillisecondPattern _MillisecondPattern;
        /// <summary>
        /// Slot i holds the part shown at position i; GetEffectiveContentList reads it in this
        /// order and OnPatternOrderChanged indexes it by order values.
        /// </summary>
        List<DateTimePartialContent> _ContentList;
        #endregion

        #region 屬性
        /// <summary>
        /// 取得小時不等式類別
        /// </summary>
        public HourPattern HourPattern
        {
            get { return _HourPattern; }
        }
        /// <summary>
        /// 取得分不等式類別
        /// </summary>
        public MinutePattern MinutePattern
        {
            get { return _MinutePattern; }
        }
        /// <summary>
        /// 取得秒不等式類別
        /// </summary>
        public SecondPattern SecondPattern
        {
            get { return _SecondPattern; }
        }
        /// <summary>
        /// 取得毫秒不等式類別
        /// </summary>
        public MillisecondPattern MillisecondPattern
        {
            get { return _MillisecondPattern; }
        }
        #endregion

        #region 建構子
        /// <summary>
        /// 建構子
        /// </summary>
        public TimeSpanPattern()
        {
            Initialize();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            _ContentList = new List<DateTimePartialContent>();
            DateTimePartialContent EnumContent = DateTimePartialContent.Year;
            // Enum.GetNames lists names in ascending order of their underlying values, so the four
            // parts enter the list in that order; members without a case below are skipped.
            foreach (string Item in (Enum.GetNames(typeof(DateTimePartialContent))))
            {
                EnumContent = (DateTimePartialContent)Enum.Parse(typeof(DateTimePartialContent), Item);
                switch (EnumContent)
                {
                    case DateTimePartialContent.Hour:
                        _HourPattern = new HourPattern();
                        // Each part's initial Order is its enum value, which must pass CheckOrder;
                        // no OrderChanged handler is attached yet, so these assignments do not
                        // swap list entries.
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
                }
            }
            // Handlers are attached only after every part exists and has its initial Order,
            // because the order handler reads and writes all four parts and the list.
            _HourPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _MinutePattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _SecondPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);
            _MillisecondPattern.OrderChanged += new PatternOrderChangedEventHandler(OnPatternOrderChanged);

            _HourPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _MinutePattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _SecondPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);
            _MillisecondPattern.SeparatorChanged += new PatternSeparatorChangedEventHandler(OnPatternSeparatorChanged);

            // Each part gets its own closed generic handler, so one method forwards all four
            // specifier enum types.
            _HourPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<HourSpecifier>(OnPatternSpecifierChanged<HourSpecifier>);
            _MinutePattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<MinuteSpecifier>(OnPatternSpecifierChanged<MinuteSpecifier>);
            _SecondPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<SecondSpecifier>(OnPatternSpecifierChanged<SecondSpecifier>);
            _MillisecondPattern.SpecifierChanged += new PatternSpecifierChangedEventHandler<MillisecondSpecifier>(OnPatternSpecifierChanged<MillisecondSpecifier>);
        }
        internal static void CheckOrder(int ByOrder)
        {
            // The accepted range is 0 up to the number of DateTimePartialContent names minus one;
            // with 7 names that is 0 to 6. Anything outside it throws InvalidOperationException
            // with the range in its message.
            string[] ContentNameList = Enum.GetNames(typeof(DateTimePartialContent));
            int max = ContentNameList.Length - 1;
            if (ByOrder < 0 || ByOrder > max)
            {
                string Message = "指定的順序必須介於 0 ~ " + max.ToString() + " 之間";
                InvalidOperationException Ex = new InvalidOperationException(Message);
                throw Ex;
            }
        }
        /// <summary>
        /// 取得啟用的內容列表
        /// </summary>
        internal DateTimePartialContent[] GetEffectiveContentList()
        {
            // A new array is built on each call, so callers cannot alter _ContentList. For
            // example, if only Hour and Second have specifiers and the list reads Hour, Minute,
            // Second, Millisecond, the result is Hour, Second.
            List<DateTimePartialContent> EffectiveContentList = new List<DateTimePartialContent>();
            foreach (DateTimePartialContent Content in _ContentList)
            {
                switch (Content)
                {
                    case DateTimePartialContent.Hour:
                        if (_HourPattern.Specifier != HourSpecifier.None)
                            EffectiveContentList.Add(Content);
                        break;
                    case DateTimePartialContent.Minute:
                        if (_MinutePattern.Specifier != MinuteSpecifier.None)
                            EffectiveContentList.Add(Content);
                        break;
                    case DateTimePartialContent.Second:
                        if (_SecondPattern.Specifier != SecondSpecifier.None)
                            EffectiveContentList.Add(Content);
                        break;
                    case DateTimePartialContent.Millisecond:
                        if (_MillisecondPattern.Specifier != MillisecondSpecifier.None)
                            EffectiveContentList.Add(Content);
                        break;
                }
            }
            return EffectiveContentList.ToArray();
        }
        private void OnPatternSeparatorChanged(Object Sender, PatternSeparatorChangedEventArgs e)
        {
            // Forwards the change with this object as the sender, keeping the part's old and new
            // separator and its content tag.
            SeparatorChanged?.Invoke(this, new SeparatorChangedEventArgs(e.OriginSeparator, e.NewSeparator, e.PartialContent));
        }
        private void OnPatternSpecifierChanged<TSpecifier>(Object Sender, PatternSpecifierChangedEventArgs<TSpecifier> e)
        {
            // The specifier values are boxed to object, so one event type covers every part's
            // specifier enum.
            SpecifierChanged?.Invoke(this, new SpecifierChangedEventArgs(e.OriginSpecifier, e.NewSpecifier, e.PartialContent));
        }
        private void OnPatternOrderChanged(Object Sender, PatternOrderChangedEventArgs e)
        {
            // The changed part has already stored NewOrder, and both orders are used as list
            // indexes: the part at NewOrder moves to OriginOrder. With the list Hour, Minute,
            // Second, Millisecond and Second's Order going from 2 to 0, the list becomes Second,
            // Minute, Hour, Millisecond and Hour is given order 2.
            DateTimePartialContent TempContent = _ContentList[e.NewOrder];
            _ContentList[e.NewOrder] = e.PartialContent;
            _ContentList[e.OriginOrder] = TempContent;
            // SetOrder is used instead of the Order setter because the setter would raise
            // OrderChanged again, re-enter this handler and swap a second time.
            switch (TempContent)
            {
                case DateTimePartialContent.Hour:
                    _HourPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Minute:
                    _MinutePattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Second:
                    _SecondPattern.SetOrder(e.OriginOrder);
                    break;
                case DateTimePartialContent.Millisecond:
                    _MillisecondPattern.SetOrder(e.OriginOrder);
                    break;
            }
            // Raised after the list and both parts agree on the new positions, so a
            // TimeSpanFormatter rebuild sees the swapped order.
            OrderChanged?.Invoke(this, new OrderChangedEventArgs(e.OriginOrder, e.NewOrder, e.PartialContent));
        }
        #endregion

        #region 事件
        /// <summary>
        /// 當分隔字元改變時，引發的事件
        /// </summary>
        internal event SeparatorChangedEventHandler SeparatorChanged;
        /// <summary>
        /// 當說明元字改變時，引發的事件
        /// </summary>
        internal event SpecifierChangedEventHandler SpecifierChanged;
        /// <summary>
        /// 當順序改變時，引發的事件
        /// </summary>
        internal event OrderChangedEventHandler OrderChanged;
        #endregion
    }
}
