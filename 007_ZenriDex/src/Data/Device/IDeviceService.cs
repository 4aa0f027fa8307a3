/*
 * Contract for device data and control. It covers fetching device reports, applying broadcasts for
 * attribute changes, pairing, joining, adding and removal, and sending commands, renames, pings,
 * refreshes and thermostat changes. Async members return typed responses, while the synchronous
 * ones take broadcasts or return device data without awaiting.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Models.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;

namespace ZenriDex.Data.Device
{
    public interface IDeviceService
    {
        Task<DeviceReportsResponse> GetDevicesAsync();

        Task<DeviceReportsResponse> GetDevicesAsync(string gatewayId);



        void UpdateDevice(AttributeBroadCast response);

        void UpdateDeviceProperty(AttributeBroadCast response);



        /// <summary>
        /// This overload of UpdateDevice takes a device id and a new name and returns an awaited
        /// response, unlike the broadcast overload above.
        /// </summary>
        Task<UpdateDeviceResponse> UpdateDevice(string deviceId, string updatedName);

        /// <summary>
        /// Selects devices by an array of device type strings.
        /// </summary>
        IList<DeviceReportDatum> GetDevices(IList<string> deviceTypes);



        void UpdatePairingDevice(DevicePairingBroadcast devicePairingBroadcast);

        IList<DevicePairingBroadcast> GetPairingDevices();



        DeviceReportDatum GetDevice(string deviceId);

        Task SendDeviceCommandAsync(string deviceId, string endPointId, string clusterId, string commandID, string commandValue);

        /// <summary>
        /// Like SendDeviceCommandAsync, but with an optional list of extra values that is null when
        /// omitted.
        /// </summary>
        Task SendDeviceGeneralCommandAsync(string deviceId, string endPointId, string clusterId, string commandID, string commandValue, List<Value> values = null);

        GetTableData GetTableDataForDevice(string deviceDalrofenId);

        string GetDeviceNamesFromId(List<string> deviceIdList);

        DeviceReportsResponse GetDevices();

        Task<ExtendedDelayedActionResponse> SendExtendedDelayedActionRequest(string action, string clusterId, string commandId, int delayed, string deviceId, string endpoint, string gatewayId, int timeout);

        void AddDevice(AddDeviceBroadcast deviceReport);

        Task<DeviceRemoveResponse> DeviceRemoveAsync(string deviceID);

        Task PingDevice(string deviceID, string endpointe);

        void RemoveDevice(DeviceRemoveResponse deviceRemoveResponse);

        Task ThermosatModeChange(string deviceId, string endpoint, string modevalue);

        Task ThermostatTempChage(string deviceId, string endpoint, string tempval);

        bool IsZwaveDevice(string deviceId);

        Task<ZwaveReplaceDeviceResponse> ReplaceDeviceAsync(string deviceId);

        void NewDeviceJoining(NewDeviceJoiningBroadcast newDeviceJoiningBroadcast);

        Task<ZwaveRemoveDeviceResponse> ForceRemoveDeviceAsync(string deviceId);

        Task<RefreshDeviceResponse> SendRefreshRequest(string clusterId, string endpoint, List<string> usableEndpoints, string deviceId, string cap);

        /// <summary>
        /// The Z-Wave key and DSK members come in pairs: a method that receives a broadcast, and a
        /// request method that returns the matching response type.
        /// </summary>
        void ZWaveRKBroadcastReceived(ZWaveRKBroadcast response);

        Task<ZWaveRepKResponse> SendZwaveRepKRequest(List<string> keys);

        void ZWaveDskBroadcastReceived(ZWaveDskBroadcast response);

        Task<ZWaveDskResponse> SendZwaveDskRequest(string text);

        void ZWaveReportedDskBroadcastReceived(ZWaveDskBroadcast res);

        void ZWaveRepdKBroadcastReceived(ZWaveRepKResponse res);

        Task<UpdateDeviceResponse> AddGroupToDevice(string deviceId, string groupId, string endpoint);

        /// <summary>
        /// Takes a device list and a rule's cluster id and returns DevicesWithMulEp entries.
        /// </summary>
        IList<DevicesWithMulEp> GetDevicesWithMulEp(IList<DeviceReportDatum> deviceReportData, string ruleClusterId);

        string GetDeviceWithEpName(string deviceId, string endpoint, string clusterID);

        bool IsHueDevice(string deviceId);

        Task<SendActionCommandResponse> SendActionCommand(string deviceId, string endpointId, string clusterId, string command, object param0 = null);

        Task<WriteAttributesResponse> WriteAttributes(string deviceId, string endpoint, string clusterId, List<Value> values, string gatewayId = null);

        Task<IReadOnlyCollection<DeviceReportDatum>> GetDevicesReadOnly();

        IList<DevicesWithMulEp> GetDevicesValidForAdvancedRuleWithMulEp(bool includeGroups);

        IList<ZenriDex.ViewModels.Group.DevicesWithEp> GetVisibleEndPointDevices(DeviceReportDatum device);
    }
}
