/*
 * The app's named colours. Each is parsed from its hex string once, when the class is first used,
 * and its getter-only property then returns that same value every time.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    #region ColorPicker

    /// <summary>
    /// The app's named colours.
    /// </summary>
    public static class ColorPicker
    {
        #region Property

        public static Color Background { get; } = Color.FromHex("#F2F2F2");
        public static Color BlackLight { get; } = Color.FromHex("#424242");
        public static Color Blue { get; } = Color.FromHex("#2196F3");
        public static Color Gray { get; } = Color.FromHex("#9E9E9E");
        public static Color GrayBlueDark { get; } = Color.FromHex("#455A64");
        public static Color GrayDark { get; } = Color.FromHex("#616161");
        public static Color GrayLight { get; } = Color.FromHex("#E0E0E0");
        /// <summary>
        /// ConsultMessageView paints the reader's own messages Orange and the other side's messages
        /// GrayLight.
        /// </summary>
        public static Color Orange { get; } = Color.FromHex("#FF9800");
        public static Color Red { get; } = Color.FromHex("#F44336");

        #endregion
    }

    #endregion
}
