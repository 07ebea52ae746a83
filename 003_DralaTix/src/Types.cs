using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaTix
{
    /// <summary>
    /// 提供類型類別及操作
    /// </summary>
    public static class Types
    {
        /// <summary>
        /// 是否具備介面
        /// </summary>
        /// <param name="ByType">檢查的類型</param>
        /// <param name="ByInterfaceType">介面類型</param>
        /// <returns>是否具備介面</returns>
        public static bool HasInterface(Type ByType, Type ByInterfaceType)
        {
            // Interfaces are matched by exact Type equality, so an open generic interface never
            // matches a closed one the type implements.
            Type[] Types = ByType.GetInterfaces();
            IEnumerable<Type> Queryable = Types.Where(Type => Type.Equals(ByInterfaceType));
            return Queryable.Any();
        }

        /// <summary>
        /// 建立類型實體
        /// </summary>
        /// <param name="ByType">類型</param>
        /// <returns>類型實體</returns>
        public static object CreateInstance(Type ByType)
        {
            // Requires a public parameterless constructor on ByType; otherwise Activator throws
            // rather than returning null.
            return Activator.CreateInstance(ByType);
        }
    }
}
