using System;

namespace DralaTix.Validation
{
    public partial class DateRangeValidationAttribute
    {
        /// <summary>
        /// A date in the given format, with no bound beyond the whole DateTime range.
        /// </summary>
        /// <param name="ByFormat">日期格式</param>
        public DateRangeValidationAttribute(DateTimeFormatType ByFormat) : this(ByFormat, DateTime.MinValue, DateTime.MaxValue)
        {
        }
    }
}
