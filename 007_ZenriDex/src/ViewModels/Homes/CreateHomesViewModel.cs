/*
 * Creates a virtual home (no physical gateway): a name, an optional map location, and rooms added
 * through CreateRoomPage, which hands them back through CreateHomesPage.newRoom. Save sends
 * virtual_gateway/create with the phone's time zone and continues with the second question of
 * the home setup flow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Settings;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views;
using ZenriDex.Views.Homes;
using ZenriDex.Views.Rooms;

namespace ZenriDex.ViewModels.Homes
{
    /// <summary>
    /// Collects the home's name, picked coordinates and rooms, and on save sends one
    /// CreateVirtualGatewayRequest with them and the system time zone.
    /// </summary>
    public class CreateHomesViewModel : ViewModelBase
    {
        readonly IGatewayService gatewayService;
        readonly ILogger logger;
        readonly string deviceId;

        public CreateHomesViewModel(string deviceId)
        {
            this.deviceId = deviceId;
            gatewayService = DependencyService.Get<IGatewayService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            Rooms = new ObservableCollection<RoomsDraggableModel>();
            // ShowRoomsAdditionHint depends on the room count, so every add or remove raises it.
            Rooms.CollectionChanged += (s, e) => OnPropertyChanged(nameof(ShowRoomsAdditionHint));
            ComesFromHomeCreation = true;
            CloseCommand = new Command(Helper.Helper.PopCurrentPage);
            OpenLocationPickerCommand = new Command(() => Helper.Helper.LaunchModalPage(new EditHubLocationPage(true, this)));
            OpenRoomPickerCommand = new Command(() => Helper.Helper.LaunchModalPage(new CreateRoomPage(deviceId, true)));
            RemoveRoomCommand = new Command<RoomsDraggableModel>(room => Rooms.Remove(room));
            SaveCommand = new Command(OnSave);
        }

        public string HomeName { get; set; }
        public string Location { get; set; }
        public double? Latitude { get; private set; }
        public double? Longitude { get; private set; }
        public ObservableCollection<RoomsDraggableModel> Rooms { get; }
        public bool ShowRoomsAdditionHint => Rooms.Count == 0;
        /// <summary>
        /// OnSave checks this again, so an empty or whitespace-only name never sends a request.
        /// </summary>
        public bool CanClickSave => !string.IsNullOrWhiteSpace(HomeName);
        public bool ComesFromHomeCreation { get; set; }
        public ICommand CloseCommand { get; }
        public ICommand OpenLocationPickerCommand { get; }
        public ICommand OpenRoomPickerCommand { get; }
        public ICommand RemoveRoomCommand { get; }
        public ICommand SaveCommand { get; }

        public void AddRoomsToList(List<RoomsDraggableModel> rooms)
        {
            // A null list adds nothing. Rooms are appended after the existing ones, and duplicates
            // are added as well.
            foreach (var room in rooms ?? new List<RoomsDraggableModel>())
                Rooms.Add(room);
        }

        /// <summary>
        /// The location picked on EditHubLocationPage.
        /// </summary>
        public void SetLocation(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            // The display text is rounded to five decimals, e.g. 52.1234567 becomes 52.12346 and
            // 10.5 stays 10.5. The full values stay in Latitude and Longitude for the request.
            Location = $"{latitude:0.#####}, {longitude:0.#####}";
        }

        async void OnSave()
        {
            if (!CanClickSave)
                return;

            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                // Each room is sent with only its name and icon.
                var rooms = Rooms.Select(r => new RoomsRequestParams { name = r.Name, icon_id = r.Icon }).ToList();
                // The tz database id of the device's system time zone, e.g. Europe/Berlin.
                var timeZone = NodaTime.DateTimeZoneProviders.Tzdb.GetSystemDefault().Id;
                // The name is trimmed, and longitude is passed before latitude in this
                // constructor. Both stay null when no location was picked.
                var response = await gatewayService.CloudActionAsync(new CreateVirtualGatewayRequest(HomeName.Trim(), null, Longitude, Latitude, null, timeZone, rooms));
                HideIndicator();
                // On success the flow continues to question two (false), passing the trimmed home
                // name for the success line.
                if (string.Equals(response?.status, "ok"))
                    Helper.Helper.NavigatePage(new HomeSetupFlowPage(HomeName.Trim(), false));
                else
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(OnSave));
                // A thrown exception and a non-ok status end in the same toast, and the page stays
                // open for another attempt.
                HideIndicator();
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
        }
    }
}
