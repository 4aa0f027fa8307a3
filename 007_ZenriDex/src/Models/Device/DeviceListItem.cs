/*
 * Holds the bindable state of one device row and turns user actions on it into device commands.
 * The setters feed each other: a new Status recomputes Unreachable, which hides or shows the
 * switch, camera button and thermostat control according to the HasSwitch, IsGroup,
 * HasCameraButton and IsThermostat flags. Those flags must therefore be set before Status for the
 * first reachability change to show. SwitchEnabled sends an action through
 * TabbedPageDeviceInteractableViewModel unless SendRequest is false, which SetSwitch and JSON
 * deserialization use to apply state quietly. Row commands go to the same view model or to
 * IDeviceService, items sort by Name, and items compare equal by Id.
 */
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Settings;
using ZenriDex.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Models.Device
{
    public class DeviceListItem : DragableItem, IComparable<DeviceListItem>, IEquatable<DeviceListItem>
    {
        private readonly TabbedPageDeviceInteractableViewModel tabbedPageDeviceInteractableViewModel;

        /// <summary>
        /// Returns the view model passed to the constructor or, when that was null, the
        /// DevicesPageViewModel that Helper.GetPageViewModel returns.
        /// </summary>
        private TabbedPageDeviceInteractableViewModel devicesPageVM
        {
            get
            {
                if (this.tabbedPageDeviceInteractableViewModel == null)
                {
                    return Helper.Helper.GetPageViewModel<DevicesPageViewModel>();
                }

                return this.tabbedPageDeviceInteractableViewModel;
            }
        }

        /// <summary>
        /// SendRequest starts true so that switch changes made by the user are sent. The camera
        /// label's line breaking is chosen once from the idiom: every idiom other than phone
        /// truncates at the tail, and phones use NoWrap.
        /// </summary>
        public DeviceListItem(TabbedPageDeviceInteractableViewModel devicesPageVM)
        {
            this.tabbedPageDeviceInteractableViewModel = devicesPageVM;
            // Starts empty so callers can add attributes without a null check.
            DeviceAttributes = new Dictionary<string, DeviceListSecondryAttributesValue>();
            SendRequest = true;
            if (Xamarin.Forms.Device.Idiom != TargetIdiom.Phone)
            {
                CameraWatchLineBreakMode = LineBreakMode.TailTruncation;
            }
            else
            {
                CameraWatchLineBreakMode = LineBreakMode.NoWrap;
            }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                SetProperty(ref name, value, nameof(Name));
            }
        }

        [JsonIgnore]
        public ImageSource DeviceImageSource
        {
            get { return deviceImageSource; }
            set
            {
                SetProperty(ref deviceImageSource, value, nameof(DeviceImageSource));
            }
        }

        public bool ContinueTimer { get; set; }

        private ImageSource deviceImageSource;

        private bool _switchEnabled;

        private List<DeviceSubtext> subtextItems;

        private bool switchVisible;

        private bool onOffSwitchVisible;

        private double rotation;

        private Thickness switchMargin;

        private bool cameraStreamButtonVisible;

        private LineBreakMode cameraWatchLineBreakMode;

        private string status;

        private bool isActive;

        private Dictionary<string, DeviceListSecondryAttributesValue> deviceAttributes;

        private ImageSource primaryStatusImage;

        private string primaryStatusText;

        private ImageSource secondaryStatusImage;

        private string secondaryStatusText;

        private ImageSource tertiaryStatusImage;

        private string tertiaryStatusText;

        private bool primaryStatusImageExists;

        private bool secondaryStatusImageExists;

        private bool tertiaryStatusImageExists;

        private DeviceControlType deviceControlType;

        private bool unreachable;

        private bool stopVisible;

        private string thermostatSetTemperature;

        private bool isSetThermostatTempEnabled;

        private bool thermostatSetTempVisible;

        private Color thermostatSetTempLabelColor;

        private bool openRemoteControlVisible;

        private bool isFavourite;

        private int favouriteIndex;

        /// <summary>
        /// Assigning a new value updates the binding and, while SendRequest is true, sends the
        /// switch action for this item. Assigning the same value does nothing, so no duplicate
        /// command goes out. SetSwitch and UpdateSwitch show device-reported state without sending
        /// anything back.
        /// </summary>
        public bool SwitchEnabled
        {
            get => _switchEnabled;
            set
            {
                if (_switchEnabled != value)
                {
                    SetProperty(ref _switchEnabled, value, nameof(SwitchEnabled));
                    if (SendRequest)
                    {
                        devicesPageVM.SendActionCommand(this);
                    }
                }
            }
        }

        /// <summary>
        /// Each read builds a new Command. Turning a group off sends "00" on "0006" to this Id and
        /// EndPoint from a thread-pool thread, so the UI thread is not held up by the call.
        /// </summary>
        [JsonIgnore]
        public ICommand TurnGroupOffCommand => new Command(TurnGroupOff);
        private void TurnGroupOff(object obj)
        {
            Task.Run(() =>
            {
                // The continuation only reads task.Exception, which marks a failed send as
                // observed. Failures, timeouts included, are not passed on.
                DependencyService.Get<IDeviceService>().SendActionCommand(this.Id, this.EndPoint, "0006", "00").ContinueWith(task =>
                {
                    if (task.Exception != null && task.Exception.InnerException is TimeoutException)
                    {
                        return;
                    }
                });
            });
        }

        [JsonIgnore]
        public ICommand TurnGroupOnCommand => new Command(TurnGroupOn);
        /// <summary>
        /// Works like TurnGroupOff but sends "01".
        /// </summary>
        private void TurnGroupOn(object obj)
        {
            Task.Run(() =>
            {
                DependencyService.Get<IDeviceService>().SendActionCommand(this.Id, this.EndPoint, "0006", "01").ContinueWith(task =>
                {
                    if (task.Exception != null && task.Exception.InnerException is TimeoutException)
                    {
                        return;
                    }
                });
            });
        }

        public List<DeviceSubtext> SubtextItems
        {
            get => this.subtextItems;
            set
            {
                // The check is by reference, so a new list must be assigned to refresh the view;
                // adding to or removing from the current list raises nothing.
                if (subtextItems != value)
                {
                    SetProperty(ref subtextItems, value, nameof(SubtextItems));
                }
            }
        }

        public bool SwitchVisible
        {
            get => this.switchVisible;
            set => SetProperty(ref switchVisible, value, nameof(SwitchVisible));
        }

        public bool OnOffSwitchVisible
        {
            get => this.onOffSwitchVisible;
            set => SetProperty(ref onOffSwitchVisible, value, nameof(OnOffSwitchVisible));
        }

        /// <summary>
        /// Defaults to true, so the switch accepts input until a caller turns this off.
        /// </summary>
        private bool isSwitchEnabled = true;
        public bool IsSwitchEnabled
        {
            get => this.isSwitchEnabled;
            set => SetProperty(ref isSwitchEnabled, value, nameof(IsSwitchEnabled));
        }

        public double Rotation => this.rotation;

        public Thickness SwitchMargin
        {
            get => this.switchMargin;
            set => SetProperty(ref switchMargin, value, nameof(SwitchMargin));
        }

        public bool CameraStreamButtonVisible
        {
            get => this.cameraStreamButtonVisible;
            set => SetProperty(ref cameraStreamButtonVisible, value, nameof(CameraStreamButtonVisible));
        }

        public LineBreakMode CameraWatchLineBreakMode
        {
            get => this.cameraWatchLineBreakMode;
            set => SetProperty(ref cameraWatchLineBreakMode, value, nameof(CameraWatchLineBreakMode));
        }

        public string Id { get; set; }

        /// <summary>
        /// A new value pushes Unreachable = (Status != "reachable"). For example, "offline" gives
        /// true, and on a non-group device with HasSwitch that hides SwitchVisible. A null Status
        /// also pushes true.
        /// </summary>
        public string Status
        {
            get => this.status;
            set
            {
                if (this.status != value)
                {
                    SetProperty(ref status, value, nameof(Status));
                    this.Unreachable = this.Status != "reachable";
                }
            }
        }

        public bool IsActive
        {
            get => this.isActive;
            set => SetProperty(ref isActive, value, nameof(IsActive));
        }

        public string DalrofenId { get; set; }

        public string EndPoint { get; set; }

        public bool IsEndPoint { get; set; }

        public bool HasSwitch { get; set; }

        public bool HasSecondaryText { get; set; }

        public bool IsGroup { get; set; }

        public Dictionary<string, DeviceListSecondryAttributesValue> DeviceAttributes
        {
            get => this.deviceAttributes;
            set => SetProperty(ref deviceAttributes, value, nameof(DeviceAttributes));
        }

        /// <summary>
        /// Keeps PrimaryStatusImageExists in step with the image (true for any non-null source), so
        /// the view can collapse an empty image slot. The secondary and tertiary images follow the
        /// same pairing.
        /// </summary>
        [JsonIgnore]
        public ImageSource PrimaryStatusImage
        {
            get => this.primaryStatusImage;
            set
            {
                this.SetProperty(ref primaryStatusImage, value, nameof(PrimaryStatusImage));
                if (value != null)
                    PrimaryStatusImageExists = true;
                else
                    PrimaryStatusImageExists = false;
            }
        }

        public string PrimaryStatusText
        {
            get => this.primaryStatusText;
            set => SetProperty(ref primaryStatusText, value, nameof(PrimaryStatusText));
        }

        public DeviceListSecondryAttributesValue PrimaryDeviceListSecondryAttributesValue { get; set; }

        [JsonIgnore]
        public ImageSource SecondaryStatusImage
        {
            get => this.secondaryStatusImage;
            set
            {
                this.SetProperty(ref secondaryStatusImage, value, nameof(SecondaryStatusImage));
                if (value != null)
                    SecondaryStatusImageExists = true;
                else
                    SecondaryStatusImageExists = false;
            }
        }

        public string SecondaryStatusText
        {
            get => this.secondaryStatusText;
            set => SetProperty(ref secondaryStatusText, value, nameof(SecondaryStatusText));
        }

        public DeviceListSecondryAttributesValue SecondryDeviceListSecondryAttributesValue { get; set; }

        [JsonIgnore]
        public ImageSource TertiaryStatusImage
        {
            get => this.tertiaryStatusImage;
            set
            {
                this.SetProperty(ref tertiaryStatusImage, value, nameof(TertiaryStatusImage));
                if (value != null)
                    TertiaryStatusImageExists = true;
                else
                    TertiaryStatusImageExists = false;
            }
        }

        public string TertiaryStatusText
        {
            get => this.tertiaryStatusText;
            set => SetProperty(ref tertiaryStatusText, value, nameof(TertiaryStatusText));
        }

        public bool PrimaryStatusImageExists
        {
            get => this.primaryStatusImageExists;
            set => SetProperty(ref primaryStatusImageExists, value, nameof(PrimaryStatusImageExists));
        }

        public bool SecondaryStatusImageExists
        {
            get => this.secondaryStatusImageExists;
            set => SetProperty(ref secondaryStatusImageExists, value, nameof(SecondaryStatusImageExists));
        }

        public bool TertiaryStatusImageExists
        {
            get => this.tertiaryStatusImageExists;
            set => SetProperty(ref tertiaryStatusImageExists, value, nameof(TertiaryStatusImageExists));
        }

        public DeviceControlType DeviceControlType
        {
            get => this.deviceControlType;
            set => SetProperty(ref deviceControlType, value, nameof(DeviceControlType));
        }

        public DeviceListSecondryAttributesValue TertiraryDeviceListSecondryAttributesValue { get; set; }

        /// <summary>
        /// The getter recomputes the field from Status on every read. A null Status reads as false,
        /// and any other value except "reachable" reads as true.
        /// </summary>
        public bool Unreachable
        {
            get
            {
                this.unreachable = Status != null && Status != "reachable";
                return this.unreachable;
            }

            set
            {
                // Visibility changes only when the stored value flips. Groups toggle
                // OnOffSwitchVisible and single devices toggle SwitchVisible, and both happen only
                // when HasSwitch is set.
                if (this.unreachable != value)
                {
                    this.SetProperty(ref unreachable, value, nameof(Unreachable));

                    if (HasSwitch)
                    {
                        if (IsGroup)
                        {
                            this.OnOffSwitchVisible = !value;
                        }
                        else
                        {
                            this.SwitchVisible = !value;
                        }
                    }
                    // Each optional control is hidden while unreachable and shown again when
                    // reachable, but only on items flagged as having it. A flag set after the flip
                    // has no effect until the next change.
                    if (HasCameraButton)
                    {
                        this.CameraStreamButtonVisible = !value;
                    }
                    if (IsThermostat)
                    {
                        this.ThermostatSetTempVisible = !value;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the backing field through SetProperty and skips the SwitchEnabled setter, so no
        /// action is sent whatever SendRequest holds.
        /// </summary>
        public void UpdateSwitch(bool switchValue)
        {
            if (_switchEnabled != switchValue)
            {
                SetProperty(ref _switchEnabled, switchValue, nameof(SwitchEnabled));
            }
        }

        /// <summary>
        /// Goes through the SwitchEnabled setter with SendRequest cleared, so the view updates
        /// without a command. Afterwards SendRequest is set to true rather than restored, so
        /// calling this while it was false turns sending back on.
        /// </summary>
        public void SetSwitch(bool switchValue)
        {
            SendRequest = false;
            SwitchEnabled = switchValue;
            SendRequest = true;
        }

        public bool IsDoorLock { get; set; }

        /// <summary>
        /// While false, changes to SwitchEnabled only update the view. It is cleared by SetSwitch
        /// and during deserialization.
        /// </summary>
        public bool SendRequest { get; set; }

        [JsonIgnore]
        public ICommand WatchStreamCommand => new Command(WatchStream);
        /// <summary>
        /// Row commands like this one pass the item itself to
        /// TabbedPageDeviceInteractableViewModel, which opens the matching page or handles the
        /// action.
        /// </summary>
        private void WatchStream(object obj)
        {
            devicesPageVM.OpenCameraStreamPage(this);
        }

        public bool StopVisible
        {
            get => this.stopVisible;
            set => SetProperty(ref stopVisible, value, nameof(StopVisible));
        }

        [JsonIgnore]
        public ICommand StopSirenCommand => new Command(StopSiren);
        private void StopSiren(object obj)
        {
            devicesPageVM.OnStopSirenClicked(this);
        }

        public bool HasCameraButton { get; set; }

        public bool IsThermostat { get; set; }

        public string ThermostatSetTemperature
        {
            get => this.thermostatSetTemperature;
            set => SetProperty(ref thermostatSetTemperature, value, nameof(ThermostatSetTemperature));
        }

        /// <summary>
        /// Also recolours the set-point label: the theme's MainAppColor when enabled, gray
        /// otherwise. The colour is set on every assignment, even when the flag is unchanged.
        /// </summary>
        public bool IsSetThermostatTempEnabled
        {
            get => this.isSetThermostatTempEnabled;
            set
            {
                SetProperty(ref isSetThermostatTempEnabled, value, nameof(IsSetThermostatTempEnabled));
                if (value)
                {
                    ThermostatSetTempLabelColor = ThemeManager.MainAppColor;
                }
                else
                {
                    ThermostatSetTempLabelColor = Color.Gray;
                }
            }
        }

        public bool ThermostatSetTempVisible
        {
            get => this.thermostatSetTempVisible;
            set => SetProperty(ref thermostatSetTempVisible, value, nameof(ThermostatSetTempVisible));
        }

        [JsonIgnore]
        public ICommand ThermostatSetTempSelectedCommand => new Command(ThermostatSetTempSelected);

        public Color ThermostatSetTempLabelColor
        {
            get => this.thermostatSetTempLabelColor;
            set => SetProperty(ref thermostatSetTempLabelColor, value, nameof(ThermostatSetTempLabelColor));
        }

        private void ThermostatSetTempSelected(object obj)
        {
            devicesPageVM.ThermostatSetTempSelected(this);
        }

        public bool OpenRemoteControlVisible
        {
            get => this.openRemoteControlVisible;
            set => SetProperty(ref openRemoteControlVisible, value, nameof(OpenRemoteControlVisible));
        }

        [JsonIgnore]
        public ICommand OpenRemoteControlCommand => new Command(OpenRemoteControl);

        private void OpenRemoteControl(object obj)
        {
            devicesPageVM.OpenRemoteControlPage(this);
        }

        /// <summary>
        /// Orders by Name using the culture-sensitive string comparison. Two null names compare
        /// equal through the first check. Otherwise this item's Name and other must not be null.
        /// </summary>
        public int CompareTo(DeviceListItem other)
        {
            if (this.Name == other.Name) return 0;
            return this.Name.CompareTo(other.Name);
        }

        /// <summary>
        /// Identity is the device Id alone, so two rows with the same Id but different names or
        /// endpoints are equal. other must not be null.
        /// </summary>
        public bool Equals(DeviceListItem other)
        {
            return string.Equals(this.Id, other.Id);
        }

        public override string ToString() => this.Name;

        /// <summary>
        /// Raises change notification on every assignment, even when the value is the same;
        /// FavouriteIndex does the same.
        /// </summary>
        public bool IsFavourite
        {
            get { return isFavourite; }
            set
            {
                isFavourite = value;
                OnPropertyChanged(nameof(IsFavourite));
            }
        }

        public int FavouriteIndex
        {
            get { return favouriteIndex; }
            set { favouriteIndex = value; OnPropertyChanged(nameof(FavouriteIndex)); }
        }

        /// <summary>
        /// Newtonsoft.Json calls this before filling properties, so SwitchEnabled values read from
        /// JSON send no device commands. OnDeserializedMethod turns sending back on afterwards.
        /// </summary>
        [OnDeserializing]
        internal void OnDeserializingMethod(StreamingContext context)
        {
            SendRequest = false;
        }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            SendRequest = true;
        }
    }
}
