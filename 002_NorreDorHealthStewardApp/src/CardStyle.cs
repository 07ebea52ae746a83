/*
 * Keeps shared card spacing and font sizes. Lengths are scaled once, when the class is first used,
 * and stored; font sizes are read from the material typography on each access.
 */
using DralaTix.MaterialDesign.Typography;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    #region CardStyle

    /// <summary>
    /// Spacing and type sizes of the cards (StandardFrame blocks); lengths are scaled once, like
    /// PageStyle, and font sizes follow the material typography.
    /// </summary>
    public static class CardStyle
    {
        #region Property

        private static readonly double _Spacing = Globals.GetScaleLengthSize(10);
        private static readonly Thickness _Padding = new Thickness(Globals.GetScaleLengthSize(14));
        /// <summary>
        /// Static fields are set up in the order they are written, so _Spacing must stay above this
        /// line or it would read 0. If the scaled spacing is 10, the margin is 10, 5, 10, 5.
        /// </summary>
        private static readonly Thickness _MarginAround = new Thickness(_Spacing, _Spacing / 2, _Spacing, _Spacing / 2);

        public static double Spacing
        {
            get => _Spacing;
        }

        public static Thickness Padding
        {
            get => _Padding;
        }

        public static Thickness MarginAround
        {
            get => _MarginAround;
        }

        public static MaterialTypography PrimaryTitleFont
        {
            get => MaterialTypography.Title;
        }

        public static double PrimaryTitleFontSize
        {
            // RelativeSize is read on each access, not cached like the lengths.
            get => PrimaryTitleFont.RelativeSize;
        }

        public static double SecondaryTitleFontSize
        {
            get => MaterialTypography.Subhead.RelativeSize;
        }

        public static double ContentFontSize
        {
            get => MaterialTypography.Body1.RelativeSize;
        }

        #endregion
    }

    #endregion
}
