// Stand-in for the Xam.Plugin.Geofence library (Plugin.Geofence, not served here): the monitored
// regions and settings, and the Android set-up (implementation factory, listener). No location
// service reaches this process, so regions are only kept.
using System;
using System.Collections.Generic;

namespace Plugin.Geofence
{
    /// <summary>The order matters: the values 0-5 are stored and index a list.</summary>
    public enum GeofencePriority
    {
        BalancedPower,
        HighAccuracy,
        AcceptableAccuracy,
        MediumAccuracy,
        LowAccuracy,
        LowestAccuracy
    }

    public class GeofenceCircularRegion
    {
        public GeofenceCircularRegion(string id, double centerLatitude, double centerLongitude, double radius)
        {
            Id = id;
            Latitude = centerLatitude;
            Longitude = centerLongitude;
            Radius = radius;
        }

        public string Id { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>In meters.</summary>
        public double Radius { get; set; }

        public bool NotifyOnStay { get; set; }
        public bool ShowNotification { get; set; } = true;
        public TimeSpan StayedInThresholdDuration { get; set; }
    }

    public interface IGeofence
    {
        IReadOnlyDictionary<string, GeofenceCircularRegion> Regions { get; }
        bool IsMonitoring { get; }
        void StartMonitoring(GeofenceCircularRegion region);
        void StopMonitoring(string regionIdentifier);
    }

    public static class CrossGeofence
    {
        public static IGeofence Current { get; private set; } = new GeofenceImplementation();

        /// <summary>Notification icon (Android resource id).</summary>
        public static int IconResource { get; set; }

        public static IGeofenceListener GeofenceListener { get; private set; }

        /// <summary>
        /// Android set-up: Current becomes the factory's implementation and GeofenceListener a new
        /// TListener. No permission is asked for in this process.
        /// </summary>
        public static void Initialize<TListener>(Func<IGeofence> implementationFactory, GeofencePriority priority, float smallestDisplacement, bool requestNotificationPermission, bool requestLocationPermission)
            where TListener : IGeofenceListener, new()
        {
            Current = implementationFactory();
            GeofencePriority = priority;
            SmallestDisplacement = smallestDisplacement;
            GeofenceListener = new TListener();
        }

        /// <summary>Minimum movement in meters between location updates.</summary>
        public static float SmallestDisplacement { get; set; }

        public static GeofencePriority GeofencePriority { get; set; }
    }

    /// <summary>The app's geofence events (Android).</summary>
    public interface IGeofenceListener
    {
        void OnAppStarted();
    }

    /// <summary>Internal, so that it doesn't clash with an app's own GeofenceImplementation.</summary>
    class GeofenceImplementation : IGeofence
    {
        readonly Dictionary<string, GeofenceCircularRegion> regions = new Dictionary<string, GeofenceCircularRegion>();

        public IReadOnlyDictionary<string, GeofenceCircularRegion> Regions => regions;

        public bool IsMonitoring => regions.Count > 0;

        /// <summary>A region with the same id replaces the one monitored before.</summary>
        public void StartMonitoring(GeofenceCircularRegion region) => regions[region.Id] = region;

        public void StopMonitoring(string regionIdentifier) => regions.Remove(regionIdentifier);
    }
}
