// Stand-in for the Xam.Plugin.Geofence library (Plugin.Geofence, not served here): the monitored
// regions and settings. No location service reaches this process, so regions are only kept.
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
        public static IGeofence Current { get; } = new GeofenceImplementation();

        /// <summary>Minimum movement in meters between location updates.</summary>
        public static float SmallestDisplacement { get; set; }

        public static GeofencePriority GeofencePriority { get; set; }
    }

    public class GeofenceImplementation : IGeofence
    {
        readonly Dictionary<string, GeofenceCircularRegion> regions = new Dictionary<string, GeofenceCircularRegion>();

        public IReadOnlyDictionary<string, GeofenceCircularRegion> Regions => regions;

        public bool IsMonitoring => regions.Count > 0;

        /// <summary>A region with the same id replaces the one monitored before.</summary>
        public void StartMonitoring(GeofenceCircularRegion region) => regions[region.Id] = region;

        public void StopMonitoring(string regionIdentifier) => regions.Remove(regionIdentifier);
    }
}
