/*
 * Immutable latitude and longitude pair; the values are fixed by the constructor and cannot be
 * changed afterward.
 */
namespace ZenriDex.Models.GeoFence
{
    public class Coordinate
    {
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
        public Coordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
