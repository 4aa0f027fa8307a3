/*
 * View model of a device's page. It lays out one ClusterSupport control per cluster of each of
 * the device's endpoints, ordered by ControlLayoutPriorityComparer, and is the listener of those
 * controls: switches, dimmer, colour, lock, siren, maintenance mode and thermostat go to IDeviceService,
 * sensor tiles open their graph, and timer, schedule and group tiles open their pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices;
using ZenriDex.Views.UserControls.ClusterSupport;
using ZenriDex.Views.UserControls.ClusterSupport.COSensorControl;
using ZenriDex.Views.UserControls.ClusterSupport.ColorSliderControl;
using ZenriDex.Views.UserControls.ClusterSupport.DeviceHistoryControl;
using ZenriDex.Views.UserControls.ClusterSupport.DeviceInfoControl;
using ZenriDex.Views.UserControls.ClusterSupport.DeviceRulesControl;
using ZenriDex.Views.UserControls.ClusterSupport.GeoFenceControl;
using ZenriDex.Views.UserControls.ClusterSupport.DevicesControl;
using ZenriDex.Views.UserControls.ClusterSupport.DoorLockControl;
using ZenriDex.Views.UserControls.ClusterSupport.GroupsControl;
using ZenriDex.Views.UserControls.ClusterSupport.HumidityControl;
using ZenriDex.Views.UserControls.ClusterSupport.IRControl;
using ZenriDex.Views.UserControls.ClusterSupport.IRControlACControl;
using ZenriDex.Views.UserControls.ClusterSupport.IRControlFanControl;
using ZenriDex.Views.UserControls.ClusterSupport.IRControlTVControl;
using ZenriDex.Views.UserControls.ClusterSupport.LuminanceControl;
using ZenriDex.Views.UserControls.ClusterSupport.MaintenanceModeControl;
using ZenriDex.Views.UserControls.ClusterSupport.NavigationControl;
using ZenriDex.Views.UserControls.ClusterSupport.PowerControl;
using ZenriDex.Views.UserControls.ClusterSupport.PressureControl;
using ZenriDex.Views.UserControls.ClusterSupport.SchedulerControl;
using ZenriDex.Views.UserControls.ClusterSupport.SliderControl;
using ZenriDex.Views.UserControls.ClusterSupport.SwitchControl;
using ZenriDex.Views.UserControls.ClusterSupport.ThermostatControl;
using ZenriDex.Views.UserControls.ClusterSupport.ThermostatSchedulerControl;
using ZenriDex.Views.UserControls.ClusterSupport.TimerControl;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaPetWaterControl;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaRobotVaccumControl;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaSmartDoorLockControl;
using ZenriDex.Views.UserControls.ClusterSupport.WarningDeviceControl;

namespace ZenriDex.ViewModels
{
    public class DeviceDetailsPageViewModel : ViewModelBase,
        SwitchControlStateChangedListener, ISliderControlStateChangedListener, IDoorLockStateChangedListener,
        IWarningDeviceControlStateChangedListener, IMaintenaceModeStateChangedListener, IThermostateInteractionListener,
        ITemperatureClickedListener, IHumidityClickedListener, ILuminanceClickedListener, IPowerClickedListener,
        ICOSensorValClickedListener, ITimerClickedListener, ISchedulerClickedListener, IThermostatSchedulerClickedListener,
        IGroupsClickedListener, IDevicesClickedListener, IColorSliderStateChangedListener,
        Views.UserControls.ClusterSupport.CameraControl.ICameraControlStateChangedListener
    {
        /// <summary>
        /// Layout order of the controls by cluster.
        /// </summary>
        private static readonly string[] ClusterOrder =
        {
            ClusterIds.OnOff, ClusterIds.LevelControl, ClusterIds.ColorControl, ClusterIds.Doorlock, ClusterIds.IASWD, ClusterIds.MaintenanceMode,
            ClusterIds.Z_Wave_Thermostat, ClusterIds.TemperatureMeasurement, ClusterIds.RelativeHumidityMeasurement,
            ClusterIds.LuminanceMeasurement, ClusterIds.PressureMeasurement, ClusterIds.SimpleMetering, ClusterIds.COSensor,
            ClusterIds.TimerValue, ClusterIds.Groups
        };

        private readonly INavigation navigation;
        private readonly StackLayout controlsLayout;
        /// <summary>
        /// Fixed for the page: every command, the report filter in OnDeviceChanged and every opened
        /// page use it. The gateway id passed to the self-contained controls comes from the device
        /// record in BuildControls.
        /// </summary>
        private readonly string deviceId;
        /// <summary>
        /// Only BuildControls reads it: a group gets no Groups tile and instead gets a
        /// DevicesControl for its first endpoint.
        /// </summary>
        private readonly bool isGroup;
        private readonly IDeviceService deviceService;
        private readonly IGatewayService gatewayService;

        public DeviceDetailsPageViewModel(INavigation navigation, StackLayout controlsLayout, string deviceId, bool isGroup)
        {
            this.navigation = navigation;
            this.controlsLayout = controlsLayout;
            this.deviceId = deviceId;
            this.isGroup = isGroup;
            deviceService = DependencyService.Get<IDeviceService>();
            gatewayService = DependencyService.Get<IGatewayService>();
            // ControlsPriorityCollection is static and shared by all instances, so ClusterOrder is
            // added by the first view model only and is not appended again by later pages. If
            // other code filled the collection first, its contents stay and ClusterOrder is not
            // added.
            if (ControlModelBase.ControlsPriorityCollection.Count == 0)
            {
                ControlModelBase.ControlsPriorityCollection.AddRange(ClusterOrder);
            }
            // Controls are built once, in the constructor. When GetDevice returns null, the layout
            // is left untouched and DeviceName stays null.
            BuildControls();
        }

        private string deviceName;
        public string DeviceName
        {
            get => deviceName;
            set => SetProperty(ref deviceName, value);
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Subscribing on activation and removing the subscription on deactivation means only
            // the visible page reacts to reports. Of the tuple, only Item1, the device report, is
            // read.
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, OnDeviceChanged);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            // MessagingCenter matches subscriptions by sender type, argument type and message, so
            // these type arguments must stay equal to the Subscribe call or the subscription is
            // not removed.
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private void BuildControls()
        {
            var device = deviceService.GetDevice(deviceId);
            if (device == null)
            {
                return;
            }
            DeviceName = device.name;
            var views = new List<View>();
            // A null endpoint or incap list counts as empty, so such a device still gets the
            // rules, history and info controls added after the loops.
            foreach (var endpoint in device.endpoints ?? new List<Endpoint>())
            {
                string ep = endpoint.endpoint;
                foreach (var incap in endpoint.incaps ?? new List<Incap>())
                {
                    // An incap without a "cluster_id" entry is skipped. A null id becomes a null
                    // string, which matches no case.
                    if (!incap.TryGetValue("cluster_id", out var id))
                    {
                        continue;
                    }
                    string clusterId = id?.ToString();
                    // The switch compares strings ordinally, so ids must match the case of the
                    // labels: "FF83" matches, "ff83" adds nothing. An id with no case adds no
                    // control.
                    switch (clusterId)
                    {
                        case ClusterIds.OnOff:
                            // An on/off cluster yields three controls on one endpoint: the switch
                            // plus the timer and schedule tiles, whose taps come back to
                            // OnTimerGridClicked and OnSchedulerClicked.
                            views.Add(new SwitchControl(ep, incap, this));
                            views.Add(new TimerControl(this, ep, clusterId));
                            views.Add(new SchedulerControl(this, ep, clusterId));
                            break;
                        case ClusterIds.LevelControl:
                            views.Add(new DimSliderControl(ep, incap, this));
                            break;
                        case ClusterIds.ColorControl:
                            // The two flags come from the incap's keys. The first is true only
                            // when both "0003" and "0004" are present; the second is true when
                            // "0007" is present.
                            views.Add(new ColorSliderControl(ep, clusterId, incap, this, incap.ContainsKey("0003") && incap.ContainsKey("0004"), incap.ContainsKey("0007")));
                            break;
                        case ClusterIds.Doorlock:
                            views.Add(new DoorLockControl(ep, incap, this));
                            break;
                        case "0102": // window covering (roller shutter)
                            // Controls built around their own model get deviceService and ids but
                            // no reference to this view model, so none of their commands go
                            // through Send and its error toast.
                            views.Add(new Views.UserControls.ClusterSupport.RollerShutterControl.RollerShutterControl(
                                new Views.UserControls.ClusterSupport.RollerShutterControl.RollerShutterControlModel(deviceService, deviceId, device.gatewayId, clusterId, ep, incap)));
                            break;
                        case ClusterIds.IASWD:
                            views.Add(new WarningDeviceControl(ep, incap, this));
                            break;
                        case ClusterIds.MaintenanceMode:
                            views.Add(new MaintenanceMode(ep, incap, this));
                            break;
                        case ClusterIds.Camera:
                            // A camera cluster adds two controls. Only the first has this view
                            // model as listener, and its stream button comes back to
                            // OnCameraStreamButtonClicked.
                            views.Add(new Views.UserControls.ClusterSupport.CameraControl.CameraControl(this, clusterId, ep));
                            views.Add(new Views.UserControls.ClusterSupport.CameraAdvanceSettingControl.CameraAdvanceSettingControl(
                                new Views.UserControls.ClusterSupport.CameraAdvanceSettingControl.CameraAdvanceSettingControlModel(deviceId, device.gatewayId, device.name, device.endpoints)));
                            break;
                        case ClusterIds.Z_Wave_Thermostat:
                            views.Add(new ThermostatControl(ep, incap, this));
                            views.Add(new ThermostatSchedulerControl(this, ep, clusterId));
                            break;
                        case ClusterIds.TemperatureMeasurement:
                            views.Add(new TemperatureControl(this, ep, clusterId, incap));
                            break;
                        case ClusterIds.RelativeHumidityMeasurement:
                            views.Add(new HumidityControl(this, ep, clusterId, incap));
                            break;
                        case ClusterIds.LuminanceMeasurement:
                            views.Add(new LuminanceControl(this, ep, clusterId, incap));
                            break;
                        case ClusterIds.PressureMeasurement:
                            // PressureControl is given no listener, so unlike the other sensor
                            // tiles it opens no graph from here.
                            views.Add(new PressureControl(ep, incap));
                            break;
                        case ClusterIds.SimpleMetering:
                            views.Add(new PowerControl(this, ep, clusterId, incap));
                            break;
                        case ClusterIds.COSensor:
                            views.Add(new COSensorControl(this, ep, clusterId, incap));
                            break;
                        case "FF83": // motion sensor settings
                            views.Add(new NavigationControl(new NavigationControlViewModel(deviceService, gatewayService, deviceId, device.gatewayId, clusterId, ep, incap)
                            {
                                Title = Helper.Helper.GetLocalizedString("device_settings_title"),
                                NavigationIconKey = "settings.svg"
                            }));
                            break;
                        case "FF96": // Tuya pet feeder
                            views.Add(new TuyaPetWaterControl(new TuyaPetWaterControlModel(deviceService, deviceId, device.gatewayId, ep, incap)));
                            break;
                        case "FF97": // Tuya robot vacuum
                            views.Add(new TuyaRobotVaccumControl(new TuyaRobotVaccumControlModel(deviceService, deviceId, device.gatewayId, ep, incap)));
                            break;
                        case "FF9B": // Tuya smart lock
                            views.Add(new TuyaSmartDoorLockControl(new TuyaSmartDoorLockControlModel(deviceService, deviceId, device.gatewayId, ep, incap)));
                            break;
                        case "FFAD":
                            views.Add(new GeoFenceControl(new GeoFenceControlModel(deviceId, device.gatewayId, ep, clusterId, incap)));
                            break;
                        case "F200": // IR hub: its remotes
                            views.Add(new IRControl(new IRControlModel(deviceId, device.gatewayId, ep, clusterId, incap)));
                            break;
                        case "F201": // IR remotes: TV, air conditioner, fan
                            views.Add(new IRControlTVControl(new IRControlTVControlModel(deviceId, device.gatewayId, ep, incap)));
                            break;
                        case "F204":
                            views.Add(new IRControlACControl(new IRControlACControlModel(deviceId, device.gatewayId, ep, incap)));
                            break;
                        case "F205":
                            views.Add(new IRControlFanControl(new IRControlFanControlModel(deviceId, device.gatewayId, ep, incap)));
                            break;
                        case ClusterIds.Groups:
                            if (!isGroup)
                            {
                                views.Add(new GroupsControl(this, ep, clusterId));
                            }
                            break;
                    }
                }
            }
            // Needs at least one endpoint and uses only the first; with a null list the ?.
            // comparison is false.
            if (isGroup && device.endpoints?.Count > 0)
            {
                views.Add(new DevicesControl(this, device.endpoints[0].endpoint));
            }
            // Rules, history and info controls are added for every device found, whatever clusters
            // it has.
            views.Add(new DeviceRulesControl(new DeviceRulesControlModel(deviceId, device.name)));
            views.Add(new DeviceHistoryControl(new DeviceHistoryControlModel(deviceId, device.name)));
            views.Add(new DeviceInfoControl(new DeviceInfoControlModel(deviceId, device.name)));

            // The layout is cleared first, so calling BuildControls again replaces the controls
            // rather than duplicating them. OrderBy is a stable sort, so controls the comparer
            // ranks equal keep the order in which the loops added them.
            controlsLayout.Children.Clear();
            foreach (var view in views.OrderBy(v => v, new ControlLayoutPriorityComparer()))
            {
                controlsLayout.Children.Add(view);
            }
        }

        /// <summary>
        /// A report of this device refreshes the controls of the reported endpoint.
        /// </summary>
        private void OnDeviceChanged(object sender, Tuple<DeviceReportDatum, string, string> change)
        {
            var device = change?.Item1;
            // Messages without a report, and reports for other devices, are ignored.
            if (device == null || device.id != deviceId)
            {
                return;
            }
            // MessagingCenter calls subscribers on the sender's thread, so the controls are
            // updated on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                // Only children whose BindingContext is a ControlModelBase are refreshed; the
                // others are passed over.
                foreach (var model in controlsLayout.Children.Select(c => c.BindingContext).OfType<ControlModelBase>())
                {
                    // Each model finds its own endpoint and cluster in the report. When none is
                    // found, UpdateControl is skipped, but UpdateOutcapsControl still gets the
                    // whole report.
                    var incap = Helper.Helper.TryGetIncap(device, deviceId, model.endpoint, model.clusterId);
                    if (incap != null)
                    {
                        model.UpdateControl(incap);
                    }
                    model.UpdateOutcapsControl(device);
                }
            });
        }

        private void Send(Func<Task> command)
        {
            // Runs the command on the thread pool without awaiting it, so the handler returns at
            // once and several commands can be in flight together. A failure is logged and a toast
            // is shown on the main thread; the control keeps whatever state the user set.
            Task.Run(async () =>
            {
                try
                {
                    await command();
                }
                catch (Exception e)
                {
                    Helper.Helper.Error($"Device command failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                    Device.BeginInvokeOnMainThread(() => Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("on_service_error")));
                }
            });
        }

        private void Open(Page page)
        {
            // Pushes onto the page's own INavigation, given to the constructor, on the main thread
            // and without waiting for the push to finish.
            Device.BeginInvokeOnMainThread(async () => await navigation.PushAsync(page));
        }

        public void OnSwitchStateChanged(object sender, SwitchControlModel switchControlModel)
        {
            Send(() => deviceService.SendActionCommand(deviceId, switchControlModel.endpoint, ClusterIds.OnOff, switchControlModel.IsSwitchEnabled ? "01" : "00"));
        }

        /// <summary>
        /// Moves to the slider's level (0..255) with on/off.
        /// </summary>
        public void OnSliderValueChanged(object sender, DimSliderControlModel sliderControlModel)
        {
            // Math.Round rounds halves to the even number, so 127.5 and 128.5 both give 128. The
            // level is passed to GetHexFromInt with width 2 as the argument of command "04".
            int level = (int)Math.Round(sliderControlModel.SliderValue);
            Send(() => deviceService.SendActionCommand(deviceId, sliderControlModel.endpoint, ClusterIds.LevelControl, "04", Helper.Helper.GetHexFromInt(level, 2)));
        }

        public void OnHundredPercentDimButtonClicked(object sender, DimSliderControlModel sliderControlModel)
        {
            // The model is set to 255 before OnSliderValueChanged reads it, so the value sent is
            // 255 whatever the slider held before.
            sliderControlModel.SliderValue = 255;
            sliderControlModel.SliderValueChanged(255);
            OnSliderValueChanged(sender, sliderControlModel);
        }

        /// <summary>
        /// Lock is command "00", unlock "01".
        /// </summary>
        public void OnSwitchStateChanged(object sender, DoorLockControlModel doorLockControlModel)
        {
            Send(() => deviceService.SendActionCommand(deviceId, doorLockControlModel.endpoint, ClusterIds.Doorlock, doorLockControlModel.IsSwitchEnabled ? "00" : "01"));
        }

        public void OnSwitchStateChanged(object sender, WarningDeviceControlModel warningDeviceControlModel)
        {
            // The siren command id and the on and off values come from Constants. The value sent
            // follows the model's IsWarningDeviceEnabled at the time of the tap.
            Send(() => deviceService.SendActionCommand(deviceId, warningDeviceControlModel.endpoint, ClusterIds.IASWD, Constants.SirenCommandId,
                warningDeviceControlModel.IsWarningDeviceEnabled ? Constants.SirenOnCommandValue : Constants.SirenOffCommandValue));
        }

        public void OnMaintenaceModeStateChanged(object sender, MaintenaceModeControlModel maintenaceModeControlModel)
        {
            // Maintenance mode goes to the IASWD cluster, not to ClusterIds.MaintenanceMode, with
            // its own command id from Constants. The value is "01" when on and "00" when off.
            Send(() => deviceService.SendActionCommand(deviceId, maintenaceModeControlModel.endpoint, ClusterIds.IASWD, Constants.SirenMaintenanceModeCommandId,
                maintenaceModeControlModel.IsSwitchEnabled ? "01" : "00"));
        }

        /// <summary>
        /// Offers the thermostat's supported modes and sends the chosen one ("00" off, "01" heat,
        /// "02" cool).
        /// </summary>
        public async void OnModeGridClicked(object sender, ThermostatModeChangeEventArgs thermostatModeChangeEventArgs)
        {
            // Only modes whose flag is set in the event's ThermostatModeValues are offered. Each
            // tuple holds the flag, the value sent and the label shown. With HEAT and COOL set,
            // the sheet lists the heating and cooling labels, and picking cooling sends "02".
            var modes = new List<Tuple<ThermostatModeValues, string, string>>
            {
                Tuple.Create(ThermostatModeValues.OFF, "00", Helper.Helper.GetLocalizedString("thermostate_mode_off")),
                Tuple.Create(ThermostatModeValues.HEAT, "01", Helper.Helper.GetLocalizedString("thermostate_mode_heating")),
                Tuple.Create(ThermostatModeValues.COOL, "02", Helper.Helper.GetLocalizedString("thermostate_mode_cooling")),
            }.Where(m => thermostatModeChangeEventArgs.ThermostatModeValues.HasFlag(m.Item1)).ToList();

            string choice = await Application.Current.MainPage.DisplayActionSheet(Helper.Helper.GetLocalizedString("thermostate_mode_selection_title"),
                Helper.Helper.GetLocalizedString("cancel"), null, modes.Select(m => m.Item3).ToArray());
            // The chosen label is matched back to its mode. Cancel returns its own text and
            // dismissing returns null; neither matches a mode, so nothing is sent.
            var mode = modes.FirstOrDefault(m => m.Item3 == choice);
            if (mode == null)
            {
                return;
            }
            var model = thermostatModeChangeEventArgs.ThermostatControlModel;
            // The model is updated before the command is sent and is not set back if Send fails.
            model.OnThermostateModeChangedFromUi(mode.Item2);
            Send(() => deviceService.ThermosatModeChange(deviceId, model.Endpoint, mode.Item2));
        }

        /// <summary>
        /// Offers the set-points between the thermostat's limits and sends the chosen one in
        /// hundredths of a degree Celsius.
        /// </summary>
        public async void OnTempGridClicked(object sender, ThermostatTempChangeEventArgs thermostatTempChangeEventArgs)
        {
            // The selected gateway's unit is used both to list the values and to read the choice
            // back; it is null when no gateway is selected.
            string tempUnit = gatewayService.GetSelectedGateway()?.tempUnit;
            var values = new List<string>();
            Helper.Helper.PopulateTempratureValues(values, thermostatTempChangeEventArgs.MinValue, thermostatTempChangeEventArgs.MaxValue, tempUnit);
            string choice = await Application.Current.MainPage.DisplayActionSheet(null, Helper.Helper.GetLocalizedString("cancel"), null, values.ToArray());
            // Cancel, dismissing (null) or any text not in the offered list ends without a change.
            if (choice == null || !values.Contains(choice))
            {
                return;
            }
            var model = thermostatTempChangeEventArgs.ThermostatControlModel;
            model.OnTempChangedFromUi(choice);
            // Format "0" rounds to a whole number with no decimal separator, so 2150.6 is sent as
            // "2151".
            string value = Helper.Helper.GetTemperatureFromString(choice, tempUnit).ToString("0");
            Send(() => deviceService.ThermostatTempChage(deviceId, model.Endpoint, value));
        }

        public void OnTemperatureGridClicked(object sender, TemperatureControlModel temperatureControlModel)
        {
            // The five sensor handlers open a GraphsPage for this device with the tile's cluster
            // and endpoint; only the graph type differs.
            Open(new GraphsPage(deviceId, temperatureControlModel.clusterId, temperatureControlModel.endpoint, GraphTypeEnum.Temperature));
        }

        public void OnHumidityGridClicked(object sender, HumidityControlModel humidityControlModel)
        {
            Open(new GraphsPage(deviceId, humidityControlModel.clusterId, humidityControlModel.endpoint, GraphTypeEnum.Humidity));
        }

        public void OnLuminanceGridClicked(object sender, LuminanceControlModel LuminanceControlModel)
        {
            Open(new GraphsPage(deviceId, LuminanceControlModel.clusterId, LuminanceControlModel.endpoint, GraphTypeEnum.Luminance));
        }

        public void OnPowerGridClicked(object sender, PowerControlModel powerControlModel)
        {
            Open(new GraphsPage(deviceId, powerControlModel.clusterId, powerControlModel.endpoint, GraphTypeEnum.Power));
        }

        public void OnCOGridClicked(object sender, COSensorControlModel cOSensorControlModel)
        {
            Open(new GraphsPage(deviceId, cOSensorControlModel.clusterId, cOSensorControlModel.endpoint, GraphTypeEnum.CarbonMonoxide));
        }

        public void OnTimerGridClicked(object sender, TimerControlModel timerControlModel)
        {
            // TimerPage takes the endpoint before the cluster id, the reverse of ScheduleListPage
            // below.
            Open(new TimerPage(deviceId, timerControlModel.endpoint, timerControlModel.clusterId));
        }

        public void OnSchedulerClicked(object sender, SchedulerControlModel schedulerControlModel)
        {
            Open(new ScheduleListPage(deviceId, schedulerControlModel.clusterId, schedulerControlModel.endpoint));
        }

        public void OnThermostatSchedulerClicked(object sender, ThermostatSchedulerControlModel schedulerControlModel)
        {
            // Uses ClusterIds.Z_Wave_Thermostat rather than a cluster id from the model.
            Open(new ScheduleListPage(deviceId, ClusterIds.Z_Wave_Thermostat, schedulerControlModel.endpoint));
        }

        public void OnGroupsClicked(object sender, GroupsControlModel groupsControlModel)
        {
            Open(new AddGroupPage(deviceId, groupsControlModel.endpoint));
        }

        public void OnDevicesClicked(object sender, DevicesControlModel devicesControlModel)
        {
            // The endpoint is the one the DevicesControl was built with, the group's first
            // endpoint.
            Open(new SelectDevicesForGroupPage(deviceId, devicesControlModel.Endpoint));
        }

        public void OnSelectedColorValueChanged(object sender, ColorSliderModel colorSliderModel, Incap incap)
        {
            // Both colour handlers ignore the incap argument and send through SendColor. The two
            // temperature handlers below do the same with SendColorTemperature.
            SendColor(colorSliderModel.endpoint, colorSliderModel.SelectedColor);
        }

        public void OnColoredTemplateValueChanged(object sender, ColorSliderModel colorSliderModel, Incap incap)
        {
            SendColor(colorSliderModel.endpoint, colorSliderModel.SelectedTemplateColor);
        }

        public void OnSliderColorTemperatureValueChanged(object sender, ColorSliderModel colorSliderModel, Incap incap)
        {
            SendColorTemperature(colorSliderModel.endpoint, colorSliderModel.ColorTemperature);
        }

        public void OnTemplateTemperatureValueChanged(object sender, ColorSliderModel colorSliderModel, Incap incap)
        {
            SendColorTemperature(colorSliderModel.endpoint, colorSliderModel.SelectedTemplateColorTemperatue);
        }

        /// <summary>
        /// Move to colour ("07"): CIE x and y in 1/65536, the inverse of Helper.ConvertXYToColor.
        /// </summary>
        private void SendColor(string endpoint, Color color)
        {
            // Each channel (0 to 1) is linearised, mapped to XYZ by a fixed matrix, and reduced to
            // chromaticity x = X/(X+Y+Z) and y = Y/(X+Y+Z), scaled by 65535. White (1, 1, 1) gives
            // X = 0.980863, Y = 0.999999 and Z = 1.058437, with a sum of 3.039299, so x is sent as
            // 21150 and y as 21563.
            double r = Linear(color.R), g = Linear(color.G), b = Linear(color.B);
            double X = r * 0.664511 + g * 0.154324 + b * 0.162028;
            double Y = r * 0.283881 + g * 0.668433 + b * 0.047685;
            double Z = r * 0.000088 + g * 0.072310 + b * 0.986039;
            double sum = X + Y + Z;
            // Black gives a sum of 0, so x and y are sent as 0 instead of dividing by zero.
            int x = sum <= 0 ? 0 : (int)Math.Round(X / sum * 65535);
            int y = sum <= 0 ? 0 : (int)Math.Round(Y / sum * 65535);
            Send(() => deviceService.SendActionCommand(deviceId, endpoint, ClusterIds.ColorControl, "07", $"{Helper.Helper.GetHexFromInt(x, 4)},{Helper.Helper.GetHexFromInt(y, 4)}"));
        }

        private static double Linear(double value)
        {
            // Inverse of the sRGB transfer curve. Above 0.04045 the power branch applies, so 0.5
            // becomes about 0.214; at or below it, the value is divided by 12.92.
            return value > 0.04045 ? Math.Pow((value + 0.055) / 1.055, 2.4) : value / 12.92;
        }

        /// <summary>
        /// Move to colour temperature ("0A") in mireds.
        /// </summary>
        private void SendColorTemperature(string endpoint, int mireds)
        {
            // A mired is 1,000,000 divided by the kelvin value, so 4000 K is 250. The value goes
            // to GetHexFromInt with width 4.
            Send(() => deviceService.SendActionCommand(deviceId, endpoint, ClusterIds.ColorControl, "0A", Helper.Helper.GetHexFromInt(mireds, 4)));
        }

        public void OnCameraStreamButtonClicked(object sender, Views.UserControls.ClusterSupport.CameraControl.CameraControlModel cameraControlModel)
        {
            // Navigates through Helper.NavigatePage instead of this page's navigation, and reads
            // the device again when the button is tapped.
            Helper.Helper.NavigatePage(new Views.CameraPage(deviceService.GetDevice(deviceId), cameraControlModel.ClusterId, cameraControlModel.Endpoint));
        }
    }
}
