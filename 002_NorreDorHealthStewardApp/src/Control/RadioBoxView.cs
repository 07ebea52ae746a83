/*
 * Radio-style checkable item that shows the radio icon when checked and a plain circle when not,
 * inheriting everything else from CheckableItemView.
 */
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    public class RadioBoxView : CheckableItemView
    {
        #region Protected Property
        protected override SvgImageSource CheckedIcon => SvgImages.Radio;

        protected override SvgImageSource UnCheckedIcon => SvgImages.Circle;
        #endregion

        public RadioBoxView() : base()
        {
        }
    }
}
