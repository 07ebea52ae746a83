// A stand-in for the package Xamarin.Forms.Maps, written for this project: a marked place on a map.
namespace Xamarin.Forms.Maps
{
    public class Pin
    {
        public string Label { get; set; }

        public string Address { get; set; }

        public PinType Type { get; set; }

        public Position Position { get; set; }
    }

    public enum PinType
    {
        Place
    }
}
