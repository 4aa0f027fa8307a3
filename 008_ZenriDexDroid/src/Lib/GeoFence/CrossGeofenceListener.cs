/*
 * The app's listener for geofence events, created by CrossGeofence.Initialize. Entering or leaving a
 * home's region (whose id is the home's gateway id, see PhoneService) reports this phone at home or
 * away to the backend's phone status address, with the signed-in user's access token.
 */
using System;
using Plugin.Geofence;
using Xamarin.Forms;
using ZenriDex.Authentication;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Phone;
using ZenriDex.Droid.Lib.DependencyClasses;

namespace ZenriDex.Droid.Lib.GeoFence
{
    public class CrossGeofenceListener : IGeofenceListener
    {
        public void OnAppStarted()
        {
            System.Diagnostics.Debug.WriteLine("Geofence: app started");
        }

        // A stay in the region (reported after its threshold) counts as at home too.
        public void OnRegionStateChanged(GeofenceResult result)
        {
            if (result.Transition == GeofenceTransition.Unknown)
                return;
            try
            {
                var configuration = DependencyService.Get<IConfigurationService>();
                var url = configuration.GetApplicationConfigurationValue(configuration.GetCurrentEnvironmentKey() + "_phone_status_url");
                var token = new TokenStore(new SecureStorage()).GetTokenAsync().Result;
                DependencyService.Get<IPhoneService>().ChangePhoneStatus(result.RegionId, ZenriDex.Helper.Helper.GetDeviceIdForPhone(),
                    result.Transition == GeofenceTransition.Exited ? "away" : "home", url, "Bearer " + token);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Geofence: status not reported: " + e.Message);
            }
        }
    }
}
