// A stand-in for the package FFImageLoading.Svg.Forms, written for this project: the image source
// of an SVG image. The app only passes it around as a value, so it holds nothing.
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgImageSource : ImageSource
    {
    }
}
