/*
 * Holds icon sizes, an icon margin and an image aspect as static values, scaled once by
 * Globals.GetScaleLengthSize when the class is first used, so pages size their icons alike by
 * reading these getters.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    #region IconStyle

    public static class IconStyle
    {
        #region Property

        private static readonly double _Size20 = Globals.GetScaleLengthSize(20);
        private static readonly double _Size24 = Globals.GetScaleLengthSize(24);
        private static readonly double _Size48 = Globals.GetScaleLengthSize(48);
        private static readonly double _Small = Globals.GetScaleLengthSize(10);
        private static readonly double _Margin = Globals.GetScaleLengthSize(2);
        /// <summary>
        /// AspectFit scales the image to fit inside its bounds while keeping its proportions, which
        /// can leave empty bands on one side.
        /// </summary>
        private static readonly Aspect _Aspect = Aspect.AspectFit;

        public static double Size20
        {
            get => _Size20;
        }

        public static double Size24 
        {
            get => _Size24;
        }

        public static double Size48
        {
            get => _Size48;
        }

        public static Aspect Aspect
        {
            get => _Aspect;
        }

        public static double Margin
        {
            get => _Margin;
        }

        #endregion
    }

    #endregion
}
