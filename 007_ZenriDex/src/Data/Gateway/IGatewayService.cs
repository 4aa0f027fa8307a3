/*
 * Declares the contract for gateway work: selecting and remembering a gateway, turning response
 * Gateway records into GatewayModel objects, sending setting changes (name, location, time zone,
 * temperature unit, radio channels, geofence, OTA upgrade) and applying incoming broadcasts.
 * Inside the namespace, Gateway is an alias for ZenriDex.Models.Responses.Gateway, so every
 * List<Gateway> parameter holds response records. Many calls come in pairs where one overload adds
 * a leading gatewayId.
 */
using ZenriDex.Models;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Media.Abstractions;
using ZenriDex.Data.Gateway.Model;
using ZenriDex.Controls.GatewayInvitationControl;

namespace ZenriDex.Data.Gateway
{
    using Gateway = ZenriDex.Models.Responses.Gateway;

    public interface IGatewayService
    {
        string GetLastSelectedGateway();
        Task SelectGatewayAsync(string gatewayId);
        /// <summary>
        /// The second overload adds requestGatewayData, so a caller can switch gateways with or
        /// without asking for gateway data.
        /// </summary>
        Task SelectGatewayAsync(string gatewayId, bool requestGatewayData);
        /// <summary>
        /// Awaitable form of GetGateway below; both take one gateway id and return a GatewayModel.
        /// </summary>
        Task<GatewayModel> GetGatewayAsync(string gatewayId);
        Task<IList<GatewayModel>> GetGatewaysAsync(List<Gateway> gateways);
        GatewayModel UpdateGatewayInfo(GatewayInfoResponse gatewayInfoResponse);
        Task<UpdateGatewayInfoResponse> CallGatewayInfoRequestAsync(string name, string location);
        Task<UpdateGatewayInfoResponse> CallGatewayInfoRequestAsync(string gatewayId, string name, string location);
        Task<ChangeTimeZoneResponse> CallTimeZoneChangedAsync(string tz, string value);
        Task<ChangeTimeZoneResponse> CallTimeZoneChangedAsync(string gatewayId, string tz, string value);
        Task<ChangeTempUnitResponse> CallChangeTempUnitRequest(string tempUnit);
        Task<ChangeTempUnitResponse> CallChangeTempUnitRequest(string gatewayId, string tempUnit);
        /// <summary>
        /// The image is keyed by gatewayId, the same key GetGatewayImage and
        /// GetGatewayBackgroundImage take when read synchronously below.
        /// </summary>
        Task<bool> SelectGatewayImage(string gatewayId, MediaFile imageFile);
        ImageSource GetGatewayImage(string gatewayId);
        GatewayImageModel GetGatewayBackgroundImage(string gatewayId);
        void UpdateGatewayAttribute(AttributeBroadCast response);
        GatewayModel GetSelectedGateway();
        System.Threading.Tasks.Task BeginPairAsync();
        Task ChangeMode(string gatewayId, string mode);
        /// <summary>
        /// CheckGateway and ActivateGateway take the same pair of codes, so values entered once can
        /// serve both calls.
        /// </summary>
        Task<CheckGatewayResponse> CheckGateway(string code1, string code2);
        Task<ActivateGatewayResponse> ActivateGateway(string code1, string code2);
        Task AddGatewayToListAsync(List<Gateway> gateways);
        System.Threading.Tasks.Task AddGatewayActivated(ActivatedGatewayBroadcast activatedGatewayBroadcast);
        void GatewayChanged();
        Task<ZWaveResponse> SetZWaveLearnModeAsync();
        Task<ZWaveResponse> SetZWaveExclusionModeAsync();
        Task<ZWaveResponse> ResetZWaveAsync();
        /// <summary>
        /// Same parameter and return types as GetGatewaysAsync, so the compiler cannot catch one
        /// being called in place of the other.
        /// </summary>
        Task<IList<GatewayModel>> GetCurrentGateway(List<Gateway> gateways);
        bool HasGatewayIdInList(string gatewayId);
        Task<ConnectedModulesResponse> CallConnectedModuleRequestAsync();
        Task<ConectedModuleRemoveResponse> CallRemoveConnectedModuleAsync(string bridgeId);
        GatewayModel GetGateway(string gatewayId);
        IList<GatewayModel> GetGateways();
        bool IsGatewayInCurrentUIContext(string gatewayId);
        int GetOwnedPhysicalGatewayCount(bool onlyReachable);
        bool IsObrobexCarGateway(string gatewayId);
        /// <summary>
        /// Activation arrives through the awaitable AddGatewayActivated, while deactivation here is
        /// synchronous.
        /// </summary>
        void GatewayDeActivated(GatewayBroadcast gatewayBroadcast);
        Task RequestMetadata(LoginResponse loginResponse);
        void OnApplicationResume();
        Task<WifiChannelResponse> GetWifiChannelRequestAsync();
        Task<WifiChannelResponse> SetWifiChannelRequestAsync(string channel);
        Task<AvailableWifiChannelsResponse> CallAvailableWifiChannelsRequestAsync();
        Task<ZigBeeChannelResponse> GetZigBeeRequestAsync();
        Task<ZigBeeChannelResponse> SetZigBeeRequestAsync(string channel);
        /// <summary>
        /// function names the setting to toggle as a string and status its new value; the result is
        /// the whole AdvancedGatewayInfoSettings.
        /// </summary>
        Task<AdvancedGatewayInfoSettings> UpdateGatewayDeviceOnToggle(string function, bool status);
        Task<OTAAutoUpgradeResponse> GetOTAAutoUpgrade();
        Task<OTAAutoUpgradeResponse> SetOTAAutoUpgrade(bool status);
        Task<DeviceFirmwareResponse> CheckDeviceFirmware(string deviceId, string gatewayId);
        Task<GetGatewayLocationResponse> GetGatewayLocationAsync();
        Task<SetGatewayLocationResponse> SetGatewayLocationAsync(double latitude, double longitude);
        Task<RemoveGatewayLocationResponse> RemoveGatewayLocationAsync();
        Task<GetGeoFenceRadiusResponse> GetGeoFenceRadiusAsync();
        Task<SetGeoFenceRadiusResponse> SetGeoFenceRadiusAsync(int radius);
        Task<GatewayGeofenceStatusResponse> SetGeofenceStatusAsync(bool enabled);
        // A cloudAction request (the virtual_gateway requests); data is whatever the backend answers.
        Task<EmailNotificationResponse> CloudActionAsync(BackendRequest request);
        Task<SunriseSunsetResponse> GetSunriseSunsetOffestAsync();
        Task<GatewayInvitationResponseModel> CheckInvitationLink(string rsaKey);
        /// <summary>
        /// Takes the same rsaKey as CheckInvitationLink and returns a LoginResponse, the type
        /// RequestMetadata accepts.
        /// </summary>
        Task<LoginResponse> AcceptInvitationLink(string rsaKey);
    }
}
