/*
 * The geofence instance the Android heads use (they may replace Current with their own
 * implementation); by default the shared Plugin.Geofence one.
 */
namespace ZenriDex.Data.Geo
{
    using Plugin.Geofence;

    public static class CrossGeofence
    {
        public static IGeofence Current { get; set; } = Plugin.Geofence.CrossGeofence.Current;

        public static float SmallestDisplacement { get; set; }
    }
}
