/*
 * Keeps the selected gateway's device list in the shared app State (State.Devices) and sends the
 * device requests through App.WebsocketManager: device reports, action and general commands,
 * attribute writes, renames, removal, pings, refreshes, thermostat changes and the Z-Wave
 * inclusion steps. Broadcasts (attribute reports, new, removed and joining devices, Z-Wave keys)
 * update the list and are passed on with MessagingCenter (Constants.Messages).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Group;

[assembly: Dependency(typeof(ZenriDex.Data.Device.DeviceService))]
namespace ZenriDex.Data.Device
{
    /// <summary>
    /// Holds no device list of its own: the list lives in the shared App State and is read again on
    /// every access, so every service instance sees the same devices. The one exception is the
    /// static pairing list below. The Dependency attribute registers this class for
    /// DependencyService.Get&lt;IDeviceService&gt;(), which the filters and GatewayService use.
    /// </summary>
    public class DeviceService : IDeviceService
    {
        readonly ILogger logger;

        /// <summary>
        /// Devices reported by newDeviceJoining while pairing, one entry per device id.
        /// </summary>
        static readonly List<DevicePairingBroadcast> pairingDevices = new List<DevicePairingBroadcast>();

        public DeviceService()
        {
            logger = DependencyService.Get<ILogManager>().GetLog();
        }

        /// <summary>
        /// Read from the running App each time and not cached, so a State object swapped on the App
        /// is picked up at once. If Application.Current is null, the cast yields null and reading
        /// .State throws.
        /// </summary>
        State.DALROFENState State => ((App)Application.Current).State;

        /// <summary>
        /// Null when no state or no gateway is selected. Requests built with it then carry a null
        /// gatewayId.
        /// </summary>
        string SelectedGatewayId => State?.SelectedGateway?.gatewayId;

        /// <summary>
        /// When no device report is loaded, this returns a new empty list on each access. Anything
        /// added to or removed from that fallback is lost, which is why AddDevice first checks that
        /// State.Devices exists.
        /// </summary>
        IList<DeviceReportDatum> Devices => State?.Devices?.data ?? new List<DeviceReportDatum>();

        /// <summary>
        /// Resolved on each use, so the service registered at call time answers the meta table
        /// lookups.
        /// </summary>
        IMetaTablesService MetaTables => DependencyService.Get<IMetaTablesService>();

        /// <summary>
        /// Nearly every request in this class goes through this helper with the manager's default
        /// timeout. SendExtendedDelayedActionRequest is the exception: it calls the manager
        /// directly to pass its own timeout.
        /// </summary>
        Task<TResponse> SendAsync<TRequest, TResponse>(TRequest request) where TRequest : BackendRequest where TResponse : BackendResponse
            => App.WebsocketManager.SendAsync<TRequest, TResponse>(request);

        #region Device list

        /// <summary>
        /// Asks for the devices of whichever gateway is selected when the call starts.
        /// </summary>
        public Task<DeviceReportsResponse> GetDevicesAsync() => GetDevicesAsync(SelectedGatewayId);

        /// <summary>
        /// The answer is stored and announced only if it is non-null and its gateway is still the
        /// selected one after the await. A late answer for a gateway the user has already left is
        /// returned to the caller but does not overwrite the current list. Devices and DeviceReport
        /// end up pointing at the same response object.
        /// </summary>
        public async Task<DeviceReportsResponse> GetDevicesAsync(string gatewayId)
        {
            var response = await SendAsync<DeviceReportsRequest, DeviceReportsResponse>(new DeviceReportsRequest { action = Constants.DeviceReportsAction, gatewayId = gatewayId });
            if (response != null && gatewayId == SelectedGatewayId)
            {
                State.Devices = response;
                State.DeviceReport = response;
                MessagingCenter.Send<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED, response);
            }
            return response;
        }

        /// <summary>
        /// Fetches only when no list is loaded yet and a gateway is selected. The result is a
        /// snapshot copy, so later broadcasts do not change a collection already handed out. It is
        /// empty if the fetch returned nothing or belonged to another gateway.
        /// </summary>
        public async Task<IReadOnlyCollection<DeviceReportDatum>> GetDevicesReadOnly()
        {
            if (State?.Devices == null && SelectedGatewayId != null)
                await GetDevicesAsync();
            return Devices.ToList().AsReadOnly();
        }

        /// <summary>
        /// Returns the stored response object itself, not a copy. It is null before the first
        /// successful fetch.
        /// </summary>
        public DeviceReportsResponse GetDevices() => State?.Devices;

        /// <summary>
        /// A device matches when either its device_type or its dalrofenId is in the given list. One
        /// list can therefore mix type names and dalrofen ids.
        /// </summary>
        public IList<DeviceReportDatum> GetDevices(IList<string> deviceTypes) => Devices.Where(d => deviceTypes.Contains(d.device_type) || deviceTypes.Contains(d.dalrofenId)).ToList();

        /// <summary>
        /// First device with that id, or null when the id is unknown or no list is loaded.
        /// </summary>
        public DeviceReportDatum GetDevice(string deviceId) => Devices.FirstOrDefault(d => d.id == deviceId);

        public GetTableData GetTableDataForDevice(string deviceDalrofenId) => MetaTables.GetDalrofenMetaTableEntry(deviceDalrofenId);

        /// <summary>
        /// Names come out in the order of the ids, and ids with no device or no name are skipped.
        /// For example, ids ["a","x","b"] where only a ("Lamp") and b ("Plug") are known give
        /// "Lamp, Plug".
        /// </summary>
        public string GetDeviceNamesFromId(List<string> deviceIdList) => string.Join(", ", deviceIdList.Select(id => GetDevice(id)?.name).Where(n => n != null));

        /// <summary>
        /// The profileId comparison ignores case. An unknown device has a null profileId and so
        /// counts as not Z-Wave.
        /// </summary>
        public bool IsZwaveDevice(string deviceId) => string.Equals(GetDevice(deviceId)?.profileId, Constants.PairingDeviceCategoryConstants.ZWave, StringComparison.OrdinalIgnoreCase);

        public bool IsHueDevice(string deviceId)
        {
            var device = GetDevice(deviceId);
            return device != null && MetaTables.IsPluginHue(device.dalrofenId);
        }

        /// <summary>
        /// Each incap is a dictionary whose "cluster_id" entry is compared by its string form. An
        /// endpoint with no incaps, or without that key, does not carry the cluster.
        /// </summary>
        static bool HasCluster(Endpoint endpoint, string clusterId) => endpoint.incaps?.Any(i => i.TryGetValue("cluster_id", out object id) && string.Equals(id?.ToString(), clusterId)) ?? false;

        /// <summary>
        /// Produces one entry per matching endpoint, not per device, and devices without endpoints
        /// contribute nothing. A null ruleClusterId keeps every endpoint. For example, a device
        /// with endpoints 01 and 02 where only 02 carries the cluster yields a single entry for
        /// endpoint 02.
        /// </summary>
        public IList<DevicesWithMulEp> GetDevicesWithMulEp(IList<DeviceReportDatum> deviceReportData, string ruleClusterId)
        {
            return deviceReportData.SelectMany(device => (device.endpoints ?? new List<Endpoint>())
                .Where(ep => ruleClusterId == null || HasCluster(ep, ruleClusterId))
                .Select(ep => new DevicesWithMulEp
                {
                    deviceId = device.id,
                    deviceName = device.name,
                    deviceType = device.device_type,
                    dalrofenId = device.dalrofenId,
                    endpoint = ep.endpoint,
                    endpointName = ep.endpointName
                })).ToList();
        }

        /// <summary>
        /// Every endpoint of every device (groups only when includeGroups) whose device type is in the meta table, for the rule and scene wizards.
        /// </summary>
        public IList<DevicesWithMulEp> GetDevicesValidForAdvancedRuleWithMulEp(bool includeGroups)
            => GetDevicesWithMulEp(Devices.Where(d => (includeGroups || !d.IsGroup) && GetTableDataForDevice(d.dalrofenId) != null).ToList(), null);

        /// <summary>
        /// Devices with fewer than two endpoints return an empty list, so a single-endpoint device
        /// offers no endpoint choice. Otherwise every endpoint is listed, whatever its clusters.
        /// </summary>
        public IList<DevicesWithEp> GetVisibleEndPointDevices(DeviceReportDatum device)
        {
            if (device?.endpoints == null || device.endpoints.Count < 2)
                return new List<DevicesWithEp>();

            return device.endpoints.Select(ep => new DevicesWithEp
            {
                deviceId = device.id,
                deviceName = device.name,
                endpoint = ep.endpoint,
                endpointName = ep.endpointName
            }).ToList();
        }

        /// <summary>
        /// Returns null for an unknown device.
        /// </summary>
        public string GetDeviceWithEpName(string deviceId, string endpoint, string clusterID)
        {
            var device = GetDevice(deviceId);
            if (device == null)
                return null;

            var ep = device.endpoints?.FirstOrDefault(e => e.endpoint == endpoint);
            // The endpoint name is appended only when more than one endpoint carries clusterID and
            // the requested endpoint has a non-empty name. For example, a device "Switch" whose
            // endpoints 01 and 02 both carry the cluster, with endpoint 02 named "Left", gives
            // "Switch - Left". With null endpoints the count is null, the comparison is false, and
            // the plain device name is returned.
            return device.endpoints?.Count(e => HasCluster(e, clusterID)) > 1 && !string.IsNullOrEmpty(ep?.endpointName) ? device.name + " - " + ep.endpointName : device.name;
        }

        #endregion

        #region Broadcasts

        /// <summary>
        /// Announces a changed device with the endpoint and cluster that changed (null when not one cluster).
        /// </summary>
        void DeviceChanged(DeviceReportDatum device, string endpoint, string clusterId)
            => MessagingCenter.Send<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, Tuple.Create(device, endpoint, clusterId));

        /// <summary>
        /// Takes the first non-null value in a fixed order: the reference-typed fields first, then
        /// val_int, val_uint and val_sint, and finally val_bool, which may itself be null. A child
        /// carrying both val_string and val_int therefore yields the string.
        /// </summary>
        static object ChildValue(ChildDocument child)
        {
            object value = child.val_string ?? child.val_enum ?? child.val_bitmap ?? child.val_bm ?? child.val_byte ?? child.val_json ?? child.val_float ?? child.val;
            if (value != null)
                return value;
            if (child.val_int != null)
                return child.val_int;
            if (child.val_uint != null)
                return child.val_uint;
            if (child.val_sint != null)
                return child.val_sint;
            return child.val_bool;
        }

        /// <summary>
        /// Finds the incap dictionary for the reported endpoint and cluster. If the device,
        /// endpoint or cluster is unknown, the report is dropped without any message.
        /// </summary>
        public void UpdateDevice(AttributeBroadCast response)
        {
            var device = GetDevice(response.deviceId);
            var incap = device?.endpoints?.FirstOrDefault(e => e.endpoint == response.endpoint)?.incaps?
                .FirstOrDefault(i => i.TryGetValue("cluster_id", out object id) && string.Equals(id?.ToString(), response.cluster_id));
            if (incap == null)
                return;

            // Each child value is written under its attribute id, overwriting the previous value
            // or adding a new key. Attributes the report does not mention keep their values.
            foreach (var child in response._childDocuments_ ?? new List<ChildDocument>())
                incap[child.id] = ChildValue(child);

            // The marker is replaced, not appended to, so only the latest report's endpoint and
            // cluster are flagged. Endpoint and cluster are concatenated with no separator, e.g.
            // "01" and "0006" give "010006".
            device.updatedEndpointAndCluster = new List<string> { response.endpoint + response.cluster_id };
            DeviceChanged(device, response.endpoint, response.cluster_id);
        }

        /// <summary>
        /// Only non-null fields overwrite the device's name or status. DEVICE_CHANGED is sent for
        /// any known device, even when neither field was present. DeviceChangedFilter calls this
        /// right after UpdateDevice, so one report can produce two DEVICE_CHANGED messages.
        /// </summary>
        public void UpdateDeviceProperty(AttributeBroadCast response)
        {
            var device = GetDevice(response.deviceId);
            if (device == null)
                return;

            if (response.deviceName != null)
                device.name = response.deviceName;
            if (response.status != null)
                device.status = response.status;
            DeviceChanged(device, response.endpoint, response.cluster_id);
        }

        /// <summary>
        /// Ignored when no list is loaded or the device belongs to another gateway. A device
        /// already in the list is removed and the new record appended, so a re-announced device
        /// moves to the end of the list.
        /// </summary>
        public void AddDevice(AddDeviceBroadcast deviceReport)
        {
            if (deviceReport?.data == null || State?.Devices == null || deviceReport.gatewayId != SelectedGatewayId)
                return;

            var existing = GetDevice(deviceReport.data.id);
            if (existing != null)
                Devices.Remove(existing);
            Devices.Add(deviceReport.data);
            MessagingCenter.Send<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED, State.Devices);
        }

        /// <summary>
        /// The device id comes from data.deviceId, or from the top-level deviceId when that is
        /// absent. ZWAVE_DEVICE_REMOVE_BR is sent even when the device was not in the list, so
        /// pages waiting on a Z-Wave exclusion still get the answer.
        /// </summary>
        public void RemoveDevice(DeviceRemoveResponse deviceRemoveResponse)
        {
            var device = GetDevice(deviceRemoveResponse.data?.deviceId ?? deviceRemoveResponse.deviceId);
            if (device != null)
            {
                Devices.Remove(device);
                MessagingCenter.Send<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED, State.Devices);
            }
            MessagingCenter.Send<object, DeviceRemoveResponse>(this, Constants.Messages.ZWAVE_DEVICE_REMOVE_BR, deviceRemoveResponse);
        }

        /// <summary>
        /// Any earlier entry with the same id is replaced, so the list holds only the latest
        /// broadcast per device. The lock is needed because the list is static and
        /// GetPairingDevices can read it from another thread.
        /// </summary>
        public void UpdatePairingDevice(DevicePairingBroadcast devicePairingBroadcast)
        {
            lock (pairingDevices)
            {
                pairingDevices.RemoveAll(d => d.id == devicePairingBroadcast.id);
                pairingDevices.Add(devicePairingBroadcast);
            }
            MessagingCenter.Send<object, DevicePairingBroadcast>(this, Constants.Messages.DEVICE_JOINING, devicePairingBroadcast);
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can iterate it without holding the lock.
        /// </summary>
        public IList<DevicePairingBroadcast> GetPairingDevices()
        {
            lock (pairingDevices)
                return pairingDevices.ToList();
        }

        /// <summary>
        /// These Z-Wave inclusion broadcasts change no state in this service; each is only
        /// forwarded under its own message name.
        /// </summary>
        public void NewDeviceJoining(NewDeviceJoiningBroadcast newDeviceJoiningBroadcast)
            => MessagingCenter.Send<object, NewDeviceJoiningBroadcast>(this, Constants.Messages.ZWAVE_NEWDEVICE_JOINING_BROADCAST, newDeviceJoiningBroadcast);

        public void ZWaveRKBroadcastReceived(ZWaveRKBroadcast response)
            => MessagingCenter.Send<object, ZWaveRKBroadcast>(this, Constants.Messages.ZWAVE_RK_BROADCAST, response);

        public void ZWaveDskBroadcastReceived(ZWaveDskBroadcast response)
            => MessagingCenter.Send<object, ZWaveDskBroadcast>(this, Constants.Messages.ZWAVE_DSK_BROADCAST, response);

        public void ZWaveReportedDskBroadcastReceived(ZWaveDskBroadcast res)
            => MessagingCenter.Send<object, ZWaveDskBroadcast>(this, Constants.Messages.ZWAVE_REPORTED_DSK_BROADCAST, res);

        public void ZWaveRepdKBroadcastReceived(ZWaveRepKResponse res)
            => MessagingCenter.Send<object, ZWaveRepKResponse>(this, Constants.Messages.ZWAVE_REPDK_BROADCAST, res);

        #endregion

        #region Commands

        /// <summary>
        /// The gateway comes from the device's own record, falling back to the selected gateway. A
        /// string param0 is sent unchanged and null stays null. Any other value is JSON-serialized:
        /// 50 becomes "50", true becomes "true", and an object with level = 50 becomes
        /// {"level":50}.
        /// </summary>
        public Task<SendActionCommandResponse> SendActionCommand(string deviceId, string endpointId, string clusterId, string command, object param0 = null)
        {
            return SendAsync<SendActionCommandRequest, SendActionCommandResponse>(new SendActionCommandRequest
            {
                action = Constants.SendActionCommandAction,
                gatewayId = GetDevice(deviceId)?.gatewayId ?? SelectedGatewayId,
                deviceId = deviceId,
                endpoint = endpointId,
                clusterId = clusterId,
                cmdId = command,
                value = param0 == null || param0 is string ? (string)param0 : JsonConvert.SerializeObject(param0)
            });
        }

        /// <summary>
        /// The value is already a string, so SendActionCommand passes it through without
        /// serializing it.
        /// </summary>
        public Task SendDeviceCommandAsync(string deviceId, string endPointId, string clusterId, string commandID, string commandValue)
            => SendActionCommand(deviceId, endPointId, clusterId, commandID, commandValue);

        /// <summary>
        /// Unlike SendActionCommand, this always targets the selected gateway, even when the device
        /// record names another one.
        /// </summary>
        public Task SendDeviceGeneralCommandAsync(string deviceId, string endPointId, string clusterId, string commandID, string commandValue, List<Value> values = null)
        {
            return SendAsync<SendActionCommandRequest, SendActionCommandResponse>(new SendActionCommandRequest
            {
                action = Constants.SendGeneralCmdAction,
                gatewayId = SelectedGatewayId,
                deviceId = deviceId,
                endpoint = endPointId,
                clusterId = clusterId,
                cmdId = commandID,
                value = commandValue,
                values = values
            });
        }

        /// <summary>
        /// Gateway precedence: the explicit argument first, then the device's record, then the
        /// selected gateway. The action name is a literal here rather than a constant.
        /// </summary>
        public Task<WriteAttributesResponse> WriteAttributes(string deviceId, string endpoint, string clusterId, List<Value> values, string gatewayId = null)
        {
            return SendAsync<WriteAttributesRequest, WriteAttributesResponse>(new WriteAttributesRequest
            {
                action = "writeAttributes",
                gatewayId = gatewayId ?? GetDevice(deviceId)?.gatewayId ?? SelectedGatewayId,
                deviceId = deviceId,
                endpoint = endpoint,
                clusterId = clusterId,
                values = values
            });
        }

        /// <summary>
        /// Sent straight to the websocket manager so the caller's timeout applies. The timeout is
        /// in milliseconds, e.g. 15000 waits 15 seconds. The action name and gateway come from the
        /// caller and are not defaulted.
        /// </summary>
        public async Task<ExtendedDelayedActionResponse> SendExtendedDelayedActionRequest(string action, string clusterId, string commandId, int delayed, string deviceId, string endpoint, string gatewayId, int timeout)
        {
            return await App.WebsocketManager.SendAsync<ExtendDelayedActionRequest, ExtendedDelayedActionResponse>(new ExtendDelayedActionRequest
            {
                action = action,
                clusterId = clusterId,
                cmdId = commandId,
                delayed = delayed,
                deviceId = deviceId,
                endpoint = endpoint,
                gatewayId = gatewayId
            }, TimeSpan.FromMilliseconds(timeout));
        }

        /// <summary>
        /// A ping is an action command with command "00" and a fixed cluster and value, sent to the
        /// selected gateway. The answer is not read here.
        /// </summary>
        public Task PingDevice(string deviceID, string endpointe)
        {
            return SendAsync<DevicePingRequest, DevicePingResponse>(new DevicePingRequest
            {
                action = Constants.SendActionCommandAction,
                gatewayId = SelectedGatewayId,
                deviceId = deviceID,
                endpoint = endpointe,
                clusterId = Constants.PingDeviceConstants.CLUSTER_ID,
                cmdId = "00",
                value = Constants.PingDeviceConstants.VALUE
            });
        }

        /// <summary>
        /// Mode changes use command "00" on the Z-Wave thermostat cluster. The mode value is sent
        /// as the caller's string.
        /// </summary>
        public Task ThermosatModeChange(string deviceId, string endpoint, string modevalue)
        {
            return SendAsync<ThermostateModeChangeRequest, SendActionCommandResponse>(new ThermostateModeChangeRequest
            {
                action = Constants.SendActionCommandAction,
                gatewayId = SelectedGatewayId,
                deviceId = deviceId,
                endpoint = endpoint,
                clusterId = Constants.Z_Wave_ThermostateConstants.Z_Wave_Thermostat_clusterId,
                cmdId = "00",
                value = modevalue
            });
        }

        /// <summary>
        /// Setpoint changes use command "01" on the same cluster as mode changes. The temperature
        /// is sent exactly as the caller formatted it.
        /// </summary>
        public Task ThermostatTempChage(string deviceId, string endpoint, string tempval)
        {
            return SendAsync<ThermostateTempChangeRequest, SendActionCommandResponse>(new ThermostateTempChangeRequest
            {
                action = Constants.SendActionCommandAction,
                gatewayId = SelectedGatewayId,
                deviceId = deviceId,
                endpoint = endpoint,
                clusterId = Constants.Z_Wave_ThermostateConstants.Z_Wave_Thermostat_clusterId,
                cmdId = "01",
                value = tempval
            });
        }

        /// <summary>
        /// The usable endpoints go out in the values field and cap in caps. The action name is a
        /// literal.
        /// </summary>
        public Task<RefreshDeviceResponse> SendRefreshRequest(string clusterId, string endpoint, List<string> usableEndpoints, string deviceId, string cap)
        {
            return SendAsync<RefreshDeviceRequest, RefreshDeviceResponse>(new RefreshDeviceRequest
            {
                action = "refreshDevice",
                gatewayId = SelectedGatewayId,
                deviceId = deviceId,
                endpoint = endpoint,
                clusterId = clusterId,
                values = usableEndpoints,
                caps = cap
            });
        }

        /// <summary>
        /// The request goes to the device's own gateway.
        /// </summary>
        public async Task<UpdateDeviceResponse> UpdateDevice(string deviceId, string updatedName)
        {
            var response = await SendAsync<UpdateDeviceRequest, UpdateDeviceResponse>(new UpdateDeviceRequest
            {
                action = Constants.UpdateDevice,
                gatewayId = GetDevice(deviceId)?.gatewayId ?? SelectedGatewayId,
                device = new DeviceToUpdate { id = deviceId, name = updatedName }
            });
            // The device is looked up again after the await because the list may have been
            // replaced while waiting. The local name changes only when the answer's status is "ok"
            // and the device is still listed.
            var device = GetDevice(deviceId);
            if (device != null && response?.status == "ok")
            {
                device.name = updatedName;
                // Null endpoint and cluster tell listeners that the change is not tied to a single
                // cluster.
                DeviceChanged(device, null, null);
            }
            return response;
        }

        public Task<UpdateDeviceResponse> AddGroupToDevice(string deviceId, string groupId, string endpoint)
        {
            // Collects the group ids of all incaps on that endpoint, without duplicates, then adds
            // the new group. For example, incaps with ["g1"] and ["g1","g2"] plus "g3" send
            // ["g1","g2","g3"]. For an unknown device or endpoint, only the new group is sent. The
            // local device record is not changed here.
            var groups = GetDevice(deviceId)?.endpoints?.FirstOrDefault(e => e.endpoint == endpoint)?.incaps?.SelectMany(i => i.groups ?? new List<string>()).Distinct().ToList() ?? new List<string>();
            groups.Add(groupId);
            return SendAsync<UpdateEndpointRequest, UpdateDeviceResponse>(new UpdateEndpointRequest
            {
                action = Constants.UpdateDevice,
                gatewayId = SelectedGatewayId,
                device = new DeviceToUpdate { id = deviceId, endpoint = endpoint, groups = groups },
                @params = new List<EndpointToUpdate> { new EndpointToUpdate { id = deviceId, endpointId = endpoint, groups = groups } }
            });
        }

        /// <summary>
        /// This only sends the request. The local list loses the device in RemoveDevice, once a
        /// DeviceRemoveResponse broadcast comes through DeviceChangedFilter.
        /// </summary>
        public Task<DeviceRemoveResponse> DeviceRemoveAsync(string deviceID)
        {
            return SendAsync<DeviceRemoveRequest, DeviceRemoveResponse>(new DeviceRemoveRequest
            {
                action = Constants.DeleteDeviceAction,
                gatewayId = GetDevice(deviceID)?.gatewayId ?? SelectedGatewayId,
                deviceId = deviceID,
                device = new DeviceRemove { id = deviceID }
            });
        }

        /// <summary>
        /// Force removal and replacement go to the selected gateway, not to the device's own
        /// record.
        /// </summary>
        public Task<ZwaveRemoveDeviceResponse> ForceRemoveDeviceAsync(string deviceId)
            => SendAsync<ZwaveRemoveDeviceRequest, ZwaveRemoveDeviceResponse>(new ZwaveRemoveDeviceRequest { action = Constants.ZwaveRemoveDevice, gatewayId = SelectedGatewayId, deviceId = deviceId });

        public Task<ZwaveReplaceDeviceResponse> ReplaceDeviceAsync(string deviceId)
            => SendAsync<ZwaveReplaceDeviceRequest, ZwaveReplaceDeviceResponse>(new ZwaveReplaceDeviceRequest { action = Constants.ZwaveReplaceDevice, gatewayId = SelectedGatewayId, deviceId = deviceId });

        /// <summary>
        /// The keys are sent as given, on the selected gateway.
        /// </summary>
        public Task<ZWaveRepKResponse> SendZwaveRepKRequest(List<string> keys)
            => SendAsync<ZWaveRepKRequest, ZWaveRepKResponse>(new ZWaveRepKRequest { action = Constants.ZWaveRepKAction, gatewayId = SelectedGatewayId, keys = keys });

        /// <summary>
        /// The DSK text is sent unchanged as dskCode.
        /// </summary>
        public Task<ZWaveDskResponse> SendZwaveDskRequest(string text)
            => SendAsync<ZWaveDskRequest, ZWaveDskResponse>(new ZWaveDskRequest { action = Constants.ZWaveReportDskAction, gatewayId = SelectedGatewayId, dskCode = text });

        #endregion
    }
}
