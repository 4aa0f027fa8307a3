/*
 * Keeps the user's gateways (homes) and the selected one in the shared app State and sends the
 * gateway requests through App.WebsocketManager: gateway info, mode, time zone, temperature unit,
 * name/location, pairing, Z-Wave modes, Hue bridges, Wi-Fi/ZigBee channels, OTA auto upgrade,
 * location, sun offsets, activation and invitations. Changes are announced with MessagingCenter
 * (Constants.Messages). The selected gateway is also written to local storage for the widget.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using ZenriDex.Controls.GatewayInvitationControl;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway.Model;
using ZenriDex.Data.MetaTables;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Param = ZenriDex.Models.Requests.Param;
using Params = ZenriDex.Models.Requests.Params;

[assembly: Dependency(typeof(ZenriDex.Data.Gateway.GatewayService))]
namespace ZenriDex.Data.Gateway
{
    using Gateway = ZenriDex.Models.Responses.Gateway;

    /// <summary>
    /// Keeps the gateway models in the shared App State, so every instance sees the same list and
    /// selection. The only state of its own is the static car-integration set. Selecting a gateway
    /// ties the other services together: it fetches gateway info, then devices through
    /// IDeviceService, then rules through IRuleService, then the car check. Registered for
    /// DependencyService through the assembly attribute.
    /// </summary>
    public class GatewayService : IGatewayService
    {
        /// <summary>
        /// Local storage key for the last selected gateway id. GetLastSelectedGateway reads it back
        /// after a new login.
        /// </summary>
        const string SelectedGatewayKey = "selected_gateway_id";

        readonly ILogger logger;
        /// <summary>
        /// Holds the last selection and the widget values below.
        /// </summary>
        readonly ISimpleStorage localStorage;

        /// <summary>
        /// Gateway ids whose car integration was found when the gateway was selected.
        /// </summary>
        static readonly HashSet<string> carGateways = new HashSet<string>();

        public GatewayService()
        {
            logger = DependencyService.Get<ILogManager>().GetLog();
            localStorage = DependencyService.Get<ISimpleStorage>();
        }

        State.DALROFENState State => ((App)Application.Current).State;

        /// <summary>
        /// Null when nothing is selected, so requests that default to the selection then send a
        /// null gatewayId.
        /// </summary>
        string SelectedGatewayId => GetSelectedGateway()?.gatewayId;

        Task<TResponse> SendAsync<TRequest, TResponse>(TRequest request) where TRequest : BackendRequest where TResponse : BackendResponse
            => App.WebsocketManager.SendAsync<TRequest, TResponse>(request);

        /// <summary>
        /// Overwrites the action, module and function on the request passed in, so values set in
        /// the caller's initializer are replaced by the arguments. Every gateway module call shares
        /// the gateway action name and differs only in module and function.
        /// </summary>
        Task<TResponse> GatewayActionAsync<TRequest, TResponse>(TRequest request, string module, string function) where TRequest : BackendRequest where TResponse : BackendResponse
        {
            request.action = Constants.ConnectedModulesConstants.gatewayAction;
            request.module = module;
            request.function = function;
            return SendAsync<TRequest, TResponse>(request);
        }

        #region Gateways and selection

        public string GetLastSelectedGateway() => localStorage.Get(SelectedGatewayKey);

        public GatewayModel GetSelectedGateway() => State?.SelectedGateway;

        /// <summary>
        /// Returns null when the id is unknown or no gateways are loaded.
        /// </summary>
        public GatewayModel GetGateway(string gatewayId) => State?.Gateways?.FirstOrDefault(g => g.gatewayId == gatewayId);

        /// <summary>
        /// Falls back to a new empty list on each call, so adding to that result changes nothing
        /// kept.
        /// </summary>
        public IList<GatewayModel> GetGateways() => State?.Gateways ?? new List<GatewayModel>();

        public bool HasGatewayIdInList(string gatewayId) => GetGateway(gatewayId) != null;

        /// <summary>
        /// A null id never matches. Broadcasts without a gatewayId are therefore treated as
        /// belonging to another gateway, and the filters skip them.
        /// </summary>
        public bool IsGatewayInCurrentUIContext(string gatewayId) => gatewayId != null && gatewayId == SelectedGatewayId;

        /// <summary>
        /// Counts gateways the user owns, excluding the "tuya" sku and the virtual_gateway kind,
        /// and optionally those with status "unreachable". For example, owned physical A
        /// (reachable), owned physical B (unreachable) and owned virtual C give 2, or 1 with
        /// onlyReachable.
        /// </summary>
        public int GetOwnedPhysicalGatewayCount(bool onlyReachable) => GetGateways().Count(g => g.level == "owner" && g.sku != "tuya"
            && g.kind != "virtual_gateway" && (!onlyReachable || g.status != "unreachable"));

        /// <summary>
        /// Only as fresh as the last car check, which runs when a gateway is selected with data
        /// requested.
        /// </summary>
        public bool IsObrobexCarGateway(string gatewayId) => carGateways.Contains(gatewayId);

        public Task SelectGatewayAsync(string gatewayId) => SelectGatewayAsync(gatewayId, true);

        /// <summary>
        /// An unknown id falls back to the first gateway in the list. With no gateways at all,
        /// nothing changes and no message is sent.
        /// </summary>
        public async Task SelectGatewayAsync(string gatewayId, bool requestGatewayData)
        {
            GatewayModel gateway = GetGateway(gatewayId) ?? GetGateways().FirstOrDefault();
            if (gateway == null)
                return;

            // The selection, stored id and widget values are set before any data is fetched, so a
            // later fetch failure still leaves the new gateway selected.
            State.SelectedGateway = gateway;
            // The raw gateway entry from the login answer, or null when that answer does not list
            // this gateway.
            State.CurrentGateway = State.GetLoginResponse?.data?.gateways?.FirstOrDefault(g => g.id == gateway.gatewayId);
            localStorage.Put(SelectedGatewayKey, gateway.gatewayId);
            SaveForWidget(gateway);

            if (requestGatewayData)
            {
                try
                {
                    // The fetches run one after another. The first exception skips the rest and is
                    // logged. The device fetch stores its list only if this gateway is still
                    // selected when the answer arrives.
                    await GetGatewayAsync(gateway.gatewayId);
                    await DependencyService.Get<IDeviceService>().GetDevicesAsync(gateway.gatewayId);
                    await DependencyService.Get<IRuleService>().GetRulesAsync(gateway.gatewayId);
                    await CheckCarIntegrationAsync(gateway.gatewayId);
                }
                catch (Exception e)
                {
                    logger.Error("Exception: " + e, LogsToWrite.DataLogs, "SelectGatewayAsync");
                }
            }

            // Sent even when a fetch failed or data was not requested, so pages always learn of
            // the switch.
            MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED, gateway);
        }

        /// <summary>
        /// An answer with at least one integration marks the gateway. An empty or null answer
        /// clears the mark. An exception propagates to SelectGatewayAsync's catch and leaves the
        /// previous mark in place.
        /// </summary>
        async Task CheckCarIntegrationAsync(string gatewayId)
        {
            var response = await SendAsync<GetIntegrationForObrobexCarRequest, GetIntegrationForObrobexCarResponse>(
                new GetIntegrationForObrobexCarRequest { action = "getIntegrationForObrobexCar", rapp = "obrobex_car", gatewayId = gatewayId });
            if (response?.integrations?.Count > 0)
                carGateways.Add(gatewayId);
            else
                carGateways.Remove(gatewayId);
        }

        /// <summary>
        /// Null values are stored as empty strings so each key is always overwritten and never
        /// keeps the previous gateway's value.
        /// </summary>
        void SaveForWidget(GatewayModel gateway)
        {
            localStorage.Put("selected_gateway_name", gateway.name ?? string.Empty);
            localStorage.Put("selected_gateway_kind", gateway.kind ?? string.Empty);
            localStorage.Put("selected_gateway_status", gateway.status ?? string.Empty);
            localStorage.Put("selected_gateway_smart_mode", gateway.mode ?? string.Empty);
        }

        /// <summary>
        /// The answer is merged into the existing model. The result is null when the gateway is not
        /// in the list.
        /// </summary>
        public async Task<GatewayModel> GetGatewayAsync(string gatewayId)
        {
            var response = await SendAsync<GatewayInfoRequest, GatewayInfoResponse>(new GatewayInfoRequest { action = Constants.GatewayInfoAction, gatewayId = gatewayId });
            return UpdateGatewayInfo(response);
        }

        public async Task<IList<GatewayModel>> GetGatewaysAsync(List<Gateway> gateways)
        {
            // Rebuilds the list from the given gateways but reuses existing models by id, so
            // references such as the selected gateway stay the same objects. Gateways missing from
            // the new list are dropped.
            State.Gateways = gateways.Select(g => GetGateway(g.id) ?? new GatewayModel(g)).ToList();
            // Info is fetched for one gateway at a time. A failure is logged and the loop moves on
            // to the next gateway.
            foreach (var gateway in State.Gateways.ToList())
            {
                try
                {
                    await GetGatewayAsync(gateway.gatewayId);
                }
                catch (Exception e)
                {
                    logger.Error("Exception: " + e, LogsToWrite.DataLogs, "GetGatewaysAsync");
                }
            }
            // The message carries the current selection, which can be null.
            MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED, GetSelectedGateway());
            return State.Gateways;
        }

        /// <summary>
        /// Fills the list only when none exists, and chooses a selection only when none is set: the
        /// last stored id first, otherwise the first gateway. Nothing is requested from the
        /// backend.
        /// </summary>
        public Task<IList<GatewayModel>> GetCurrentGateway(List<Gateway> gateways)
        {
            if (State.Gateways == null)
                State.Gateways = gateways.Select(g => new GatewayModel(g)).ToList();
            if (GetSelectedGateway() == null)
            {
                var last = GetLastSelectedGateway();
                State.SelectedGateway = GetGateway(last) ?? State.Gateways.FirstOrDefault();
                State.CurrentGateway = gateways.FirstOrDefault(g => g.id == SelectedGatewayId);
            }
            return Task.FromResult(State.Gateways);
        }

        public async Task AddGatewayToListAsync(List<Gateway> gateways)
        {
            // Only gateways whose id is not yet listed are added. The list is replaced by a new
            // one each time rather than changed in place, so code holding the previous list is not
            // affected.
            foreach (var gateway in gateways.Where(g => !HasGatewayIdInList(g.id)))
            {
                State.Gateways = GetGateways().Concat(new[] { new GatewayModel(gateway) }).ToList();
                // The login answer's list is kept in step so SelectGatewayAsync can find the raw
                // entry for CurrentGateway.
                State.GetLoginResponse?.data?.gateways?.Add(gateway);
                // No try here: one failing info request stops the remaining additions, and
                // GATEWAYS_CHANGED is then not sent.
                await GetGatewayAsync(gateway.id);
            }
            MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED, GetSelectedGateway());
        }

        public async Task AddGatewayActivated(ActivatedGatewayBroadcast activatedGatewayBroadcast)
        {
            await AddGatewayToListAsync(new List<Gateway> { activatedGatewayBroadcast.data });
            // Carries the new gateway's model, or null if adding it failed to list it.
            MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.GATEWAY_ACTIVATED, GetGateway(activatedGatewayBroadcast.data.id));
        }

        public void GatewayDeActivated(GatewayBroadcast gatewayBroadcast)
        {
            // The id comes from data.id, or from the broadcast's own gatewayId when data is
            // absent.
            string gatewayId = gatewayBroadcast.data?.id ?? gatewayBroadcast.gatewayId;
            State.Gateways = GetGateways().Where(g => g.gatewayId != gatewayId).ToList();
            foreach (var gateway in State.GetLoginResponse?.data?.gateways?.Where(g => g.id == gatewayId).ToList() ?? new List<Gateway>())
                State.GetLoginResponse.data.gateways.Remove(gateway);
            // When the removed gateway was selected, the selection is cleared, and GatewayChanged
            // picks the first remaining gateway and selects it on a background task.
            if (SelectedGatewayId == gatewayId)
            {
                State.SelectedGateway = null;
                GatewayChanged();
            }
            // Because that selection runs in the background, the gateway sent here can still be
            // null.
            MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED, GetSelectedGateway());
        }

        public void GatewayChanged()
        {
            // Keeps the current selection if there is one, otherwise takes the first gateway. The
            // reselect is not awaited; it refetches the gateway's info, devices and rules.
            var next = GetSelectedGateway() ?? GetGateways().FirstOrDefault();
            if (next != null)
                Task.Run(() => SelectGatewayAsync(next.gatewayId));
        }

        /// <summary>
        /// An unknown gateway returns null and is not added to the list. A known gateway with no
        /// data is returned unchanged, which GatewayInfoChangedFilter counts as handled.
        /// </summary>
        public GatewayModel UpdateGatewayInfo(GatewayInfoResponse gatewayInfoResponse)
        {
            var gateway = GetGateway(gatewayInfoResponse?.gatewayId);
            if (gateway == null || gatewayInfoResponse.data == null)
                return gateway;

            // Serializing with nulls ignored and populating the existing model copies only the
            // fields present in the answer. For example, data with name "Home" and a null location
            // changes the name and keeps the old location. Fields are matched by their JSON
            // property names on the model.
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(gatewayInfoResponse.data, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), gateway);
            // Set again after the merge so the model keeps the id it is listed under.
            gateway.gatewayId = gatewayInfoResponse.gatewayId;
            if (gateway == GetSelectedGateway())
            {
                SaveForWidget(gateway);
                MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_INFO_CHANGED, gateway);
            }
            MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED, gateway);
            return gateway;
        }

        public void UpdateGatewayAttribute(AttributeBroadCast response)
        {
            var gateway = GetGateway(response.gatewayId);
            if (gateway == null)
                return;

            // Top-level smart_mode and status are applied first, and the child documents after
            // them. A child smart mode therefore wins over the top-level one.
            if (response.smart_mode != null)
                gateway.mode = response.smart_mode;
            if (response.status != null)
                gateway.status = response.status;
            foreach (var child in response._childDocuments_ ?? new List<ChildDocument>())
            {
                // A child whose value is not in the expected field (val_enum for the mode,
                // val_string for the time zone and unit) is ignored.
                if (child.id == Constants.AttributeReportBroadcast.SMART_MODE && child.val_enum != null)
                    gateway.mode = child.val_enum;
                else if (child.id == Constants.AttributeReportBroadcast.TIMEZONE && child.val_string != null)
                    gateway.timezone = child.val_string;
                else if (child.id == Constants.AttributeReportBroadcast.TEMPUNIT && child.val_string != null)
                    gateway.tempUnit = child.val_string;
            }
            if (gateway == GetSelectedGateway())
            {
                SaveForWidget(gateway);
                MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_INFO_CHANGED, gateway);
            }
            MessagingCenter.Send<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED, gateway);
        }

        /// <summary>
        /// Reads the meta tables and the gateways of a (new) login answer and selects the last used gateway.
        /// </summary>
        public async Task RequestMetadata(LoginResponse loginResponse)
        {
            // Stored first because SelectGatewayAsync reads the login answer to set
            // CurrentGateway.
            State.GetLoginResponse = loginResponse;
            await DependencyService.Get<IMetaTablesService>().GetMetadataTablesIfRequired(loginResponse);
            if (loginResponse?.data?.gateways == null)
                return;

            // Builds the list and picks an initial selection before info is fetched, so
            // GetGatewaysAsync reuses those models and the selection stays in the list.
            await GetCurrentGateway(loginResponse.data.gateways.ToList());
            await GetGatewaysAsync(loginResponse.data.gateways.ToList());
            // Selects again with data requested. The current selection takes precedence over the
            // id stored locally.
            await SelectGatewayAsync(GetSelectedGateway()?.gatewayId ?? GetLastSelectedGateway());
        }

        public void OnApplicationResume()
        {
            // Reselecting on a background task refreshes the gateway's info, devices and rules
            // after the app resumes.
            if (SelectedGatewayId != null)
                Task.Run(() => SelectGatewayAsync(SelectedGatewayId));
        }

        #endregion

        #region Gateway settings

        /// <summary>
        /// These overloads default to the selected gateway. The requests themselves are sent
        /// through IMetaTablesService.
        /// </summary>
        public Task<UpdateGatewayInfoResponse> CallGatewayInfoRequestAsync(string name, string location) => CallGatewayInfoRequestAsync(SelectedGatewayId, name, location);

        public Task<UpdateGatewayInfoResponse> CallGatewayInfoRequestAsync(string gatewayId, string name, string location)
            => DependencyService.Get<IMetaTablesService>().UpdateGateway(new UpdateGatewayRequest { action = Constants.updateGateway, gatewayId = gatewayId, name = name, location = location });

        public Task<ChangeTimeZoneResponse> CallTimeZoneChangedAsync(string tz, string value) => CallTimeZoneChangedAsync(SelectedGatewayId, tz, value);

        public Task<ChangeTimeZoneResponse> CallTimeZoneChangedAsync(string gatewayId, string tz, string value)
            => DependencyService.Get<IMetaTablesService>().ChangeTimeZone(new ChangeTimeZoneRequest { action = Constants.setTimezone, gatewayId = gatewayId, tz = tz, timezone = value });

        public Task<ChangeTempUnitResponse> CallChangeTempUnitRequest(string tempUnit) => CallChangeTempUnitRequest(SelectedGatewayId, tempUnit);

        public Task<ChangeTempUnitResponse> CallChangeTempUnitRequest(string gatewayId, string tempUnit)
            => DependencyService.Get<IMetaTablesService>().ChangeTempUnit(new ChangeTempUnitRequest { action = Constants.setTempUnit, gatewayId = gatewayId, unit = tempUnit });

        /// <summary>
        /// The module and function given to the request are set again by GatewayActionAsync. The
        /// answer is discarded.
        /// </summary>
        public async Task ChangeMode(string gatewayId, string mode)
        {
            var request = new GatewayActionRequest<ChangeModeParam>("gateway", Constants.SetModeAction, new ChangeModeParam { mode = mode }, gatewayId);
            await GatewayActionAsync<GatewayActionRequest<ChangeModeParam>, ChangeModeResponse>(request, "gateway", Constants.SetModeAction);
        }

        public async Task BeginPairAsync()
        {
            // The answer is discarded.
            await SendAsync<BeginPairRequest, BeginPairResponse>(new BeginPairRequest { action = Constants.Actions.BEGIN_PAIR, gatewayId = SelectedGatewayId });
        }

        /// <summary>
        /// The Z-Wave controller modes share one request shape that differs only in its action,
        /// always on the selected gateway.
        /// </summary>
        Task<ZWaveResponse> ZWaveAsync(string action) => SendAsync<ZWaveRequest, ZWaveResponse>(new ZWaveRequest { action = action, gatewayId = SelectedGatewayId });

        public Task<ZWaveResponse> SetZWaveLearnModeAsync() => ZWaveAsync(Constants.ZWaveLearnModeAction);

        public Task<ZWaveResponse> SetZWaveExclusionModeAsync() => ZWaveAsync(Constants.ZWaveExclusionModeAction);

        public Task<ZWaveResponse> ResetZWaveAsync() => ZWaveAsync(Constants.ZWaveControllerResetAction);

        /// <summary>
        /// Asks the gateway's connected-modules module for its bridge list.
        /// </summary>
        public Task<ConnectedModulesResponse> CallConnectedModuleRequestAsync() => SendAsync<ConnectedModulesRequest, ConnectedModulesResponse>(new ConnectedModulesRequest
        {
            action = Constants.ConnectedModulesConstants.gatewayAction,
            module = Constants.ConnectedModulesConstants.module,
            function = Constants.ConnectedModulesConstants.function_bridgeList,
            gatewayId = SelectedGatewayId
        });

        /// <summary>
        /// The bridge to remove is passed in params.
        /// </summary>
        public Task<ConectedModuleRemoveResponse> CallRemoveConnectedModuleAsync(string bridgeId) => SendAsync<ConnectedModuleRemoveRequest, ConectedModuleRemoveResponse>(new ConnectedModuleRemoveRequest
        {
            action = Constants.ConnectedModulesConstants.gatewayAction,
            module = Constants.ConnectedModulesConstants.module,
            function = Constants.ConnectedModulesConstants.remove_function,
            @params = new Params { bridgeId = bridgeId },
            gatewayId = SelectedGatewayId
        });

        /// <summary>
        /// Reading uses an empty parameter list. Setting, in SetWifiChannelRequestAsync, sends the
        /// channel as the single parameter.
        /// </summary>
        public Task<WifiChannelResponse> GetWifiChannelRequestAsync()
            => GatewayActionAsync<WifiChannelRequest, WifiChannelResponse>(new WifiChannelRequest { module = "wifi", function = "get_channel", gatewayId = SelectedGatewayId, @params = new List<Param>() }, "wifi", "get_channel");

        public Task<WifiChannelResponse> SetWifiChannelRequestAsync(string channel)
            => GatewayActionAsync<WifiChannelRequest, WifiChannelResponse>(new WifiChannelRequest { module = "wifi", function = "set_channel", gatewayId = SelectedGatewayId, @params = new List<Param> { new Param { channel = channel } } }, "wifi", "set_channel");

        public Task<AvailableWifiChannelsResponse> CallAvailableWifiChannelsRequestAsync()
            => GatewayActionAsync<WifiChannelRequest, AvailableWifiChannelsResponse>(new WifiChannelRequest { module = "wifi", function = "available_channels", gatewayId = SelectedGatewayId, @params = new List<Param>() }, "wifi", "available_channels");

        /// <summary>
        /// Same shape as the Wi-Fi calls, on the zigbee module.
        /// </summary>
        public Task<ZigBeeChannelResponse> GetZigBeeRequestAsync()
            => GatewayActionAsync<ZigBeeChannelRequest, ZigBeeChannelResponse>(new ZigBeeChannelRequest { module = "zigbee", function = "get_channel", gatewayId = SelectedGatewayId, @params = new List<Param>() }, "zigbee", "get_channel");

        public Task<ZigBeeChannelResponse> SetZigBeeRequestAsync(string channel)
            => GatewayActionAsync<ZigBeeChannelRequest, ZigBeeChannelResponse>(new ZigBeeChannelRequest { module = "zigbee", function = "set_channel", gatewayId = SelectedGatewayId, @params = new List<Param> { new Param { channel = channel } } }, "zigbee", "set_channel");

        /// <summary>
        /// The caller's function name is used both as the gateway function and in the request, with
        /// the on/off state as the only parameter.
        /// </summary>
        public Task<AdvancedGatewayInfoSettings> UpdateGatewayDeviceOnToggle(string function, bool status)
            => GatewayActionAsync<ToggleGatewayDevicesRequest, AdvancedGatewayInfoSettings>(new ToggleGatewayDevicesRequest { module = "gateway", function = function, gatewayId = SelectedGatewayId, @params = new List<ParamList> { new ParamList { status = status } } }, "gateway", function);

        /// <summary>
        /// Sends the selected gateway's channel along with the request. Reading passes no
        /// parameters; setting passes the status.
        /// </summary>
        public Task<OTAAutoUpgradeResponse> GetOTAAutoUpgrade()
            => GatewayActionAsync<OTAAutoUpgradeRequest, OTAAutoUpgradeResponse>(new OTAAutoUpgradeRequest { gatewayId = SelectedGatewayId, channel = GetSelectedGateway()?.channel, @params = new List<OTAAutoUpgradeParam>() }, "ota", "get_auto_upgrade");

        public Task<OTAAutoUpgradeResponse> SetOTAAutoUpgrade(bool status)
            => GatewayActionAsync<OTAAutoUpgradeRequest, OTAAutoUpgradeResponse>(new OTAAutoUpgradeRequest { gatewayId = SelectedGatewayId, channel = GetSelectedGateway()?.channel, @params = new List<OTAAutoUpgradeParam> { new OTAAutoUpgradeParam { status = status } } }, "ota", "set_auto_upgrade");

        /// <summary>
        /// Uses the gateway the caller names, not the selection.
        /// </summary>
        public Task<DeviceFirmwareResponse> CheckDeviceFirmware(string deviceId, string gatewayId)
            => GatewayActionAsync<DeviceFirmwareRequest, DeviceFirmwareResponse>(new DeviceFirmwareRequest { gatewayId = gatewayId, @params = new List<DeviceFirmwareRequestParam> { new DeviceFirmwareRequestParam { id = deviceId } } }, "ota", "check_device_firmware");

        /// <summary>
        /// The geofence calls share the geofence module on the selected gateway. Calls that read or
        /// remove send an empty parameter list.
        /// </summary>
        public Task<GetGatewayLocationResponse> GetGatewayLocationAsync()
            => GatewayActionAsync<GetGatewayLocationRequest, GetGatewayLocationResponse>(new GetGatewayLocationRequest { gatewayId = SelectedGatewayId, @params = new List<object>() }, "geofence", "get_location");

        public Task<SetGatewayLocationResponse> SetGatewayLocationAsync(double latitude, double longitude)
            => GatewayActionAsync<SetGatewayLocationRequest, SetGatewayLocationResponse>(new SetGatewayLocationRequest { gatewayId = SelectedGatewayId, @params = new List<Location> { new Location { latitude = latitude, longitude = longitude } } }, "geofence", "set_location");

        public Task<RemoveGatewayLocationResponse> RemoveGatewayLocationAsync()
            => GatewayActionAsync<RemoveGatewayLocationRequest, RemoveGatewayLocationResponse>(new RemoveGatewayLocationRequest { gatewayId = SelectedGatewayId, @params = new List<object>() }, "geofence", "remove_location");

        public Task<GetGeoFenceRadiusResponse> GetGeoFenceRadiusAsync()
            => GatewayActionAsync<GetGeofenceRadiusRequest, GetGeoFenceRadiusResponse>(new GetGeofenceRadiusRequest { gatewayId = SelectedGatewayId, @params = new List<object>() }, "geofence", "get_radius");

        public Task<SetGeoFenceRadiusResponse> SetGeoFenceRadiusAsync(int radius)
            => GatewayActionAsync<SetGeoFenceRadiusRequest, SetGeoFenceRadiusResponse>(new SetGeoFenceRadiusRequest { gatewayId = SelectedGatewayId, @params = new List<Radius> { new Radius { radius = radius } } }, "geofence", "set_radius");

        /// <summary>
        /// The flag is sent as the string "on" or "off".
        /// </summary>
        public Task<GatewayGeofenceStatusResponse> SetGeofenceStatusAsync(bool enabled)
            => GatewayActionAsync<GatewayGeofenceStatusRequest, GatewayGeofenceStatusResponse>(new GatewayGeofenceStatusRequest { gatewayId = SelectedGatewayId, @params = new List<object> { new Dictionary<string, string> { ["status"] = enabled ? "on" : "off" } } }, "geofence", "set_status");

        /// <summary>
        /// Sends any request as it was built and reads the answer as EmailNotificationResponse.
        /// </summary>
        public Task<EmailNotificationResponse> CloudActionAsync(BackendRequest request) => SendAsync<BackendRequest, EmailNotificationResponse>(request);

        /// <summary>
        /// Sends an empty object as the parameter.
        /// </summary>
        public Task<SunriseSunsetResponse> GetSunriseSunsetOffestAsync()
            => GatewayActionAsync<GatewayActionRequest<object>, SunriseSunsetResponse>(new GatewayActionRequest<object>("gateway", "get_sun_offsets", new object(), SelectedGatewayId), "gateway", "get_sun_offsets");

        #endregion

        #region Activation and invitations

        /// <summary>
        /// A rejected code (status error) comes back as the answer with its status, which the caller reads.
        /// </summary>
        public async Task<CheckGatewayResponse> CheckGateway(string code1, string code2)
        {
            // The two code parts are joined with no separator, e.g. "AB12" and "CD34" give
            // "AB12CD34".
            try
            {
                return await SendAsync<CheckGatewayRequest, CheckGatewayResponse>(new CheckGatewayRequest { action = Constants.CheckGatewayAction, code = code1 + code2 });
            }
            catch (OperationFailedApiException e)
            {
                // Only OperationFailedApiException is turned into an answer; other exceptions
                // reach the caller.
                return new CheckGatewayResponse { status = e.Status };
            }
        }

        public async Task<ActivateGatewayResponse> ActivateGateway(string code1, string code2)
        {
            // Exceptions are not caught here, unlike CheckGateway. Gateways in a successful answer
            // are added to the list, which also fetches their info.
            var response = await SendAsync<CheckGatewayRequest, ActivateGatewayResponse>(new CheckGatewayRequest { action = Constants.ActivateGatewayAction, code = code1 + code2 });
            if (response?.data?.gateways != null)
                await AddGatewayToListAsync(response.data.gateways);
            return response;
        }

        /// <summary>
        /// Only checks the invitation; the gateway list is not touched.
        /// </summary>
        public Task<GatewayInvitationResponseModel> CheckInvitationLink(string rsaKey)
            => SendAsync<GatewayInvitationRequest, GatewayInvitationResponseModel>(new GatewayInvitationRequest { action = "checkInvitation", rsaKey = rsaKey });

        /// <summary>
        /// Accepts the invitation; the answer lists the user's gateways, like the login answer.
        /// </summary>
        public Task<LoginResponse> AcceptInvitationLink(string rsaKey)
            => SendAsync<GatewayInvitationRequest, LoginResponse>(new GatewayInvitationRequest { action = "acceptInvitation", rsaKey = rsaKey });

        /// <summary>
        /// Private because only the invitation calls use it: they carry the key and no gateway id.
        /// </summary>
        class GatewayInvitationRequest : BackendRequest
        {
            public string rsaKey { get; set; }
        }

        #endregion

        #region Gateway images (kept on the device)

        /// <summary>
        /// Images are stored in the app's local data folder, one file per gateway. Colons are
        /// removed from the id, so "aa:bb" gives "gateway_aabb.jpg". A null id gives
        /// "gateway_.jpg".
        /// </summary>
        string ImagePath(string gatewayId) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "gateway_" + gatewayId?.Replace(":", string.Empty) + ".jpg");

        /// <summary>
        /// File.Create overwrites an earlier image of the same gateway. Any exception is logged and
        /// returns false. GATEWAY_IMAGE_CHANGED is sent only after a complete copy.
        /// </summary>
        public async Task<bool> SelectGatewayImage(string gatewayId, MediaFile imageFile)
        {
            try
            {
                using (var source = imageFile.GetStream())
                using (var target = File.Create(ImagePath(gatewayId)))
                {
                    await source.CopyToAsync(target);
                }
                MessagingCenter.Send<object, string>(this, Constants.Messages.GATEWAY_IMAGE_CHANGED, gatewayId);
                return true;
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e, LogsToWrite.DataLogs, "SelectGatewayImage");
                return false;
            }
        }

        /// <summary>
        /// Null when no image file exists, so callers fall back to their own default.
        /// </summary>
        public ImageSource GetGatewayImage(string gatewayId) => File.Exists(ImagePath(gatewayId)) ? ImageSource.FromFile(ImagePath(gatewayId)) : null;

        /// <summary>
        /// The checksum is the file's last write time in ticks, so replacing the image gives a new
        /// value that callers can compare. It is null when there is no file.
        /// </summary>
        public GatewayImageModel GetGatewayBackgroundImage(string gatewayId) => new GatewayImageModel
        {
            ImageSource = GetGatewayImage(gatewayId),
            ImageChecksum = File.Exists(ImagePath(gatewayId)) ? File.GetLastWriteTimeUtc(ImagePath(gatewayId)).Ticks.ToString() : null
        };

        #endregion
    }
}
