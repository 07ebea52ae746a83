/*
 * Holds the MeridiemOfDay part of a date/time pattern: the selected specifier, the text derived
 * from it, the separator that follows it and its ordinal position. Assigning any of the three
 * through its public setter updates the field and then raises the matching internal event,
 * provided the value differs from the previous one. Creation through the internal constructor and
 * silent repositioning through SetOrder are left to an owning pattern.
 */
using PatternSeparatorChangedEventArgs = DralaTix.DateSystem.SeparatorChangedEventArgs;

namespace DralaTix.DateSystem
{
    /// <summary>
    /// 上 / 下午不等式類別
    /// </summary>
    public sealed class MeridiemOfDayPattern
    {
        #region 成員
        /// <summary>
        /// None after construction; the text below stays null until the Specifier setter runs.
        /// </summary>
        MeridiemOfDaySpecifier _Specifier;
        /// <summary>
        /// 上 / 下午不等式字串
        /// </summary>
        string _SpecifierString;
        #endregion

        #region 屬性
        /// <summary>
        /// 取得或設定，上 / 下午不等式類型
        /// </summary>
        public MeridiemOfDaySpecifier Specifier
        {
            get { return _Specifier; }
            set
            {
                #region 程式區
                MeridiemOfDaySpecifier oldSpecifier = _Specifier;
                MeridiemOfDaySpecifier newSpecifier = value;
                bool isSpecifierChanged = false;
                if (oldSpecifier != newSpecifier)
                    isSpecifierChanged = true;

                _Specifier = value;
                // The enum member's name is used verbatim as the format text, with no mapping and
                // no % prefix, so None becomes the text "None".
                _SpecifierString = value.ToString();

                // An identical assignment still rewrites the text but raises nothing; a real
                // change reports both values tagged MeridiemOfDay.
                if (isSpecifierChanged)
                    SpecifierChanged?.Invoke(this, new PatternSpecifierChangedEventArgs<MeridiemOfDaySpecifier>(oldSpecifier, newSpecifier, DateTimePartialContent.MeridiemOfDay));
                #endregion
            }
        }
        /// <summary>
        /// 取得上 / 下午不等式字串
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
                // Both sides are coalesced to "" before comparing, so null and empty count as the
                // same separator and switching between them is silent.
                if ((oldSeparator ?? "") != (newSeparator ?? ""))
                    isSeparatorChanged = true;

                _Separator = value;

                if (isSeparatorChanged)
                    SeparatorChanged?.Invoke(this, new PatternSeparatorChangedEventArgs(oldSeparator, newSeparator, DateTimePartialContent.MeridiemOfDay));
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
                // Checked before the old value is captured, so an out-of-range order throws
                // without changing state.
                DateTimePattern.CheckOrder(value);

                int oldOrder = _Order;
                int newOrder = value;
                bool isOrderChanged = false;
                if (oldOrder != newOrder)
                    isOrderChanged = true;

                _Order = value;

                // Listeners run after the field is updated, so reading Order inside a handler
                // returns the new position.
                if (isOrderChanged)
                    OrderChanged?.Invoke(this, new PatternOrderChangedEventArgs(oldOrder, newOrder, DateTimePartialContent.MeridiemOfDay));
                #endregion
            }
        }
        /// <summary>
        /// 取得內含的分段內容
        /// </summary>
        public DateTimePartialContent PartialContent
        {
            // Fixed tag that lets a container know which part this object stands for without
            // checking its type.
            get { return DateTimePartialContent.MeridiemOfDay; }
        }
        #endregion

        #region 建構子
        /// <summary>
        /// 建構子(内部型態)
        /// </summary>
        internal MeridiemOfDayPattern()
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
            // The separator and text fields keep their null defaults.
            _Specifier = MeridiemOfDaySpecifier.None;
            _Order = 0;
        }
        /// <summary>
        /// 設定順序
        /// </summary>
        /// <param name="ByOrder">指定順序，介於 0 ~ 6</param>
        internal void SetOrder(int ByOrder)
        {
            // No range check and no event: this is the path an owner uses to realign this part
            // after moving another one.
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
        internal event PatternSpecifierChangedEventHandler<MeridiemOfDaySpecifier> SpecifierChanged;
        /// <summary>
        /// 當順序改變時，引發的事件
        /// </summary>
        internal event PatternOrderChangedEventHandler OrderChanged;
        #endregion
    }
}
