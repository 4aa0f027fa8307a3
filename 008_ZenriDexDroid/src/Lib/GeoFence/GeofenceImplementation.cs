/*
 * The app's geofence implementation, handed to CrossGeofence.Initialize. It keeps the monitored
 * regions; CheckPermissions tells whether the location permissions that geofencing needs (fine and
 * background location) are granted.
 */
using System.Collections.Generic;
using Android.Content.PM;
using Plugin.Geofence;

namespace ZenriDex.Droid.Lib.GeoFence
{
    public class GeofenceImplementation : IGeofence
    {
        readonly Dictionary<string, GeofenceCircularRegion> regions = new Dictionary<string, GeofenceCircularRegion>();

        public IReadOnlyDictionary<string, GeofenceCircularRegion> Regions => regions;

        public bool IsMonitoring => regions.Count > 0;

        public void StartMonitoring(GeofenceCircularRegion region) => regions[region.Id] = region;

        public void StopMonitoring(string regionIdentifier) => regions.Remove(regionIdentifier);

        public static bool CheckPermissions()
        {
            var context = Android.App.Application.Context;
            return context.CheckSelfPermission("android.permission.ACCESS_FINE_LOCATION") == Permission.Granted
                && context.CheckSelfPermission("android.permission.ACCESS_BACKGROUND_LOCATION") == Permission.Granted;
        }
    }
}
