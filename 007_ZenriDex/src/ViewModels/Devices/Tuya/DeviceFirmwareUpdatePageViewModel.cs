/*
 * Drives the firmware section of a device screen: it loads the device through IDeviceService,
 * shows the firmware version from attribute "0006", and turns the "FF00" status attribute of the
 * device's "0019" outcap into status text, button text and one of four state banners. SetUI runs
 * once from the constructor and sets clusterId, which gates both the status display and the update
 * command. SetFirmwareStatus is the one place that rebuilds the firmware UI state. It runs again
 * after every successful command response, after every matching DEVICE_CHANGED message and after
 * every DEVICES_CHANGED list that carries a new report of the device. The
 * update command picks its request from the last stored deviceFirmwareStatus, so the request
 * always matches the button text that the same switch chose. Device change messages arrive only
 * between the page becoming active and becoming inactive.
 */
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using static ZenriDex.Helper.Constants.DevicesGroup;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class DeviceFirmwareUpdatePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Gets or sets the DeviceId value.
        /// </summary>
        private string deviceId;

        /// <summary>
        /// Gets or sets the ClusterId value.
        /// </summary>
        private string clusterId;

        /// <summary>
        /// Gets or sets the Endpoint value.
        /// </summary>
        private string endpoint;

        /// <summary>
        /// Gets or sets the Device value.
        /// </summary>
        private DeviceReportDatum device;

        /// <summary>
        /// Gets or sets the DeviceFirmwareStatus value.
        /// </summary>
        private FirmwareStatusControl.FirmwareStatus deviceFirmwareStatus;

        /// <summary>
        /// Gets or sets the FirmwareVersion value.
        /// </summary>
        private string firmwareVersion;
        /// <summary>
        /// Filled from attribute "0006" in SetUI, and again whenever a change message for this
        /// device carries that attribute.
        /// </summary>
        public string FirmwareVersion
        {
            get => firmwareVersion;
            set => SetProperty(ref firmwareVersion, value);
        }

        /// <summary>
        /// Gets or sets the FirmwareStatus value.
        /// </summary>
        private string firmwareStatus;
        public string FirmwareStatus
        {
            get => firmwareStatus;
            set => SetProperty(ref firmwareStatus, value);
        }

        /// <summary>
        /// Gets or sets the firmwareStatusVisible value.
        /// </summary>
        private bool firmwareStatusVisible = true;

        /// <summary>
        /// Starts true, is hidden while a command is pending, and is shown again at the end of
        /// SetFirmwareStatus or when a request fails.
        /// </summary>
        public bool FirmwareStatusVisible
        {
            get => firmwareStatusVisible;
            set => SetProperty(ref firmwareStatusVisible, value);
        }

        /// <summary>
        /// Gets or sets the FirmwareVersion display visibility value.
        /// </summary>
        private bool firmwareRowVisibility;

        /// <summary>
        /// True only when the device's attributes contain "0006"; it stays false when the device is
        /// missing or has no attributes.
        /// </summary>
        public bool FirmwareRowVisibility
        {
            get => firmwareRowVisibility;
            set => SetProperty(ref firmwareRowVisibility, value);
        }

        /// <summary>
        /// Gets or sets the updateErrorVisible value.
        /// </summary>
        private bool updateErrorVisible;
        /// <summary>
        /// One of four banner flags (error, available, unknown, success); a true assignment to any
        /// one of them clears the other three.
        /// </summary>
        public bool UpdateErrorVisible
        {
            get => updateErrorVisible;
            set
            {
                SetProperty(ref updateErrorVisible, value);
                // Only a true value clears the others; a false value leaves them unchanged. The
                // nested setters receive false, so they stop at this check and never recurse back.
                if (updateErrorVisible)
                {
                    UpdateAvailableVisible = false;
                    UnknownStateVisible = false;
                    UpdateSuccessVisible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the updateAvailableVisible value.
        /// </summary>
        private bool updateAvailableVisible;
        public bool UpdateAvailableVisible
        {
            get => updateAvailableVisible;
            set
            {
                SetProperty(ref updateAvailableVisible, value);
                if (updateAvailableVisible)
                {
                    UpdateErrorVisible = false;
                    UnknownStateVisible = false;
                    UpdateSuccessVisible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the unknownStateVisible value.
        /// </summary>
        private bool unknownStateVisible;
        public bool UnknownStateVisible
        {
            get => unknownStateVisible;
            set
            {
                SetProperty(ref unknownStateVisible, value);
                if (unknownStateVisible)
                {
                    UpdateErrorVisible = false;
                    UpdateAvailableVisible = false;
                    UpdateSuccessVisible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the updateSuccessVisible value.
        /// </summary>
        private bool updateSuccessVisible;
        public bool UpdateSuccessVisible
        {
            get => updateSuccessVisible;
            set
            {
                SetProperty(ref updateSuccessVisible, value);
                if (updateSuccessVisible)
                {
                    UpdateErrorVisible = false;
                    UpdateAvailableVisible = false;
                    UnknownStateVisible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the UpdateInProgress value.
        /// </summary>
        private bool updateInProgress;

        /// <summary>
        /// True while a command is pending and while the device reports Upgrading; every other
        /// status sets it false.
        /// </summary>
        public bool UpdateInProgress
        {
            get => updateInProgress;
            set => SetProperty(ref updateInProgress, value);
        }

        /// <summary>
        /// Gets or sets the UpdateButtonVisibility value.
        /// </summary>
        private bool updateButtonVisibility;

        /// <summary>
        /// Hidden only in the Upgrading case, so no request can be started while an upgrade runs.
        /// </summary>
        public bool UpdateButtonVisibility
        {
            get => updateButtonVisibility;
            set => SetProperty(ref updateButtonVisibility, value);
        }

        /// <summary>
        /// Gets or sets the UpdateButtonEnabled value.
        /// </summary>
        private bool updateButtonEnabled;

        /// <summary>
        /// Starts false and becomes true only at the end of SetFirmwareStatus or after a failed
        /// request; it is set false while a command is pending, which blocks repeated taps.
        /// </summary>
        public bool UpdateButtonEnabled
        {
            get => updateButtonEnabled;
            set => SetProperty(ref updateButtonEnabled, value);
        }

        /// <summary>
        /// Gets or sets the UpdateButtonText value.
        /// </summary>
        private string updateButtonText;
        /// <summary>
        /// The text tells the user which request OnUpdateFirmwareClicked will send for the current
        /// status: schedule, cancel schedule, or check.
        /// </summary>
        public string UpdateButtonText
        {
            get => updateButtonText;
            set => SetProperty(ref updateButtonText, value);
        }

        /// <summary>
        /// Gets or sets the UpdateFirmwareCommand value.
        /// </summary>
        public ICommand UpdateFirmwareCommand { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceFirmwareUpdatePageViewModel"/> class.
        /// </summary>
        /// <param name="deviceId">The DeviceId value.</param>
        public DeviceFirmwareUpdatePageViewModel(string deviceId)
        {
            this.deviceId = deviceId;
            // The command is created before SetUI so that it exists even when SetUI finds no
            // device; in that case clusterId stays null and the command does nothing.
            UpdateFirmwareCommand = new Command(OnUpdateFirmwareClicked);
            SetUI();
        }

        /// <summary>
        /// Handler for OnViewModelActiveAsync event
        /// </summary>
        /// <param name="sender">The sender.</param>
        ///<param name="eventArgs">The event Args.</param>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // MessagingCenter matches on the exact sender and argument types, so the sender must
            // publish this same Tuple shape for OnDeviceChanged to be called.
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Messages.DEVICE_CHANGED, OnDeviceChanged);
            // A new report of the whole device (its progress, its new version) comes as the device list.
            MessagingCenter.Subscribe<object, DeviceReportsResponse>(this, Messages.DEVICES_CHANGED, OnDevicesChanged);
        }

        /// <summary>
        /// Handler for OnViewModelInactiveAsync event
        /// </summary>
        /// <param name="sender">The sender.</param>
        ///<param name="eventArgs">The event Args.</param>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            // Unsubscribes with the same type arguments used in the subscribe call, so no status
            // updates reach this instance while the page is inactive.
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Messages.DEVICE_CHANGED);
            MessagingCenter.Unsubscribe<object, DeviceReportsResponse>(this, Messages.DEVICES_CHANGED);
        }

        /// <summary>
        /// Sets the UI.
        /// </summary>
        private void SetUI()
        {
            // When GetDevice returns null, clusterId stays unset, so no status is shown and the
            // update command sends nothing.
            this.device = DependencyService.Get<IDeviceService>().GetDevice(this.deviceId);
            if (this.device != null)
            {
                // A null or empty attribute map also leaves clusterId unset, because the
                // null-conditional Count makes the comparison false.
                if (this.device.attributes?.Count > 0)
                {
                    clusterId = "0019";
                    if (this.device.attributes.ContainsKey("0006"))
                    {
                        FirmwareVersion = Helper.Helper.GetDeviceAttribute(device, "0006");
                        FirmwareRowVisibility = true;
                    }
                    else
                    {
                        FirmwareRowVisibility = false;
                    }
                }
            }
            // clusterId is set to "0019" only in the branch above, so this check passes only for a
            // device that has attributes.
            if(string.Equals(clusterId, "0019"))
            {
                SetFirmwareStatus();
            }
        }

        /// <summary>
        /// Sets the UI firmware status.
        /// </summary>
        private void SetFirmwareStatus()
        {
            // Finds the meta-table entry whose rocid equals the device's dalrofenId. When no entry
            // matches, the status fields keep their earlier values, but the button is still
            // enabled below.
            var dalrofen = DependencyService.Get<IMetaTablesService>().GetDalrofenMetaTable().data.FirstOrDefault(x => x.data.rocid == this.device?.dalrofenId);
            if (dalrofen != null)
            {
                this.endpoint = dalrofen.data.endpoint;
                // The endpoint read here is stored and reused by the write requests in
                // OnUpdateFirmwareClicked.
                var outcap = Helper.Helper.TryGetOutcap(device, device.id, this.endpoint, "0019");
                if(outcap !=null)
                {
                    if(Helper.Helper.DoesAttributeExists(outcap, "FF00"))
                    {
                        // The stored status is overwritten from the device's cached attribute
                        // every time this method runs.
                        this.deviceFirmwareStatus = Helper.Helper.TryGetAttribute<FirmwareStatusControl.FirmwareStatus>(outcap, "FF00");
                        switch (this.deviceFirmwareStatus)
                        {
                            // Unknown and UpgradeScheduled show the same status text and banner
                            // and differ only in the button text, which selects cancel instead of
                            // check.
                            case FirmwareStatusControl.FirmwareStatus.Unknown:
                                FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_unknown");
                                UpdateButtonText = Helper.Helper.GetLocalizedString("device_info_firmware_check_update");
                                UpdateInProgress = false;
                                UnknownStateVisible = true;
                                UpdateButtonVisibility = true;
                                break;
                            case FirmwareStatusControl.FirmwareStatus.UpgradeScheduled:
                                FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_unknown");
                                UpdateButtonText = Helper.Helper.GetLocalizedString("device_info_firmware_cancel_schedule_update");
                                UpdateInProgress = false;
                                UnknownStateVisible = true;
                                UpdateButtonVisibility = true;
                                break;
                            case FirmwareStatusControl.FirmwareStatus.UpgradeAvailable:
                                FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_schedule_for_update");
                                UpdateButtonText = Helper.Helper.GetLocalizedString("device_info_firmware_schedule_firmware_update");
                                UpdateInProgress = false;
                                UpdateAvailableVisible = true;
                                UpdateButtonVisibility = true;
                                break;
                            case FirmwareStatusControl.FirmwareStatus.Upgrading:
                                // Progress is shown only when "FF01" exists and can be read;
                                // otherwise only the plain updating text is shown.
                                if (Helper.Helper.DoesAttributeExists(outcap, "FF01"))
                                {
                                    if(outcap.TryGetValue("FF01", out var value))
                                    {
                                        // For example, an "FF01" value of 42 gives the updating
                                        // text followed by "(42" plus the localized percent text
                                        // and ")".
                                        FirmwareStatus = string.Format("{0}({1}{2})", Helper.Helper.GetLocalizedString("device_info_firmware_updating"), value, Helper.Helper.GetLocalizedString("percent"));
                                    }
                                    else
                                    {
                                        FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_updating");
                                    }
                                }
                                else
                                {
                                    FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_updating");
                                }
                                // This case sets none of the four banner flags, so whichever
                                // banner was already shown stays visible.
                                UpdateInProgress = true;
                                UpdateButtonVisibility = false;
                                break;
                            case FirmwareStatusControl.FirmwareStatus.UpgradeFailed:
                                FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_update_error");
                                UpdateButtonText = Helper.Helper.GetLocalizedString("device_info_firmware_check_update");
                                UpdateInProgress = false;
                                UpdateErrorVisible = true;
                                UpdateButtonVisibility = true;
                                break;
                            case FirmwareStatusControl.FirmwareStatus.LatestFirmwareAvailable:
                                FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_update_success");
                                UpdateButtonText = Helper.Helper.GetLocalizedString("device_info_firmware_check_update");
                                UpdateInProgress = false;
                                UpdateSuccessVisible = true;
                                UpdateButtonVisibility = true;
                                break;
                            // Any status value outside the named cases is treated as Unknown.
                            default:
                                UnknownStateVisible = true;
                                FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_unknown");
                                UpdateButtonText = Helper.Helper.GetLocalizedString("device_info_firmware_check_update");
                                UpdateButtonVisibility = true;
                                UpdateInProgress = false;
                                break;
                        }
                    }
                    else
                    {
                        // The device has the outcap but no "FF00" attribute; this is shown the
                        // same way as Unknown.
                        this.deviceFirmwareStatus = FirmwareStatusControl.FirmwareStatus.Unknown;
                        FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_unknown");
                        UpdateButtonText = Helper.Helper.GetLocalizedString("device_info_firmware_check_update");
                        UpdateInProgress = false;
                        UnknownStateVisible = true;
                        UpdateButtonVisibility = true;
                    }
                }
                else
                {
                    // No "0019" outcap was found for this endpoint; this is also shown as Unknown.
                    this.deviceFirmwareStatus = FirmwareStatusControl.FirmwareStatus.Unknown;
                    FirmwareStatus = Helper.Helper.GetLocalizedString("device_info_firmware_unknown");
                    UpdateButtonText = Helper.Helper.GetLocalizedString("device_info_firmware_check_update");
                    UpdateInProgress = false;
                    UnknownStateVisible = true;
                    UpdateButtonVisibility = true;
                }
            }
                    // These two lines run whether or not a meta-table entry was found, so every
                    // call to this method re-enables the button and shows the status again after a
                    // command.
                    UpdateButtonEnabled = true;
                    FirmwareStatusVisible = true;
        }

        /// <summary>
        /// Handles the DeviceChanged message.
        /// </summary>
        /// <param name="arg1">The first argument.</param>
        /// <param name="deviceData">The current deice data.</param>
        private void OnDeviceChanged(object arg1, Tuple<DeviceReportDatum, string, string> deviceData)
        {
            var changedDevice = deviceData.Item1;
            // Messages about other devices are ignored by this id check.
            if (changedDevice != null && changedDevice.id == this.deviceId)
            {
                this.device = changedDevice;
                // The status is rebuilt only when the message's cluster (its third item, after the
                // endpoint) is "0019". The version below is refreshed for any change to this device.
                if(String.Equals(deviceData.Item3, "0019"))
                {
                    SetFirmwareStatus();
                }
                if(this.device.attributes?.ContainsKey("0006") == true)
                {
                    FirmwareVersion = Helper.Helper.GetDeviceAttribute(device, "0006");
                }
            }
        }

        /// <summary>
        /// A new device list: when it holds a new report of this device, its status and version are shown.
        /// </summary>
        private void OnDevicesChanged(object sender, DeviceReportsResponse devices)
        {
            var reported = devices?.data?.FirstOrDefault(d => d.id == this.deviceId);
            if (reported == null || reported == this.device)
            {
                return;
            }
            this.device = reported;
            if (string.Equals(clusterId, "0019"))
            {
                SetFirmwareStatus();
            }
            if (this.device.attributes?.ContainsKey("0006") == true)
            {
                FirmwareVersion = Helper.Helper.GetDeviceAttribute(device, "0006");
            }
        }

        /// <summary>
        /// Handles the UpdateFirmwareCommand command
        /// </summary>
        /// <param name="obj">The Command Parameter</param>
        private void OnUpdateFirmwareClicked(object obj)
        {
            try
            {
                // The button is disabled and the status hidden before the request starts. They
                // come back through SetFirmwareStatus on success or through the failure branches.
                UpdateInProgress = true;
                UpdateButtonEnabled = false;
                FirmwareStatusVisible = false;
                // The request and the property updates that follow it run on the main thread, where
                // the page's bindings read them.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                    if (string.Equals(clusterId, "0019"))
                    {
                        // The branch follows the status stored by the last SetFirmwareStatus call,
                        // which is the same status that chose the button text.
                        if (deviceFirmwareStatus == FirmwareStatusControl.FirmwareStatus.UpgradeAvailable)
                        {
                            // Writes "05" as an 8-bit enum to "FF00" on the device's "0019"
                            // cluster at the stored endpoint.
                            var commands = new List<Value>
                            {
                                new Value()
                                {
                                    id = "FF00",
                                    datatype = Constants.ToDescriptionString(DataType.Enum8Bit),
                                    value = "05",
                                }
                            };
                            var response = await DependencyService.Get<IDeviceService>().WriteAttributes(device.id, this.endpoint, "0019", commands);
                            if (response != null && string.Equals(response.status, "ok"))
                            {
                                // The status comes from the response data's "status" field.
                                // SetFirmwareStatus then redraws from the device's cached
                                // attributes, and where "FF00" is present there, its value
                                // replaces this one.
                                this.deviceFirmwareStatus = (FirmwareStatusControl.FirmwareStatus)(response.data?.Value<int>("status") ?? (int)this.deviceFirmwareStatus);
                                SetFirmwareStatus();
                            }
                            else
                            {
                                // A null response or a status other than "ok" restores the
                                // controls without changing the displayed status.
                                UpdateButtonEnabled = true;
                                FirmwareStatusVisible = true;
                                UpdateInProgress = false;
                            }
                        }
                        else if (deviceFirmwareStatus == FirmwareStatusControl.FirmwareStatus.UpgradeScheduled)
                        {
                            // Writes "01" to "FF00", the request sent when the button shows the
                            // cancel-schedule text.
                            var commands = new List<Value>
                            {
                                new Value()
                                {
                                    id = "FF00",
                                    datatype = Constants.ToDescriptionString(DataType.Enum8Bit),
                                    value = "01",
                                }
                            };
                            var response = await DependencyService.Get<IDeviceService>().WriteAttributes(device.id, this.endpoint, "0019", commands);
                            if (response != null && string.Equals(response.status, "ok"))
                            {
                                this.deviceFirmwareStatus = (FirmwareStatusControl.FirmwareStatus)(response.data?.Value<int>("status") ?? (int)this.deviceFirmwareStatus);
                                SetFirmwareStatus();
                            }
                            else
                            {
                                UpdateButtonEnabled = true;
                                FirmwareStatusVisible = true;
                                UpdateInProgress = false;
                            }
                        }
                        else
                        {
                            // Every other status, including Unknown, UpgradeFailed and
                            // LatestFirmwareAvailable, asks the gateway to check this device's
                            // firmware.
                            var response = await DependencyService.Get<IGatewayService>().CheckDeviceFirmware(device.id, device.gatewayId);
                            if (response != null && string.Equals(response.status, "ok"))
                            {
                                this.deviceFirmwareStatus = (FirmwareStatusControl.FirmwareStatus)response.data?.status;
                                SetFirmwareStatus();
                            }
                            else
                            {
                                UpdateButtonEnabled = true;
                                FirmwareStatusVisible = true;
                                UpdateInProgress = false;
                            }
                        }
                    }
                    }
                    catch (Exception)
                    {
                        UpdateButtonEnabled = true;
                        FirmwareStatusVisible = true;
                        UpdateInProgress = false;
                    }
                });
            }
            catch (Exception)
            {
                // Restores the controls to the same state as a failed request.
                UpdateButtonEnabled = true;
                FirmwareStatusVisible = true;
                UpdateInProgress = false;
            }
        }
    }
}
