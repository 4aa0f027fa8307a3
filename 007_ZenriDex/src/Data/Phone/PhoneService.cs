/*
 * Manages this app's phones on a home gateway and the local geofence that reports the phone's
 * presence. Create, disable and enable are sent over App.WebsocketManager as "gatewayAction"
 * requests on the "geofence" module, aimed at the selected gateway in App.State. Phones are read
 * back from device reports by finding the incap whose cluster_id is "FFAD". Geofence changes go to
 * Data.Geo.CrossGeofence on Android and to Plugin.Geofence elsewhere, and a region is kept only
 * while the gateway's geofence_status is on, this phone's tracking is on and its mode is
 * realitime. A "StopService" message carries true when monitoring ends and false when an Android
 * region is set up.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using Flurl.Http;

using Plugin.Geofence;

using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Phone.Model;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Device;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;

using Xamarin.Essentials;
using Xamarin.Forms;
using DeviceInfo = Xamarin.Essentials.DeviceInfo;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Data.Phone.PhoneService))]
namespace ZenriDex.Data.Phone
{
    public class PhoneService : IPhoneService
    {
        protected ILogger Logger { get; }

        public PhoneService()
        {
            // The ILogManager must already be registered with DependencyService when this service
            // is built, because the logger is fetched only once, here.
            Logger = DependencyService.Get<ILogManager>().GetLog("/Users/runner/work/1/s/ZalsaTor/Data/Phone/PhoneService.cs");
        }
        /// <summary>
        /// Any exception, including a null response failing at response.data, is logged and turned
        /// into a null result, so callers must handle null.
        /// </summary>
        public async Task<GatewayInfoData> GetGatewayInfo(string gatewayId)
        {
            try
            {
                GatewayInfoPhoneRequest request = new GatewayInfoPhoneRequest { gatewayId = gatewayId, phoneId = Helper.Helper.GetDeviceIdForPhone(), action = "gatewayInfo", channel = "brivalia" };
                GatewayInfoResponse response = await App.WebsocketManager.SendAsync<GatewayInfoPhoneRequest, GatewayInfoResponse>(request,default);
                return response.data;
            }
            catch (Exception ex)
            {
                Helper.Helper.Log($"{ex}");
                return null;
            }
        }

        /// <summary>
        /// Unlike GetGatewayInfo this has no catch, so send failures reach the caller, and a null
        /// response fails at the log line.
        /// </summary>
        public async Task<CreatePhoneResponse> CreatePhone(string phoneId, string phonename, bool trackingEnabled, int phoneMode)
        {
            CreatePhoneRequest createPhoneRequest = new CreatePhoneRequest
            {
                gatewayId = ((App)Application.Current).State.SelectedGateway.gatewayId,
                @params = new List<PhoneParam>
                {
                    new PhoneParam
                    {
                        id = phoneId,
                        name = phonename,
                        enabled = trackingEnabled,
                        mode = phoneMode
                    }
                },
                function = "create_phone",
                module = "geofence",
                action = "gatewayAction",
                channel = "brivalia"
            };
            CreatePhoneResponse response = await App.WebsocketManager.SendAsync<CreatePhoneRequest, CreatePhoneResponse>(createPhoneRequest, default);
            Helper.Helper.Log($"CreatePhone status = {response.status} Length = {response.data?.Length}");
            return response;
        }

        /// <summary>
        /// Only the device is removed; the local geofence is stopped separately, by
        /// OnDeletePhoneHandler.
        /// </summary>
        public async Task<DeviceRemoveResponse> DeletePhone(string phoneId)
        {
            DeviceRemoveResponse response = await DependencyService.Get<IDeviceService>().DeviceRemoveAsync(phoneId);
            Helper.Helper.Log($"DeletePhone status = {response.status} Length = {response.data}");
            return response;
        }

        /// <summary>
        /// The gateway request is sent first, and local teardown follows only for this device's own
        /// id. A teardown failure is logged and the gateway response is still returned.
        /// </summary>
        public async Task<DisablePhoneResponse> DisablePhone(string phoneId)
        {
            DisablePhoneRequest disablePhoneRequest = new DisablePhoneRequest
            {
                gatewayId = ((App)Application.Current).State.SelectedGateway.gatewayId,
                @params = new List<PhoneParam>
                {
                    new PhoneParam
                    {
                        id = phoneId
                    }
                },
                function = "disable_phone",
                module = "geofence",
                action = "gatewayAction",
                channel = "brivalia"
            };
            DisablePhoneResponse response = await App.WebsocketManager.SendAsync<DisablePhoneRequest, DisablePhoneResponse>(disablePhoneRequest,default);
            try
            {
                if (string.Equals(phoneId, Helper.Helper.GetDeviceIdForPhone()))
                {
                    ((App)Application.Current).State.CurrentGateway.geofence = false;
                    string selectedGatewayId = ((App)Application.Current).State.SelectedGateway.gatewayId;
                    // Regions live in a platform-specific geofence instance, so a region must be
                    // stopped on the same instance that started it.
                    if (DeviceInfo.Platform == DevicePlatform.Android)
                    {
                        Data.Geo.CrossGeofence.Current.StopMonitoring(selectedGatewayId);
                    }
                    else
                    {
                        Plugin.Geofence.CrossGeofence.Current.StopMonitoring(selectedGatewayId);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Helper.Log($"Error while stopping monitoring: {ex}");
            }
            Helper.Helper.Log("DisablePhone status = " + response.status);
            return response;
        }

        /// <summary>
        /// Only marks CurrentGateway.geofence as true for this phone and starts no region. A region
        /// is created later by StartGeofenceMonitoringIfRequired, for example through UpdatePhone.
        /// </summary>
        [Obsolete]
        public async Task<EnablePhoneResponse> EnablePhone(string phoneId)
        {
            EnablePhoneRequest request = new EnablePhoneRequest
            {
                gatewayId = ((App)Application.Current).State.SelectedGateway.gatewayId,
                @params = new List<PhoneParam>
                {
                    new PhoneParam
                    {
                        id = phoneId
                    }
                },
                function = "enable_phone",
                module = "geofence",
                action = "gatewayAction",
                channel = "brivalia"
            };
            EnablePhoneResponse response = await App.WebsocketManager.SendAsync<EnablePhoneRequest, EnablePhoneResponse>(request,default);
            Helper.Helper.Log("EnablePhone status = " + response.status);

            try
            {
                if (string.Equals(phoneId, Helper.Helper.GetDeviceIdForPhone()))
                {
                    ((App)Application.Current).State.CurrentGateway.geofence = true;
                }
            }
            catch (Exception ex)
            {
                Helper.Helper.Log($"Error while starting monitoring: {ex}");
            }

            return response;
        }

        /// <summary>
        /// Rebuilds the whole phone list on every call and returns null when no phone has a
        /// matching Id.
        /// </summary>
        public PhoneModel GetPhone(string phoneId)
        {
            return GetAllPhones().FirstOrDefault(x => x.Id.Equals(phoneId));
        }

        /// <summary>
        /// Walks devices, then endpoints, then incaps, and adds one PhoneModel for every incap with
        /// cluster_id "FFAD". A device with two such incaps therefore appears twice, whereas
        /// DeviceToPhone stops at the first.
        /// </summary>
        public List<PhoneModel> GetAllPhones()
        {
            List<string> list = new() { "DALROFEN0003" };

            List<PhoneModel> phonelist = new List<PhoneModel>();
            var data = DependencyService.Get<IDeviceService>().GetDevices(list);
            if (data is not null)
            {
                foreach (DeviceReportDatum device in data)
                {
                    foreach (Endpoint endpoint in device.endpoints)
                    {
                        foreach (Incap incap in endpoint.incaps)
                        {
                            if (incap.ContainsKey("cluster_id") && incap["cluster_id"].Equals("FFAD"))
                            {
                                int phonemode;
                                // The number may arrive boxed as long or as something else. A long
                                // is narrowed to int; any other value is unboxed as float and
                                // truncated, for example 2.0f gives 2.
                                object phoneModeobj = incap["0001"];
                                if (phoneModeobj is long)
                                {
                                    phonemode = (int)(long)phoneModeobj;
                                }
                                else
                                {
                                    phonemode = (int)(float)incap["0001"];
                                }
                                // This is a direct unbox, so a value that is not a bool throws and
                                // aborts the whole list.
                                bool trackLocationOn = (bool)incap["0000"];
                                int Status = 0;
                                object status = incap["0002"];
                                if (status is long)
                                {
                                    Status = (int)(long)status;
                                }
                                else
                                {
                                    Status = (int)(float)incap["0002"];
                                }
                                string phonestatus = null;
                                // Tracking off shows the "off" label. Otherwise the key is
                                // "phone_location_" plus the enum member name, for example
                                // "phone_location_realitime". A mode with no enum member gives a
                                // null name and the key "phone_location_".
                                if (!trackLocationOn)
                                {
                                    phonestatus = Helper.Helper.GetLocalizedString("device_details_off_text");
                                }
                                else
                                {
                                    phonestatus = Helper.Helper.GetLocalizedString("phone_location_" + Enum.GetName(typeof(DevicesGroup.GeofenceCluster.PhoneModes), phonemode));
                                }
                                // Order matters here: the PhoneMode setter overwrites PhoneStatus
                                // with the mode label, so PhoneStatus is set after it to keep the
                                // "off" text.
                                phonelist.Add(new PhoneModel
                                {
                                    PhoneMode = (DevicesGroup.GeofenceCluster.PhoneModes)phonemode,
                                    IsTrackLocationOn = trackLocationOn,
                                    Name = device.name,
                                    Status = (DevicesGroup.GeofenceCluster.PhoneStatus)Status,
                                    Id = device.id,
                                    PhoneStatus = phonestatus
                                });
                            }
                        }
                    }
                }
            }
            return phonelist;
        }

        /// <summary>
        /// EnablePhone is chosen for true and DisablePhone for false. Only the disable path also
        /// stops this phone's local region.
        /// </summary>
        public async Task UpdatePhoneTracking(string phoneId, bool enable)
        {
            if (enable)
            {
                await EnablePhone(phoneId);
            }
            else
            {
                await DisablePhone(phoneId);
            }
        }

        /// <summary>
        /// Being async void, this returns to the caller before the update finishes, and there is no
        /// Task to await or to observe errors through.
        /// </summary>
        public async void UpdatePhoneName(string phoneId, string name)
        {
            await DependencyService.Get<IDeviceService>().UpdateDevice(phoneId, name);
        }

        public async Task ChangePhoneMode(string phoneId, DevicesGroup.GeofenceCluster.PhoneModes mode)
        {
            try
            {
                // The mode's integer value is converted by GetHexFromInt with a width argument of
                // 2, and the result is sent as the last argument of the "FFAD" action command.
                // Failures are logged and swallowed.
                var hexMode = Helper.Helper.GetHexFromInt((int)mode, 2);
                await DependencyService.Get<IDeviceService>().SendActionCommand(phoneId, "01", "FFAD", "00", hexMode);
            }
            catch (Exception ex)
            {
                Helper.Helper.Log($"Unable to change phone mode: {ex}");
            }
        }

        /// <summary>
        /// Posts a PhoneStatusRequest with the given token as the Authorization header and waits
        /// synchronously through .Result. The response is discarded, and any HTTP error surfaces as
        /// an exception in the calling thread.
        /// </summary>
        public void ChangePhoneStatus(string gatewayId, string phoneId, string phoneStatus, string phoneAPIURL, string token)
        {
            // The "o" format with the invariant culture gives an ISO 8601 round-trip UTC timestamp
            // that does not depend on the device's culture settings.
            PhoneStatusRequest model = new PhoneStatusRequest(gatewayId, phoneId, phoneStatus, DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
            _ = phoneAPIURL.WithHeader("User-Agent", $"{DeviceInfo.Platform} {DeviceInfo.VersionString}").WithHeader("Authorization", token).PostJsonAsync(model).Result;
        }

        /// <summary>
        /// The steps run in order: name, tracking, then mode. Only after them is the geofence
        /// decision re-evaluated, so GetPhone in the handler sees the new tracking and mode values.
        /// </summary>
        public async Task UpdatePhone(string phoneId, string name, bool tracking, DevicesGroup.GeofenceCluster.PhoneModes mode)
        {
            await DependencyService.Get<IDeviceService>().UpdateDevice(phoneId, name);
            await UpdatePhoneTracking(phoneId, tracking);
            await ChangePhoneMode(phoneId, mode);
            GatewayModel selectedGateway = DependencyService.Get<IGatewayService>().GetSelectedGateway();
            // A null geofence_status counts as off, which leads the handler to stop monitoring.
            bool status = selectedGateway.geofence_status != null && (bool)selectedGateway.geofence_status;
            OnGatewayGeofenceStatusHandler(selectedGateway, status);
        }

        public DevicesGroup.GeofenceCluster.PhonesStatus GetAllPhonesStatus()
        {
            return DevicesGroup.GeofenceCluster.PhonesStatus.allPhonesHome;
        }
        /// <summary>
        /// A null id falls back to the selected gateway. After the region is stopped, "StopService"
        /// true is sent only if the geofence reports it is monitoring nothing at all. Errors are
        /// only logged.
        /// </summary>
        public void StopGeofenceMonitoring(string gatewayId = null)
        {
            try
            {
                IGeofence geofence;
                var id = gatewayId ?? ((App)Application.Current).State.SelectedGateway.gatewayId;
                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    geofence = Data.Geo.CrossGeofence.Current;
                }
                else
                {
                    geofence = Plugin.Geofence.CrossGeofence.Current;
                }
                geofence.StopMonitoring(id);
                if (!geofence.IsMonitoring)
                    MessagingCenter.Send<object, bool>(this, "StopService", true);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in StopGeofenceMonitoring:   " + ex.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs);
            }
        }
        /// <summary>
        /// Each gateway in the list is evaluated first. If no regions are then registered,
        /// "StopService" true is sent; otherwise any region whose id matches no gateway in the list
        /// is stopped.
        /// </summary>
        public void StartGeofenceMonitoringIfRequired(IList<GatewayModel> gatewayModels)
        {
            foreach (var gatewayModel in gatewayModels)
            {
                StartGeofenceMonitoringIfRequired(gatewayModel);
            }
            IGeofence geofence;
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                geofence = Data.Geo.CrossGeofence.Current;
            }
            else
            {
                geofence = Plugin.Geofence.CrossGeofence.Current;
            }
            if (geofence.Regions.Keys == null || !geofence.Regions.Keys.Any())
            {
                MessagingCenter.Send<object, bool>(this, "StopService", true);
            }
            else
            {
                foreach (var regionId in geofence.Regions.Keys.ToList())
                {
                    if (!gatewayModels.Any(gatewayModel => string.Equals(gatewayModel.gatewayId, regionId)))
                        StopGeofenceMonitoring(regionId);
                }
            }
        }
        /// <summary>
        /// The gateway id doubles as the region id. A region is kept only when the gateway geofence
        /// is on and this phone, read fresh from the gateway's device list, has tracking on in
        /// realitime mode; every other case stops the region.
        /// </summary>
        public async void StartGeofenceMonitoringIfRequired(GatewayModel gatewayModel)
        {
            try
            {
                string regionName = gatewayModel.gatewayId;
                IGeofence geofence;
                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    geofence = Data.Geo.CrossGeofence.Current;
                }
                else
                {
                    geofence = Plugin.Geofence.CrossGeofence.Current;
                }
                if (gatewayModel.geofence_status != null && (bool)gatewayModel.geofence_status)
                {
                    string thisPhoneId = Helper.Helper.GetDeviceIdForPhone();
                    PhoneModel model =  null;
                    // The device list may be null, or may not contain this phone. Either way model
                    // stays null and the region is stopped.
                    var devices =  (await DependencyService.Get<IDeviceService>().GetDevicesAsync(regionName)).data;
                    var device =  devices?.FirstOrDefault(s => s.id == thisPhoneId);
                    if (device != null)
                    {
                        model = DeviceToPhone(device);
                    }
                    if (model != null && model.IsTrackLocationOn && model.PhoneMode == DevicesGroup.GeofenceCluster.PhoneModes.realitime)
                    {
                        
                        double longitude = (gatewayModel).longitude;
                        double latitude = (gatewayModel).latitude;
                        // A radius that is 0 after the int cast is raised to 1, so a region is
                        // never registered with a zero radius.
                        int radius = (int)(gatewayModel).geofence_radius;
                        if (radius == 0)
                        {
                            radius = 1;
                        }

                        // A region is restarted only if it is missing or its centre or radius
                        // changed. An unchanged region is left as it is, so repeated calls do not
                        // re-register it.
                        var region = geofence.Regions.ContainsKey(regionName) ? 
                            geofence.Regions[regionName] : null;
                        if (region == null || region.Latitude != latitude || region.Longitude != longitude || region.Radius != radius)
                        {
                            // The stored region object is updated in place before a new region
                            // with the same id is started over it.
                            if(region != null)
                            {
                                region.Latitude = latitude;
                                region.Longitude = longitude;
                                region.Radius = radius;
                            }
                            // A stay is reported after 5 minutes inside the region, and no
                            // notification is shown to the user.
                            geofence.StartMonitoring(new GeofenceCircularRegion(regionName, latitude, longitude, radius)
                            {
                                NotifyOnStay = true,
                                ShowNotification = false,
                                StayedInThresholdDuration = TimeSpan.FromMinutes(5)
                            });
                        }
                        // On Android, "StopService" is sent with false, the opposite of the
                        // message sent when no regions remain.
                        if (DeviceInfo.Platform == DevicePlatform.Android)
                            MessagingCenter.Send<object, bool>(this, "StopService", false);
                    }
                    else
                    {
                        geofence.StopMonitoring(regionName);
                    }
                }
                else
                {
                    geofence.StopMonitoring(regionName);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error starting geofence monitoring: " + gatewayModel?.gatewayId + " - " + ex.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs);
            }
        }
        /// <summary>
        /// Parses the device the same way as GetAllPhones, but returns the first "FFAD" incap's
        /// phone, or null when the device has none.
        /// </summary>
        public PhoneModel DeviceToPhone(DeviceReportDatum device)
        {
            foreach (Endpoint endpoint in device.endpoints)
            {
                foreach (Incap incap in endpoint.incaps)
                {
                    if (incap.ContainsKey("cluster_id") && incap["cluster_id"].Equals("FFAD"))
                    {
                        int phonemode;
                        object phoneModeobj = incap["0001"];
                        if (phoneModeobj is long)
                        {
                            phonemode = (int)(long)phoneModeobj;
                        }
                        else
                        {
                            phonemode = (int)(float)incap["0001"];
                        }
                        bool trackLocationOn = (bool)incap["0000"];
                        int Status = 0;
                        object status = incap["0002"];
                        if (status is long)
                        {
                            Status = (int)(long)status;
                        }
                        else
                        {
                            Status = (int)(float)incap["0002"];
                        }
                        string phonestatus = null;
                        if (!trackLocationOn)
                        {
                            phonestatus = Helper.Helper.GetLocalizedString("device_details_off_text");
                        }
                        else
                        {
                            phonestatus = Helper.Helper.GetLocalizedString("phone_location_" + Enum.GetName(typeof(DevicesGroup.GeofenceCluster.PhoneModes), phonemode));
                        }
                        return new PhoneModel
                        {
                            PhoneMode = (DevicesGroup.GeofenceCluster.PhoneModes)phonemode,
                            IsTrackLocationOn = trackLocationOn,
                            Name = device.name,
                            Status = (DevicesGroup.GeofenceCluster.PhoneStatus)Status,
                            Id = device.id,
                            PhoneStatus = phonestatus
                        };
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Local monitoring is stopped only when the deleted device is this phone itself.
        /// </summary>
        public void OnDeletePhoneHandler(string deviceId, string gatewayId)
        {
            if (Helper.Helper.GetDeviceIdForPhone().Equals(deviceId))
            {
                StopGeofenceMonitoring(gatewayId);
            }
        }
        /// <summary>
        /// Starts or refreshes the region only when status is true, tracking is on and the mode is
        /// realitime. Otherwise, or when this phone is not in GetAllPhones, the region is stopped.
        /// </summary>
        public void OnGatewayGeofenceStatusHandler(GatewayModel gateway, bool status)
        {
            string deviceId = Helper.Helper.GetDeviceIdForPhone();
            PhoneModel phone = GetPhone(deviceId);
            if (phone != null)
            {
                if (status && phone.IsTrackLocationOn && phone.PhoneMode == DevicesGroup.GeofenceCluster.PhoneModes.realitime)
                    StartGeofenceMonitoringIfRequired(gateway);
                else
                    StopGeofenceMonitoring(gateway.gatewayId);
            }
            else
            {
                StopGeofenceMonitoring(gateway.gatewayId);
            }
        }
    }
}
