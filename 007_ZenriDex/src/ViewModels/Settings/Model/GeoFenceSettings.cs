/*
 * The geofence settings edited on the geofence settings page: radius, accuracy, the smallest
 * distance between location updates (metres) and how long the phone must stay inside.
 */
using System;
using Plugin.Geofence;
using Xamarin.Forms.Maps;

namespace ZenriDex.ViewModels.Settings.Model
{
    public class GeoFenceSettings
    {
        public Distance Radius { get; set; }
        public GeofencePriority Accuracy { get; set; }
        public float SmallestDistanceUpdate { get; set; }
        public TimeSpan StayedInThresholdDuration { get; set; }
    }
}
