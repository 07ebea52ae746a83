/*
 * Defines page spacing: a margin, a padding and a navigation bar height, each scaled once on first
 * use. It also holds Thickness presets derived from the margin and padding, and all of them are
 * exposed through static getters.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    #region PageStyle

    public static class PageStyle
    {
        #region Property

        private static readonly double _Margin = Globals.GetScaleLengthSize(14);
        private static readonly double _Padding = Globals.GetScaleLengthSize(14);
        private static readonly double _NavHeight = Globals.GetScaleLengthSize(60);
        /// <summary>
        /// These fields read _Padding and _Margin, so they must stay below them: static
        /// initializers run in text order, and a field read before its initializer has run is still
        /// 0.
        /// </summary>
        private static readonly Thickness _PaddingX = new Thickness(_Padding, 0);
        /// <summary>
        /// Thickness takes left, top, right and bottom here: full margin at the sides and half
        /// above and below, so a scaled margin of 14 gives 14, 7, 14, 7.
        /// </summary>
        private static readonly Thickness _MarginAround = new Thickness(_Margin, _Margin / 2, _Margin, _Margin / 2);
        private static readonly Thickness _MarginYAround = new Thickness(0, _Margin / 2, 0, _Margin / 2);
        /// <summary>
        /// The two-argument Thickness sets left and right from the first value and top and bottom
        /// from the second.
        /// </summary>
        private static readonly Thickness _MarginX = new Thickness(_Margin, 0);
        private static readonly Thickness _MarginY = new Thickness(0, _Margin);
        private static readonly Thickness _MarginBottom = new Thickness(0, 0, 0, _Margin);

        public static double Margin
        {
            get => _Margin;
        }

        public static Thickness MarginAround
        {
            get => _MarginAround;
        }

        public static Thickness MarginYAround
        {
            get => _MarginYAround;
        }

        public static Thickness MarginX
        {
            get => _MarginX;
        }

        public static Thickness MarginY
        {
            get => _MarginY;
        }

        public static Thickness MarginBottom
        {
            get => _MarginBottom;
        }

        public static double Padding
        {
            get => _Padding;
        }

        public static Thickness PaddingX
        {
            get => _PaddingX;
        }

        public static double NavHeight
        {
            get => _NavHeight;
        }

        #endregion
    }

    #endregion
}
