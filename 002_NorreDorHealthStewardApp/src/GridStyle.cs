/*
 * Supplies fixed row and column sizes for grids, each built once as a static value when the class
 * is first touched and read back through static getters, so every layout that uses one of these
 * sizes gets the same scaled figure.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    #region GridStyle

    public class GridStyle
    {
        #region Property

        /// <summary>
        /// A GridLength built from a plain double is an absolute length in device-independent
        /// units, not a star or auto size, so rows given these sizes do not stretch with the grid.
        /// </summary>
        private static readonly GridLength _ListViewTitle = new GridLength(Globals.GetScaleLengthSize(35));
        private static readonly GridLength _PickerHeight = new GridLength(ContainerStyle.PickerHeight);
        private static readonly GridLength _FilledEntryHeight = new GridLength(ContainerStyle.FilledEntryHeight);
        private static readonly GridLength _BasicHeight = new GridLength(Globals.GetScaleLengthSize(60));
        private static readonly GridLength _BoxViewHeight = new GridLength(ControlStyle.BoxViewHeight);
        private static readonly GridLength _BorderBottomHeight = new GridLength(ControlStyle.BorderBottomHeight);

        public static GridLength ListViewTitle
        {
            get => _ListViewTitle;
        }

        public static GridLength BasicHeight
        {
            get => _BasicHeight;
        }

        public static GridLength BoxViewHeight
        {
            get => _BoxViewHeight;
        }

        public static GridLength BorderBottomHeight
        {
            get => _BorderBottomHeight;
        }

        #endregion
    }

    #endregion
}
