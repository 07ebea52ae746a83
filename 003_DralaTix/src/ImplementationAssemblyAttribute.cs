using System;
using System.Reflection;

namespace DralaTix
{
    /// <summary>
    /// 實作組件屬性類別
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public class ImplementationAssemblyAttribute : Attribute
    {
        /// <summary>
        /// 初始化 ImplementationAssemblyAttribute 的新執行個體。
        /// </summary>
        public ImplementationAssemblyAttribute()
        {
            // The constructor only runs an empty hook; the attribute carries no data and acts
            // purely as a marker on the assembly.
            this.Initialize();
        }

        /// <summary>
        /// 起始化
        /// </summary>
        private void Initialize()
        {
        }
    }
}
