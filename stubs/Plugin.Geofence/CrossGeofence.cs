// Stand-in for the Xam.Plugin.Geofence library (Plugin.Geofence, not served here): the monitored
// regions and settings, and the Android set-up (implementation factory, listener). No location
// service reaches this process: regions are kept, and a crossing of a monitored region's border is
// raised by ReportTransition, which stands for the location service.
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

        /// <summary>
        /// The location service reports that the device crossed the border of a monitored region; as the
        /// plug-in's transition service does, the listener is told. A region not monitored is not reported.
        /// </summary>
        public static void ReportTransition(string regionId, GeofenceTransition transition)
        {
            if (Current.Regions.ContainsKey(regionId))
                GeofenceListener?.OnRegionStateChanged(new GeofenceResult { RegionId = regionId, Transition = transition });
        }

        /// <summary>Minimum movement in meters between location updates.</summary>
        public static float SmallestDisplacement { get; set; }

        public static GeofencePriority GeofencePriority { get; set; }
    }

    public enum GeofenceTransition
    {
        Entered,
        Exited,
        Stayed,
        Unknown
    }

    /// <summary>A region's state change: the region and how its border was crossed.</summary>
    public class GeofenceResult
    {
        public string RegionId { get; set; }
        public GeofenceTransition Transition { get; set; }
    }

    /// <summary>The app's geofence events (Android).</summary>
    public interface IGeofenceListener
    {
        void OnAppStarted();
        void OnRegionStateChanged(GeofenceResult result);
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
