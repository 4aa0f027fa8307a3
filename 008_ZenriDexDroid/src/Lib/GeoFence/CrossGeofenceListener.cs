/*
 * The app's listener for geofence events, created by CrossGeofence.Initialize.
 */
using Plugin.Geofence;

namespace ZenriDex.Droid.Lib.GeoFence
{
    public class CrossGeofenceListener : IGeofenceListener
    {
        public void OnAppStarted()
        {
            System.Diagnostics.Debug.WriteLine("Geofence: app started");
        }
    }
}
