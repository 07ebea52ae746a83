/*
 * Marks a class with a single text description that is read back through the Description property.
 * It can appear at most once per class and is not inherited by subclasses.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace DralaTix
{
    /// <summary>
    /// 用以說明 DimensionProvider 類別所描述的作用為何
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class UITestDimensionProviderDescriptionAttribute : Attribute
    {
        /// <summary>
        /// 建構式
        /// </summary>
        public UITestDimensionProviderDescriptionAttribute(String ByDescription)
        {
            // The string is stored as given, with no check for null or empty text.
            this._Description = ByDescription;
        }

        private String _Description;

        #region 屬性集合
        public String Description
        {
            get
            {
                return this._Description;
            }
        }
        #endregion
    }
}
