// A stand-in for the package Xamarin.Forms.Maps, written for this project: a length on the map.
namespace Xamarin.Forms.Maps
{
    public struct Distance
    {
        private const double MetersPerMile = 1609.344;

        private Distance(double ByMeters)
        {
            this.Meters = ByMeters;
        }

        public double Meters { get; }

        public static Distance FromMiles(double ByMiles)
        {
            return new Distance(ByMiles * MetersPerMile);
        }
    }
}
