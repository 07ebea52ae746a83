using System;
using System.Reflection;

namespace DralaTix
{
    /// <summary>
    /// 需引用組件屬性類別
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
    public class ReferAssemblyNameAttribute : Attribute
    {
        /// <summary>
        /// 組件名稱
        /// </summary>
        private String _AssemblyName;

        /// <summary>
        /// 初始化 ReferAssemblyNameAttribute 的新執行個體。
        /// <param name="ByAssemblyName">參考組件。</param>
        /// </summary>
        public ReferAssemblyNameAttribute(String ByAssemblyName)
        {
            // The full name is stored as given, with no parsing or validation.
            this._AssemblyName = ByAssemblyName;
            this.Initialize();
        }

        /// <summary>
        /// 初始化 ReferAssemblyNameAttribute 的新執行個體。
        /// <param name="ByName">
        /// 參數 ByName 設定為 ReferAssemblyNameAttribute
        /// </param>
        /// <param name="ByVersion">
        /// 參數 ByVersion 設定為 ReferAssemblyNameAttribute
        /// </param>
        /// <param name="ByCulture">
        /// 參數 ByCulture 設定為 ReferAssemblyNameAttribute
        /// </param>
        /// <param name="ByPublicKeyToken">
        /// 參數 ByPublicKeyToken 設定為 ReferAssemblyNameAttribute
        /// </param>
        /// </summary>
        public ReferAssemblyNameAttribute(String ByName, String ByVersion, String ByCulture, String ByPublicKeyToken)
        {
            // Builds a full display name of the form "Name, Version=…, Culture=…,
            // PublicKeyToken=…". Null parts format as empty text after the "=".
            this._AssemblyName = String.Format("{0}, Version={1}, Culture={2}, PublicKeyToken={3}",
                ByName, ByVersion, ByCulture, ByPublicKeyToken);
            this.Initialize();
        }

        /// <summary>
        /// 起始化
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// 參考組件名稱
        /// </summary>
        public String AssemblyName
        {
            get
            {
                return this._AssemblyName;
            }
        }
    }
}
