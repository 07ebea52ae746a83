// A stand-in for the package Xamarin.Forms.Maps, written for this project: a point on the earth.
namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double ByLatitude, double ByLongitude)
        {
            this.Latitude = ByLatitude;
            this.Longitude = ByLongitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
