using System;

namespace DralaTix
{
    /// <summary>
    /// 指定標註類別為單元測試中所使用大小的提供者。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class UITestDimensionProviderAttribute : Attribute
    {
        /// <summary>
        /// 初始化 UITestDimensionProviderAttribute 類別的新執行個體。
        /// </summary>
        public UITestDimensionProviderAttribute()
            : base()
        {
        }
    }
}
