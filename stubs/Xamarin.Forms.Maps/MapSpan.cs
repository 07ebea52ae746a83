// A stand-in for the package Xamarin.Forms.Maps, written for this project: the region a map shows,
// a centre and the radius around it.
namespace Xamarin.Forms.Maps
{
    public class MapSpan
    {
        private MapSpan(Position ByCenter, Distance ByRadius)
        {
            this.Center = ByCenter;
            this.Radius = ByRadius;
        }

        public Position Center { get; }

        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position ByCenter, Distance ByRadius)
        {
            return new MapSpan(ByCenter, ByRadius);
        }
    }
}
