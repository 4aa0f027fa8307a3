/*
 * View model of the dashboard (quick view) tab. The top panel shows the gateway's smart mode with
 * one button per mode (off, home, night, away) and a welcome line; below it one tile per
 * quick-view category counts the devices that are on and off. The tiles are laid out as a grid or
 * as a list (the choice is kept in ISimpleStorage), and a tile opens the device list of its
 * category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views;
using ZenriDex.Views.UserControls;

namespace ZenriDex.ViewModels
{
    /// <summary>
    /// deviceService, IsActivityIndicatorRunning, SetMessage, Message, Title, MessageVisibility and
    /// ShowToast are not declared here, so they come from the base class chain.
    /// </summary>
    public class QuickViewPageViewModel : TabbedPageDeviceInteractableViewModel
    {
        /// <summary>
        /// These two strings are the values stored under QUICKVIEW_GRID_TYPE_KEY.
        /// </summary>
        private const string GridType = "grid";
        private const string ListType = "list";

        private readonly INavigation navigation;
        /// <summary>
        /// This layout belongs to the page. ShowTiles clears all its children and refills them on
        /// every redraw.
        /// </summary>
        private readonly StackLayout stackLayout;
        private readonly IGatewayService gatewayService;
        private readonly ISimpleStorage localStorage;
        /// <summary>
        /// The last report shown is cached so that a layout switch or a single-device change can
        /// redraw without fetching again. It is null until the first report arrives, and
        /// ShowTiles(null) draws no tiles.
        /// </summary>
        private DeviceReportsResponse lastReport;

        public QuickViewPageViewModel(INavigation navigation, StackLayout stackLayout)
        {
            this.navigation = navigation;
            this.stackLayout = stackLayout;
            gatewayService = DependencyService.Get<IGatewayService>();
            localStorage = DependencyService.Get<ISimpleStorage>();

            Add = new Command(() => navigation.PushAsync(new AddScreenPage()));
            ChangeModeToOff = new Command(() => ChangeMode("off"));
            ChangeModeToHome = new Command(() => ChangeMode("home"));
            ChangeModeToNight = new Command(() => ChangeMode("night"));
            ChangeModeToAway = new Command(() => ChangeMode("away"));
            OnGridImageTapped = new Command(() => SetLayout(GridType));
            OnListImageTapped = new Command(() => SetLayout(ListType));

            // When the key is missing, the layout defaults to grid. Any stored value other than
            // "list" also means grid.
            bool isList = string.Equals(localStorage.Get(Constants.QUICKVIEW_GRID_TYPE_KEY, GridType), ListType);
            IsListGridActive = isList;
            IsTileGridActive = !isList;
            MessageVisibility = true;
            // The message is made visible first, and SetMessage is then given the chance to fill
            // it for the current gateway.
            SetMessage(gatewayService.GetSelectedGateway());
        }

        public ICommand Add { get; }
        public ICommand ChangeModeToOff { get; }
        public ICommand ChangeModeToHome { get; }
        public ICommand ChangeModeToNight { get; }
        public ICommand ChangeModeToAway { get; }
        public ICommand OnGridImageTapped { get; }
        public ICommand OnListImageTapped { get; }

        private string userName;
        public string UserName
        {
            get => userName;
            set
            {
                SetProperty(ref userName, value);
                // Trim drops the trailing space when the name is null or empty, so only the
                // localized greeting is left.
                WelcomeMessage = $"{Helper.Helper.GetLocalizedString("quick_view_welcome_message")} {value}".Trim();
            }
        }

        private string welcomeMessage;
        public string WelcomeMessage
        {
            get => welcomeMessage;
            set => SetProperty(ref welcomeMessage, value);
        }

        private bool topStackVisibility;
        public bool TopStackVisibility
        {
            get => topStackVisibility;
            set => SetProperty(ref topStackVisibility, value);
        }

        /// <summary>
        /// The property is initialized so the bindings have an object before the first ShowMode.
        /// </summary>
        private ListOfModeIcon listOfModeIcon = new ListOfModeIcon();
        public ListOfModeIcon ListOfModeIcon
        {
            get => listOfModeIcon;
            set => SetProperty(ref listOfModeIcon, value);
        }

        /// <summary>
        /// The tiles are a list: the grid button shows.
        /// </summary>
        private bool isListGridActive;
        public bool IsListGridActive
        {
            get => isListGridActive;
            set => SetProperty(ref isListGridActive, value);
        }

        /// <summary>
        /// The tiles are a grid: the list button shows.
        /// </summary>
        private bool isTileGridActive;
        public bool IsTileGridActive
        {
            get => isTileGridActive;
            set => SetProperty(ref isTileGridActive, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // If the login response chain is null anywhere, the name already shown is kept.
            UserName = ((App)Application.Current).State?.GetLoginResponse?.data?.user?.name ?? UserName;
            MessagingCenter.Subscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED, (s, report) => Device.BeginInvokeOnMainThread(() => ShowTiles(report)));
            // The change payload is ignored. All tiles are recounted from the cached lastReport.
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, (s, change) => Device.BeginInvokeOnMainThread(() => ShowTiles(lastReport)));
            // A gateway switch reloads everything. LoadAsync dispatches its own tile update to the
            // main thread.
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED, async (s, gateway) => await LoadAsync());
            // An info change redraws only the mode buttons, from the selected gateway as it is at
            // that moment.
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED, (s, gateway) => Device.BeginInvokeOnMainThread(() => ShowMode(gatewayService.GetSelectedGateway())));
            await LoadAsync();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            // The four subscriptions made on activation are removed before the base handler runs.
            MessagingCenter.Unsubscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED);
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED);
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private async Task LoadAsync()
        {
            var gateway = gatewayService.GetSelectedGateway();
            // The mode panel is refreshed even when SetMessage then stops the load.
            ShowMode(gateway);
            // When SetMessage returns true, no devices are fetched.
            if (SetMessage(gateway))
            {
                return;
            }
            IsActivityIndicatorRunning = true;
            try
            {
                var report = await deviceService.GetDevicesAsync();
                Device.BeginInvokeOnMainThread(() => ShowTiles(report));
            }
            catch (Exception e)
            {
                Helper.Helper.Error($"Loading devices failed: {e.Message}", LogsToWrite.ViewmodeLogs);
                // On success, ShowTiles turns the indicator off. On failure it is turned off here,
                // and the previous tiles stay.
                IsActivityIndicatorRunning = false;
            }
        }

        private void ShowMode(GatewayModel gateway)
        {
            // The top panel is hidden when no gateway is selected or its status is exactly
            // "unreachable".
            TopStackVisibility = gateway != null && !string.Equals(gateway.status, "unreachable");
            string mode = gateway?.mode;
            Color active = ThemeManager.MainAppColor;
            // A new instance is assigned so the binding sees a change. For a known mode exactly
            // one button is active; for a null or unknown mode all four are gray.
            ListOfModeIcon = new ListOfModeIcon
            {
                Off_Icon_Active = mode == "off",
                Home_Icon_Active = mode == "home",
                Night_Icon_Active = mode == "night",
                Away_Icon_Active = mode == "away",
                Off_Icon_Active_Text_Color = mode == "off" ? active : Color.Gray,
                Home_Icon_Active_Text_Color = mode == "home" ? active : Color.Gray,
                Night_Icon_Active_Text_Color = mode == "night" ? active : Color.Gray,
                Away_Icon_Active_Text_Color = mode == "away" ? active : Color.Gray,
            };
        }

        private void ChangeMode(string mode)
        {
            var gateway = gatewayService.GetSelectedGateway();
            // Tapping the mode that is already active, or tapping with no gateway selected, sends
            // nothing.
            if (gateway == null || gateway.mode == mode)
            {
                return;
            }
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            // The request runs on a worker thread, and every UI update is posted back to the main
            // thread.
            Task.Run(async () =>
            {
                try
                {
                    await gatewayService.ChangeMode(gateway.gatewayId, mode);
                    // The local model changes only after the call returns without throwing, and
                    // ShowMode then redraws from it.
                    gateway.mode = mode;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HideIndicator();
                        ShowMode(gateway);
                        ShowToast(Helper.Helper.GetLocalizedString("updated_mode"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    });
                }
                catch (Exception e)
                {
                    Helper.Helper.Error($"Changing mode failed: {e.Message}", LogsToWrite.ViewmodeLogs);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HideIndicator();
                        ShowToast(Helper.Helper.GetLocalizedString("error_update_mode"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    });
                }
            });
        }

        private void SetLayout(string type)
        {
            // The choice is stored before the redraw, and the redraw uses the cached report, not a
            // new fetch.
            localStorage.Put(Constants.QUICKVIEW_GRID_TYPE_KEY, type);
            IsListGridActive = type == ListType;
            IsTileGridActive = type == GridType;
            ShowTiles(lastReport);
        }

        /// <summary>
        /// One tile per quick-view category of the reported devices, with its on and off counts.
        /// </summary>
        private void ShowTiles(DeviceReportsResponse report)
        {
            // The indicator is turned off and the report cached even when the report is null.
            IsActivityIndicatorRunning = false;
            lastReport = report;
            var counts = new Dictionary<string, int[]>();
            foreach (var device in report?.data ?? new DeviceReportDatum[0])
            {
                // A device is skipped when it has no table data or its table data has no
                // quick-view category.
                var category = deviceService.GetTableDataForDevice(device.dalrofenId)?.quickview_category;
                if (string.IsNullOrEmpty(category))
                {
                    continue;
                }
                if (!counts.ContainsKey(category))
                {
                    counts[category] = new int[2];
                }
                var onOff = GetOnOffIncap(device);
                // Slot 0 counts devices that are on and slot 1 those that are off. A device with
                // an on/off capability counts as on only when its value is on. A device without
                // one counts as on when IsActive is true. For example, three lights with two on
                // give counts["light"] = {2, 1}.
                counts[category][IsOn(onOff?.Item2) || (onOff == null && device.IsActive) ? 0 : 1]++;
            }

            stackLayout.Children.Clear();
            // The two-column grid is built in both modes but is added to the layout only in grid
            // mode.
            var grid = new Grid { ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition() }, ColumnSpacing = 10, Margin = new Thickness(10, 0) };
            int index = 0;
            // Tiles are ordered by category key, not by their localized names.
            foreach (var category in counts.Keys.OrderBy(k => k))
            {
                string onText = Helper.Helper.GetLocalizedString("device_details_on_text");
                string offText = Helper.Helper.GetLocalizedString("device_details_off_text");
                // The display name is looked up under the key category + "_text", and the icon is
                // loaded from the file category + ".svg".
                string name = Helper.Helper.GetLocalizedString($"{category}_text", category);
                var image = SvgImageSource.FromFile($"{category}.svg");
                View tile = IsListGridActive
                    ? (View)new QuickViewListControl(counts[category][0].ToString(), onText, counts[category][1].ToString(), offText, image, name, true)
                    : new QuickViewGridControl(counts[category][0].ToString(), onText, counts[category][1].ToString(), offText, image, name, true);
                string selected = category;
                // Tapping a tile pushes the device list filtered to that tile's category.
                tile.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => navigation.PushAsync(new DevicesPage(selected))) });
                if (IsListGridActive)
                {
                    tile.Margin = new Thickness(10, 5);
                    stackLayout.Children.Add(tile);
                }
                else
                {
                    // Tiles fill the grid row by row: index 0 goes to (0,0), 1 to (1,0), 2 to
                    // (0,1) and 3 to (1,1).
                    grid.Children.Add(tile, index % 2, index / 2);
                }
                index++;
            }
            if (!IsListGridActive)
            {
                stackLayout.Children.Add(grid);
            }

            // With no tiles, SetMessage gets another chance to show its own message. Only when it
            // returns false does the generic empty quick-view message appear.
            if (counts.Count == 0 && !SetMessage(gatewayService.GetSelectedGateway()))
            {
                MessageVisibility = true;
                Title = Helper.Helper.GetLocalizedString("empty_quickview_and_device_list_title");
                Message = Helper.Helper.GetLocalizedString("empty_quickview_and_device_list_message");
            }
        }
    }
}
