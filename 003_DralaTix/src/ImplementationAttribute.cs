/*
 * Marks a class with a list of interface types, and refuses to build the attribute if any listed
 * type is not an interface.
 */
using System;

namespace DralaTix
{
    /// <summary>
    /// 實作型別屬性類別
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ImplementationAttribute : Attribute
    {
        /// <summary>
        /// 實作的型別
        /// </summary>
        private Type[] _ImplementationTypes;

        /// <summary>
        /// 初始化 ImplementationAttribute 的新執行個體。
        /// </summary>
        public ImplementationAttribute()
        {
            this.Initialize();
        }

        /// <summary>
        /// 初始化 ImplementationAttribute 的新執行個體。
        /// <param name="ByImplementationTypes">實作的型別集合</param>
        /// </summary>
        public ImplementationAttribute(params Type[] ByImplementationTypes)
        {
            // The parameterless constructor and a null array both leave ImplementationTypes null,
            // so readers must handle null as well as an array.
            if (ByImplementationTypes != null)
            {
                foreach (Type AType in ByImplementationTypes)
                {
                    // Stops at the first type that is not an interface and throws, naming that
                    // type. Because attribute constructors run when the attribute is read through
                    // reflection, the exception surfaces at that call.
                    if (!AType.IsInterface)
                        throw new ArgumentException("型別 '" + AType.FullName + "' 不是一個介面");
                }
            }

            this._ImplementationTypes = ByImplementationTypes;
            this.Initialize();
        }

        /// <summary>
        /// 起始化
        /// </summary>
        private void Initialize()
        {

        }

        /// <summary>
        /// 實作型別集合
        /// </summary>
        public Type[] ImplementationTypes
        {
            get
            {
                return this._ImplementationTypes;
            }
        }
    }
}
