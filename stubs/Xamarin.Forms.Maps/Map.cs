// A stand-in for the package Xamarin.Forms.Maps, written for this project: the map view. No map
// is drawn; it keeps its pins and its map type.
using System.Collections.Generic;

namespace Xamarin.Forms.Maps
{
    public class Map : View
    {
        public Map(MapSpan ByRegion)
        {
        }

        public IList<Pin> Pins { get; } = new List<Pin>();

        public MapType MapType { get; set; }

        public bool IsShowingUser { get; set; }

        public void MoveToRegion(MapSpan ByRegion)
        {
        }
    }

    public enum MapType
    {
        Street
    }
}
