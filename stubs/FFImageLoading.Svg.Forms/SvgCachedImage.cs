// A stand-in for the package FFImageLoading.Svg.Forms, written for this project: the view that
// shows an SVG image. Here it is a plain Forms Image; no SVG is rasterised.
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : Image
    {
    }
}
