using System;

namespace DralaTix.Validation
{
    /// <summary>
    /// 日期範圍驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public partial class DateRangeValidationAttribute : DateTimeRangeValidationAttribute
    {
        #region 方法
        /// <summary>
        /// 初始化日期範圍驗證屬性
        /// </summary>
        public DateRangeValidationAttribute() : this(DateTimeFormatType.YYYYMMDD2)
        {

        }

        /// <summary>
        /// 初始化日期範圍驗證屬性
        /// </summary>
        /// <param name="ByMinimum">下限</param>
        /// <param name="ByMaximum">上限</param>
        public DateRangeValidationAttribute(DateTime ByMinimum, DateTime ByMaximum) : this(DateTimeFormatType.YYYYMMDD2, ByMinimum.Date, ByMaximum.Date)
        {

        }

        /// <summary>
        /// 初始化日期範圍驗證屬性
        /// </summary>
        /// <param name="ByFormat">日期格式</param>
        /// <param name="ByMinimum">下限</param>
        /// <param name="ByMaximum">上限</param>
        public DateRangeValidationAttribute(DateTimeFormatType ByFormat, DateTime ByMinimum, DateTime ByMaximum) : base(ByFormat, ByMinimum.Date, ByMaximum.Date)
        {
        }
        #endregion
    }
}
