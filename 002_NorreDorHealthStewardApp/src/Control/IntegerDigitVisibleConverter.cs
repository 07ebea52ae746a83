using System;
using System.Data.SqlTypes;
using System.Globalization;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 整數的位數是否大於指定位數
    /// </summary>
    class IntegerDigitVisibleConverter : IValueConverter
    {
        /// <summary>
        /// 依位數傳回List的Header是否可見
        /// </summary>
        /// <param name="ByValue"></param>
        /// <param name="ByTargetType"></param>
        /// <param name="ByParameter"></param>
        /// <param name="ByCulture"></param>
        /// <returns></returns>
        public object Convert(object ByValue, Type ByTargetType, object ByParameter, CultureInfo ByCulture)
        {
            // The value must be a boxed int, or this cast throws. A null parameter converts to 0.
            int length = (int)ByValue;
            int width = System.Convert.ToInt32(ByParameter);
            // Visible only when the value exceeds the parameter. With parameter "3", a value of 4
            // gives true and a value of 3 gives false.
            return width < length;
        }
        /// <summary>
        /// 一般未使用的轉換
        /// </summary>
        /// <param name="ByValue"></param>
        /// <param name="ByTargetType"></param>
        /// <param name="ByParameter"></param>
        /// <param name="ByCulture"></param>
        /// <returns></returns>
        public object ConvertBack(object ByValue, Type ByTargetType, object ByParameter, CultureInfo ByCulture)
        {
            throw new NotSupportedException();
        }
    }
}
