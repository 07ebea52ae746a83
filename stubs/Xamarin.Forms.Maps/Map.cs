// A stand-in for the package Xamarin.Forms.Maps, written for this project: the map view. No map
// is drawn; it keeps its pins, its map type and the region it was last moved to.
using System.Collections.Generic;

namespace Xamarin.Forms.Maps
{
    public class Map : View
    {
        public Map(MapSpan ByRegion)
        {
            this.VisibleRegion = ByRegion;
        }

        public IList<Pin> Pins { get; } = new List<Pin>();

        public MapType MapType { get; set; }

        public bool IsShowingUser { get; set; }

        public MapSpan VisibleRegion { get; private set; }

        public void MoveToRegion(MapSpan ByRegion)
        {
            this.VisibleRegion = ByRegion;
        }
    }

    public enum MapType
    {
        Street
    }
}
