using System;

namespace DralaTix
{
    /// <summary>
    /// 屬性忽略類別
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class PropertyIgnoreAttribute : Attribute
    {
        /// <summary>
        /// 初始化 PropertyIgnoreAttribute 的新執行個體。
        /// </summary>
        public PropertyIgnoreAttribute()
        {
        }
    }
}
