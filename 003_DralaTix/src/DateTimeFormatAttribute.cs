using System;
using System.Globalization;

namespace DralaTix
{
    /// <summary>
    /// Attribute specify the DateTime format.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DateTimeFormatAttribute : Attribute
    {
        #region Private fields.
        /// <summary>
        /// Stored exactly as given; the constructor does no null or validity check on the format.
        /// </summary>
        private String _Format;
        private CultureInfo _CultureInfo;
        #endregion

        #region Public properties.
        /// <summary>
        /// Specified DateTime format.
        /// </summary>
        public String Format
        {
            get { return this._Format; }
        }

        /// <summary>
        /// Specified used culture info.
        /// </summary>
        public CultureInfo CultureInfo
        {
            get { return this._CultureInfo; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of this attribute.
        /// </summary>
        /// <param name="ByFormat">Specified format string.</param>
        public DateTimeFormatAttribute(String ByFormat)
            : this(ByFormat, CultureInfo.InvariantCulture)
        {
        }

        /// <summary>
        /// Initializes a new instance of this attribute.
        /// </summary>
        /// <param name="ByFormat">Specified format string.</param>
        /// <param name="ByCultureInfo">Specified culture info.</param>
        public DateTimeFormatAttribute(String ByFormat, CultureInfo ByCultureInfo)
        {
            this._Format = ByFormat;
            // A null culture is kept as null; the attribute does not substitute a default.
            this._CultureInfo = ByCultureInfo;
        }
        #endregion
    }
}
