using System;

namespace DralaTix
{
    /// <summary>
    /// 顯示屬性相關的 Attribute 。
    /// 處理數值對顯示文字串的定義與預覽
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    [Obsolete("請改用 EnumMemberInfoAttribute", true)]
    public class EnumMemberAttribute : Attribute
    {
        #region 私用欄位
        /// <summary>
        /// 顯示文字串
        /// </summary>
        private String _Display;
        /// <summary>
        /// 語系
        /// </summary>
        private Language _Language;
        #endregion

        #region 公開屬性
        /// <summary>
        /// 取得顯示用字串
        /// </summary>
        public String Display
        {
            get
            {
                return this._Display;
            }
        }

        /// <summary>
        /// 取得語系
        /// </summary>
        public Language Language
        {
            get
            {
                return this._Language;
            }
        }

        /// <summary>
        /// 取得或設定Tag
        /// </summary>
        public Object Tag
        {
            get;
            set;
        }
        #endregion

        #region 建構式
        /// <summary>
        /// 初始化 EnumMemberAttribute 的新執行個體。
        /// <param name="ByDisplay">參數 ByDisplay 設定為 EnumMemberAttribute 中 Display 屬性的初始值。</param>
        /// </summary>
        public EnumMemberAttribute(String ByDisplay)
            : this(Language.Default, ByDisplay)
        {
        }

        /// <summary>
        /// 初始化 EnumMemberAttribute 的新執行個體。
        /// <param name="ByLanguage">
        /// 參數 ByLanguage 設定為 EnumMemberAttribute 中 Language 屬性的初始值。
        /// </param>
        /// <param name="ByDisplay">參數 ByDisplay 設定為 EnumMemberAttribute 中 Display 屬性的初始值。</param>
        /// </summary>
        public EnumMemberAttribute(Language ByLanguage, String ByDisplay)
        {
            this._Language = ByLanguage;
            this._Display = ByDisplay;
        }
        #endregion
    }
}
