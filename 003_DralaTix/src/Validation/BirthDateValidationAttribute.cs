using System;

namespace DralaTix.Validation
{
    /// <summary>
    /// 出生日期驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class BirthDateValidationAttribute : DateRangeValidationAttribute
    {
        #region 方法
        /// <summary>
        /// 初始化出生日期驗證屬性
        /// </summary>
        public BirthDateValidationAttribute() : base(DateTime.MinValue, DateTime.Now.Date)
        {

        }
        #endregion
    }
}
