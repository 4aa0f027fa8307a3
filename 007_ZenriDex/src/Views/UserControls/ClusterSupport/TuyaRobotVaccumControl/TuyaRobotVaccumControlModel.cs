/*
 * View model for a robot vacuum control. It turns an Incap attribute snapshot into display text
 * for mode ("0002"), suction ("0004") and remaining charge ("0005"), both in the constructor and
 * on every UpdateControl call. The mode and suction commands open a bottom-sheet picker built from
 * the RobotVaccumModeUI and RobotVaccumSuctionUI option lists. A changed pick is assigned to the
 * matching Selected property, whose setter queues a background WriteAttributes call carrying the
 * new value as hex. Both the pickers and SetUI read the same configuration-dependent lists, so the
 * options shown and the labels resolved always match.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaRobotVaccumControl
{
    public class TuyaRobotVaccumControlModel : ControlModelBase
    {
        /// <summary>
        /// Used only by the two Update methods to send attribute writes to the device.
        /// </summary>
        private IDeviceService deviceService;
        private Incap incap;

        private string powerText;
        public string PowerText
        {
            get => powerText;
            set { SetProperty(ref powerText, value); }
        }

        /// <summary>
        /// Set by SetUI. As a plain auto-property it raises no change notification, unlike the
        /// value properties below.
        /// </summary>
        public bool IsModeExposed { get; set; }

        private string modeValue;
        public string ModeValue
        {
            get => modeValue;
            set { SetProperty(ref modeValue, value); }
        }

        private RobotVaccumModeUI robotVaccumModeSelected;
        public RobotVaccumModeUI RobotVaccumModeSelected
        {
            get => robotVaccumModeSelected;
            set
            {
                // A device write happens only through this setter. SetUI assigns the backing field
                // directly, so refreshing from a device report never sends the same value back.
                SetProperty(ref robotVaccumModeSelected, value);
                // The change test compares display text, not ids. Picking the option already shown
                // therefore sends nothing.
                if (robotVaccumModeSelected != null && robotVaccumModeSelected.Mode != ModeValue)
                {
                    UpdateRobotVaccumMode();
                }
            }
        }

        public bool IsSuctionExposed { get; set; }

        private string suctionValue;
        public string SuctionValue
        {
            get => suctionValue;
            set { SetProperty(ref suctionValue, value); }
        }

        private RobotVaccumSuctionUI robotVaccumSuctionSelected;
        public RobotVaccumSuctionUI RobotVaccumSuctionSelected
        {
            get => robotVaccumSuctionSelected;
            set
            {
                SetProperty(ref robotVaccumSuctionSelected, value);
                // Same rule as the mode setter: only a selection whose label differs from the
                // shown SuctionValue triggers a write.
                if (robotVaccumSuctionSelected != null && robotVaccumSuctionSelected.SuctionState != SuctionValue)
                {
                    UpdateRobotVaccumSuctionState();
                }
            }
        }

        public bool IsElectricityLeftExposed { get; set; }

        private string electricityLeftValue;
        public string ElectricityLeftValue
        {
            get => electricityLeftValue;
            set { SetProperty(ref electricityLeftValue, value); }
        }

        public ICommand ModeCommand { get; }

        public ICommand SuctionCommand { get; }

        public ICommand AdvancedSettingsCommand { get; }

        /// <summary>
        /// Stores the ids and service, wires the three commands, then fills the display from the
        /// initial snapshot so the control shows values before any update arrives.
        /// </summary>
        public TuyaRobotVaccumControlModel(IDeviceService deviceService, string deviceId, string gatewayId, string endpoint, Incap incap) : base("FF97", endpoint, deviceId, gatewayId)
        {
            this.deviceService = deviceService;
            DeviceID = deviceId;
            this.endpoint = endpoint;
            GatewayID = gatewayId;
            this.incap = incap;
            ModeCommand = new Command(ShowModeUI);
            SuctionCommand = new Command(ShowSuctionUI);
            AdvancedSettingsCommand = new Command(() =>
            {
                Helper.Helper.NavigatePage(new TuyaRobotVaccumAdvancedSettingsPage());
            });
            SetUI(incap);
        }

        /// <summary>
        /// Each attribute is handled on its own. When an attribute is absent, its Is...Exposed flag
        /// becomes false but its value string keeps whatever it held before.
        /// </summary>
        private void SetUI(Incap incap)
        {
            IsModeExposed = Helper.Helper.DoesAttributeExists(incap, "0002");
            if (IsModeExposed)
            {
                int? mode = Helper.Helper.TryGetAttribute<int?>(incap, "0002");
                // A null reading and the value 255 both fall through to the unknown label.
                if (mode != null && mode != 255)
                {
                    List<RobotVaccumModeUI> modes = new RobotVaccumModeUI().GetTuyaRobotVaccumModes();
                    // Find returns null when the reported id is not in the current list. For
                    // example, StandBy is not included unless the advanced-settings mode is
                    // FullView.
                    robotVaccumModeSelected = modes.Find(s => (int)s.Id == mode);
                    if (robotVaccumModeSelected != null)
                    {
                        ModeValue = robotVaccumModeSelected.Mode;
                    }
                    else
                    {
                        // The option lists use keys of the form "robot_vaccum_mode_" plus a hex
                        // digit. Building the key from the raw value lets a mode left out of the
                        // reduced list still be looked up by label.
                        ModeValue = Helper.Helper.GetLocalizedString("robot_vaccum_mode_" + Helper.Helper.GetHexFromInt((int)mode, 1));
                    }
                }
                else
                {
                    ModeValue = Helper.Helper.GetLocalizedString("robot_vaccum_mode_unknown");
                }
            }

            IsSuctionExposed = Helper.Helper.DoesAttributeExists(incap, "0004");
            if (IsSuctionExposed)
            {
                int? suction = Helper.Helper.TryGetAttribute<int?>(incap, "0004");
                if (suction != null && suction != 255)
                {
                    List<RobotVaccumSuctionUI> modes = new RobotVaccumSuctionUI().GetTuyaRobotVaccumSuctionStates();
                    // A miss leaves robotVaccumSuctionSelected null and falls back to a key built
                    // from the raw suction value.
                    robotVaccumSuctionSelected = modes.Find(s => (int)s.Id == suction);
                    if (robotVaccumSuctionSelected != null)
                    {
                        SuctionValue = robotVaccumSuctionSelected.SuctionState;
                    }
                    else
                    {
                        SuctionValue = Helper.Helper.GetLocalizedString("robot_vaccum_suction_" + Helper.Helper.GetHexFromInt((int)suction, 1));
                    }
                }
                else
                {
                    SuctionValue = Helper.Helper.GetLocalizedString("robot_vaccum_suction_unknown");
                }
            }

            IsElectricityLeftExposed = Helper.Helper.DoesAttributeExists(incap, "0005");
            if (IsElectricityLeftExposed)
            {
                // Appends the localized percent text to the raw integer. For example, a reading of
                // 80 shows as "80" followed by that text.
                ElectricityLeftValue = $"{Helper.Helper.TryGetAttribute<int>(incap, "0005")}{Helper.Helper.GetLocalizedString("percent")}";
            }
        }

        /// <summary>
        /// Refresh entry point for new device reports. It goes through SetUI, so it updates the
        /// display without triggering a write.
        /// </summary>
        public override void UpdateControl(Incap incap)
        {
            SetUI(incap);
        }

        /// <summary>
        /// Runs as async void from ModeCommand. The option list is rebuilt on each open, so a
        /// changed advanced-settings configuration takes effect the next time the picker is shown.
        /// </summary>
        private async void ShowModeUI(object obj)
        {
            List<RobotVaccumModeUI> modes = new RobotVaccumModeUI().GetTuyaRobotVaccumModes();
            ObservableCollection<BottomSheetModel<string>> parameters = new ObservableCollection<BottomSheetModel<string>>();
            foreach (var mode in modes)
            {
                // Tag carries the enum id boxed as an object; it is cast back to Mode when the
                // pick is applied.
                parameters.Add(new BottomSheetModel<string>() { Caption = mode.Mode, Tag = mode.Id });
            }
            // Marks the entry whose caption equals the shown text. If ModeValue is the unknown or
            // fallback label, no entry is marked.
            parameters.ToList().ForEach(item =>
            {
                if (string.Equals(item.Caption, ModeValue))
                {
                    item.SelectedIconVisibility = true;
                }
            });
            string title = Helper.Helper.GetLocalizedString("robot_vaccum_mode_picker_title");
            string buttonText = Helper.Helper.GetLocalizedString("save");
          
            // The result is cast with as, so any other result type becomes null and leaves the
            // state unchanged.
            var selectedValue = await BottomSheetControl.DisplayBottomSheet(new PickerPresenter(title, parameters, buttonText, true, true)) as BottomSheetModel<string>;
            if (selectedValue != null && selectedValue != null && !string.Equals(selectedValue.Caption, ModeValue))
            {
                // Assigning the property rather than the field is what runs the setter and sends
                // the write.
                RobotVaccumModeSelected = new RobotVaccumModeUI() { Id = (DevicesGroup.TuyaRobotVaccumControlCluster.Mode)selectedValue.Tag, Mode = selectedValue.Caption };
            }
            return;
        }

        /// <summary>
        /// Mirrors ShowModeUI for the suction attribute, using the suction option list and its own
        /// picker title.
        /// </summary>
        private async void ShowSuctionUI(object obj)
        {
            List<RobotVaccumSuctionUI> suctionStates = new RobotVaccumSuctionUI().GetTuyaRobotVaccumSuctionStates();
            ObservableCollection<BottomSheetModel<string>> parameters = new ObservableCollection<BottomSheetModel<string>>();
            foreach (var suctionState in suctionStates)
            {
                parameters.Add(new BottomSheetModel<string>() { Caption = suctionState.SuctionState, Tag = suctionState.Id });
            }
            parameters.ToList().ForEach(item =>
            {
                if (string.Equals(item.Caption, SuctionValue))
                {
                    item.SelectedIconVisibility = true;
                }
            });
            string buttonText = Helper.Helper.GetLocalizedString("save");
            var selectedValue = await BottomSheetControl.DisplayBottomSheet(new PickerPresenter(Helper.Helper.GetLocalizedString("robot_vaccum_suction_picker_title"), parameters, buttonText, true, true)) as BottomSheetModel<string>;
            if (selectedValue != null && selectedValue != null && !string.Equals(selectedValue.Caption, SuctionValue))
            {
                // As with the mode picker, the setter call is what queues the write of attribute
                // "0004".
                RobotVaccumSuctionSelected = new RobotVaccumSuctionUI() { SuctionState = selectedValue.Caption, Id = (DevicesGroup.TuyaRobotVaccumControlCluster.Suction)selectedValue.Tag };
            }
            return;
        }

        /// <summary>
        /// Writes attribute "0002" on a thread-pool task. The lambda reads robotVaccumModeSelected
        /// when it runs, not when it is queued. ModeValue is not changed here; the shown text
        /// changes only when a later UpdateControl reports the new value.
        /// </summary>
        private void UpdateRobotVaccumMode()
        {
            Task.Run(() =>
            {
                List<Value> attrs = new List<Value>();
                attrs.Add(new Value()
                {
                    id = "0002",
                    value = Helper.Helper.GetHexFromInt((int)robotVaccumModeSelected.Id, 2)
                });
                deviceService.WriteAttributes(DeviceID, endpoint, clusterId, attrs, null);
            });
        }

        /// <summary>
        /// Suction counterpart of UpdateRobotVaccumMode, writing attribute "0004" from
        /// robotVaccumSuctionSelected in the same way.
        /// </summary>
        private void UpdateRobotVaccumSuctionState()
        {
            Task.Run(() =>
            {
                List<Value> attrs = new List<Value>();
                attrs.Add(new Value()
                {
                    id = "0004",
                    value = Helper.Helper.GetHexFromInt((int)robotVaccumSuctionSelected.Id, 2)
                });
                deviceService.WriteAttributes(DeviceID, endpoint, clusterId, attrs, null);
            });
        }
    }

    /// <summary>
    /// Pairs a mode enum id with its localized label. The list method is called on a throwaway
    /// instance as a factory.
    /// </summary>
    public class RobotVaccumModeUI
    {
        public DevicesGroup.TuyaRobotVaccumControlCluster.Mode Id { get; set; }

        public string Mode { get; set; }

        /// <summary>
        /// Reads the advanced-settings mode on every call. FullView gives 12 entries and any other
        /// setting gives 5: Auto, Walls, Mop, Spiral and ChargeGo.
        /// </summary>
        public List<RobotVaccumModeUI> GetTuyaRobotVaccumModes()
        {
            DevicesGroup.TuyaRobotVaccumControlCluster.AdvancedSettingsMenu setting = DependencyService.Get<IConfigurationService>().GetTuyaRobotVaccumAdvancedSettingMode();
            List<RobotVaccumModeUI> modes = new List<RobotVaccumModeUI>();
            // The FullView-only entries are added in two places, so list order follows the key
            // suffixes, with ChargeGo always last.
            if (setting == DevicesGroup.TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.FullView)
            {
                modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.StandBy, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_0") });
                modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.Random, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_1") });
            }
            modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.Auto, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_2") });
            modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.Walls, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_3") });
            modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.Mop, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_4") });
            modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.Spiral, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_5") });
            if (setting == DevicesGroup.TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.FullView)
            {
                modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.LeftSpiral, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_6") });
                modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.RightSpiral, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_7") });
                modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.RightBow, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_8") });
                modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.LeftBow, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_9") });
                modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.PartialBow, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_A") });
            }
            modes.Add(new RobotVaccumModeUI() { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Mode.ChargeGo, Mode = Helper.Helper.GetLocalizedString("robot_vaccum_mode_B") });
            return modes;
        }
    }

    /// <summary>
    /// Pairs a suction enum id with its localized label, in the same way as RobotVaccumModeUI.
    /// </summary>
    public class RobotVaccumSuctionUI
    {
        public DevicesGroup.TuyaRobotVaccumControlCluster.Suction Id { get; set; }

        public string SuctionState { get; set; }

        /// <summary>
        /// Strong and Normal are always present; Quiet is appended only in FullView, giving 2 or 3
        /// entries.
        /// </summary>
        public List<RobotVaccumSuctionUI> GetTuyaRobotVaccumSuctionStates()
        {
            DevicesGroup.TuyaRobotVaccumControlCluster.AdvancedSettingsMenu setting = DependencyService.Get<IConfigurationService>().GetTuyaRobotVaccumAdvancedSettingMode();
            List<RobotVaccumSuctionUI> states = new List<RobotVaccumSuctionUI>()
            {
                new RobotVaccumSuctionUI {Id = DevicesGroup.TuyaRobotVaccumControlCluster.Suction.Strong, SuctionState = Helper.Helper.GetLocalizedString("robot_vaccum_suction_0")},
                new RobotVaccumSuctionUI { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Suction.Normal, SuctionState = Helper.Helper.GetLocalizedString("robot_vaccum_suction_1") }
            };
            if (setting == DevicesGroup.TuyaRobotVaccumControlCluster.AdvancedSettingsMenu.FullView)
            {
                states.Add(new RobotVaccumSuctionUI { Id = DevicesGroup.TuyaRobotVaccumControlCluster.Suction.Quiet, SuctionState = Helper.Helper.GetLocalizedString("robot_vaccum_suction_2") });
            }
            return states;
        }
    }
}
