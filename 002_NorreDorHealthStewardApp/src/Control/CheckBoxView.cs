/*
 * Replaces the checked and unchecked icons of CheckableItemView with the CheckBox and Square SVG
 * images.
 */
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    public class CheckBoxView : CheckableItemView
    {
        protected override SvgImageSource CheckedIcon => SvgImages.CheckBox;

        protected override SvgImageSource UnCheckedIcon => SvgImages.Square;
    }
}
