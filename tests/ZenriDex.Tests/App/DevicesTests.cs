/*
 * UI tests that drive the signed-in app through the device pages and check the effect in two
 * places: what reaches the backend store, and what the app's view models show. Most tests open a
 * device in the same way. OpenCategory taps a dashboard tile, OpenDevice taps the device's row in
 * that list, and Control<T> picks out the card's view model. The test then acts through commands,
 * property setters or a simulated seek-bar drag. It polls the store through Attr until the value
 * arrives, or changes the store through Report or SetAttribute and polls the view model. Each test
 * returns to the dashboard root so the next one starts from there.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Backend;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.ViewModels;
using ZenriDex.Views;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.ViewModels.Devices;
using ZenriDex.ViewModels.Devices.Tuya;
using ZenriDex.Views.Devices.Tuya;
using ZenriDex.Views.Devices;
using ZenriDex.Views.UserControls;
using ZenriDex.Views.UserControls.ClusterSupport;
using ZenriDex.Views.UserControls.ClusterSupport.DeviceHistoryControl;
using ZenriDex.Views.UserControls.ClusterSupport.DeviceInfoControl;
using ZenriDex.Views.UserControls.ClusterSupport.DoorLockControl;
using ZenriDex.Views.UserControls.ClusterSupport.NavigationControl;
using ZenriDex.Views.UserControls.ClusterSupport.TimerControl;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaPetWaterControl;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaRobotVaccumControl;
using ZenriDex.Views.UserControls.ClusterSupport.SliderControl;
using ZenriDex.Views.UserControls.ClusterSupport.ThermostatControl;
using ZenriDex.Views.UserControls.ClusterSupport.RollerShutterControl;
using ZenriDex.Views.Rooms;

namespace ZenriDex.Tests.App
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters because every test here
    /// drives the same shared app instance.
    /// </summary>
    [Collection("App settings")]
    public class DevicesTests
    {
        /// <summary>
        /// Ids of the seeded home's devices, used both to find list rows and to read or change the
        /// matching records in the store.
        /// </summary>
        const string Dimmer = "000d6f0000000002", Thermostat = "000d6f0000000003", Motion = "000d6f0000000004", Plug = "000d6f0000000005",
            Lock = "000d6f0000000007", Detector = "000d6f0000000008", Feeder = "000d6f0000000009", Vacuum = "000d6f000000000a",
            Shutter = "000d6f0000000401", ColorLight = "000d6f0000000402";
        /// <summary>
        /// The single app instance shared by the tests; all UI work on it goes through OnMain and
        /// all waits through Until.
        /// </summary>
        readonly SignedInApp app;

        /// <summary>
        /// The constructor keeps the instance that app.Home() returns, not the injected one, so
        /// every test starts from what that call sets up.
        /// </summary>
        public DevicesTests(SignedInApp app) { this.app = app.Home(); }

        /// <summary>
        /// The landing page hosts its pages in a detail area, and device and list pages are pushed
        /// onto that detail's navigation, not onto MainPage's own stack.
        /// </summary>
        INavigation Nav => ((LandingPage)app.App.MainPage).Detail.Navigation;

        /// <summary>
        /// Reads one attribute of a device's endpoint "01" from the store and passes it to Ctx.Str.
        /// The null-conditional makes a missing cluster yield Ctx.Str(null) rather than an
        /// exception, so Until simply keeps polling.
        /// </summary>
        static string Attr(Store s, string device, string cluster, string attr) =>
            Ctx.Str(Store.Incap(s.Gateway(Seed.Home).Device(device), "01", cluster)?[attr]);

        /// <summary>Taps the dashboard tile of a quick-view category and waits for its device list.</summary>
        DevicesPageViewModel OpenCategory(string category)
        {
            // Returns to the root first, so a leftover page from an earlier step can't hide the
            // dashboard.
            OnMain(() => Nav.PopToRootAsync());
            var dashboard = app.WaitFor<QuickViewPage>();
            // The tile is matched by its localized label, with the category key itself passed as
            // the second argument to the lookup.
            var name = ZenriDex.Helper.Helper.GetLocalizedString(category + "_text", category);
            View tile = null;
            // A label alone can also match views that can't be tapped, so only a view that carries
            // a gesture recognizer counts as the tile; the match is assigned inside the lambda so
            // it can be used once Until succeeds.
            SignedInApp.Until(() => (tile = Views(dashboard).FirstOrDefault(v => (v.BindingContext as QuickViewGridControlModel)?.QuickViewLabelText == name
                && v.GestureRecognizers.Count > 0)) != null, "the tile " + name);
            // Runs the tile's first tap command directly on the main thread instead of simulating
            // a touch.
            OnMain(() => ((TapGestureRecognizer)tile.GestureRecognizers[0]).Command.Execute(null));
            var model = (DevicesPageViewModel)app.WaitFor<DevicesPage>().BindingContext;
            // The page appears before its list is filled, so the list is awaited separately; a
            // null list counts as not ready.
            SignedInApp.Until(() => model.ListOfDevice?.Count > 0, "the device list");
            return model;
        }

        /// <summary>Taps the device's row in its category's list and returns the device page.</summary>
        DeviceDetailsPage OpenDevice(string category, string id)
        {
            var list = OpenCategory(category);
            // Flattens the grouped list and taps the row whose Id matches. First throws if the
            // device isn't listed in that category.
            OnMain(() => list.ItemTappedCommand.Execute(list.ListOfDevice.SelectMany(g => g).First(r => r.Id == id)));
            return app.WaitFor<DeviceDetailsPage>();
        }

        /// <summary>A finger drags the element's seek bar to progress and lets go.</summary>
        static void Drag<T>(T element, int progress) where T : View =>
            OnMain(() => ((ViewRenderer<T, global::Android.Widget.SeekBar>)Platform.GetRenderer(element)).Control.Drag(progress));

        /// <summary>
        /// Finds the card whose BindingContext is of type T among the children of the page's
        /// controlsLayout. First throws if the device shows no such card.
        /// </summary>
        static T Control<T>(DeviceDetailsPage page) =>
            page.FindByName<StackLayout>("controlsLayout").Children.Select(c => c.BindingContext).OfType<T>().First();

        /// <summary>
        /// Depth-first walk over the logical tree that yields every View at any depth; elements
        /// that aren't Views are skipped but their children are still visited.
        /// </summary>
        static System.Collections.Generic.IEnumerable<View> Views(Element e) =>
            e.LogicalChildren.SelectMany(c => (c is View v ? new[] { v } : new View[0]).Concat(Views(c)));

        /// <summary>
        /// Picks the first outcap of endpoint 0 whose cluster_id is "0019". The firmware tests read
        /// and write its FF00 and FF01 entries.
        /// </summary>
        static JsonObject Ota(JsonObject device) => device["endpoints"][0]["outcaps"].AsArray().OfType<JsonObject>().First(o => (string)o["cluster_id"] == "0019");

        /// <summary>The device changes and reports its whole state to the stand-in's clients.</summary>
        void Report(string id, Action<JsonObject> change) =>
            app.Store(s => { var gw = s.Gateway(Seed.Home); var device = gw.Device(id); change(device); Handlers.DeviceReport(s, gw, device); s.Flush(); return 0; });

        // A dashboard category tile opens the list of that category's devices.
        [Fact]
        public void DashboardTileListsTheCategorysDevices()
        {
            // The names are copied into a list before popping back, so the asserts don't touch the
            // list after its page is gone.
            var list = OpenCategory("dc_lights");
            var names = list.ListOfDevice.SelectMany(g => g).Select(r => r.Name).ToList();
            // Popping before the asserts leaves the app at the root even when an assert fails.
            OnMain(() => Nav.PopToRootAsync());
            Assert.Contains("Dimmer", names);
            Assert.Contains("Ceiling light", names);
            // The plug belongs to another category, so its absence shows the list is filtered and
            // not just every device.
            Assert.DoesNotContain("Smart plug", names);
        }

        // A room in the room list opens the list of that room's devices, each reachable row with its switch.
        [Fact]
        public void RoomListsItsDevices()
        {
            // The room list is reached through the side menu's settings group, matched by its
            // localized title.
            var menu = (LandingPageViewModel)((LandingPage)app.App.MainPage).BindingContext;
            var title = ZenriDex.Helper.Helper.GetLocalizedString("rooms");
            SignedInApp.OnMain(() => menu.SettingsGroup.SelectMany(g => g).Single(i => i.Title == title).ActionCommand.Execute(null));
            var rooms = app.WaitFor<ManageRoomsPage>().ViewModel;
            ZenriDex.Models.Settings.RoomsDraggableModel bedroom = null;
            // Waits until the room list holds a room named Bedroom, then keeps that entry for the
            // next command.
            SignedInApp.Until(() => (bedroom = rooms.RoomsList.FirstOrDefault(r => r.Name == "Bedroom")) != null, "the bedroom");
            SignedInApp.OnMain(() => rooms.RoomDetailsCommand.Execute(bedroom));
            var page = app.WaitFor<DevicesPage>();
            var list = (DevicesPageViewModel)page.BindingContext;
            SignedInApp.Until(() => list.ListOfDevice?.Count > 0, "the bedroom's devices");
            var rows = list.ListOfDevice.SelectMany(g => g).ToList();
            OnMain(() => Nav.PopToRootAsync());
            Assert.Equal("Bedroom", page.Title);
            var devices = DependencyService.Get<ZenriDex.Data.Device.IDeviceService>();
            // Every listed row must belong to room r2 according to the app's own device service.
            // Together with the title check this ties the list to the tapped room.
            Assert.All(rows, r => Assert.Equal("r2", devices.GetDevice(r.Id).endpoints[0].room_id));
            Assert.Contains(rows, r => r.Name == "Dimmer");
            Assert.Contains(rows, r => r.Name == "Roller shutter");
            // The dimmer's row has to offer its on/off switch in the room list as well.
            Assert.True(rows.Single(r => r.Name == "Dimmer").SwitchVisible);
        }

        // A row's switch turns the device on; the row follows the state the device reports.
        [Fact]
        public void RowSwitchTurnsThePlugOnAndFollowsItsReports()
        {
            var list = OpenCategory("dc_smart_plugs");
            var row = list.ListOfDevice.SelectMany(g => g).First(r => r.Id == Plug);
            // Setting the row's switch sends the on command. The test first waits until the app's
            // cached device shows the plug on, so the later off report is a real change of state.
            OnMain(() => row.SwitchEnabled = true);
            var devices = DependencyService.Get<ZenriDex.Data.Device.IDeviceService>();
            // TryGetIncap reads the app's cached copy, so this confirms the round trip through the
            // backend and back into the app, not just the request.
            SignedInApp.Until(() => ZenriDex.Helper.Helper.TryGetIncap(devices.GetDevice(Plug), Plug, "01", "0006")?["0000"]?.ToString() == "True", "the plug reported on");
            // The backend now reports the plug off without the app asking, as if the device had
            // been switched at the wall.
            app.Store(s => { var gw = s.Gateway(Seed.Home); s.SetAttribute(gw, gw.Device(Plug), "01", "0006", "0000", false); s.Flush(); return 0; });
            // The row is looked up again on every poll, so the check still holds if the list swaps
            // in new row objects.
            SignedInApp.Until(() => !list.ListOfDevice.SelectMany(g => g).First(r => r.Id == Plug).SwitchEnabled, "the row off");
            OnMain(() => Nav.PopToRootAsync());
        }

        // Tapping the dimmer's row opens its page; its slider dims the lamp.
        [Fact]
        public void DimmerPageSliderSetsTheLevel()
        {
            var page = OpenDevice("dc_lights", Dimmer);
            // Drags the first GestureSlider on the page to 400.
            Drag(Views(page).OfType<GestureSlider>().First(), 400);
            // The backend has to receive level 102; the asserted text shows the control reading
            // the same value as 40 %.
            SignedInApp.Until(() => app.Store(s => Attr(s, Dimmer, "0008", "0000")) == "102", "level 102 (40 %)");
            Assert.Equal("40%", Control<DimSliderControlModel>(page).SliderValueInPercent);
            OnMain(() => Nav.PopToRootAsync());
        }

        // The colour light's white slider sends its colour temperature, its colour slider its colour.
        [Fact]
        public void ColorLightSlidersSendTemperatureAndColor()
        {
            var page = OpenDevice("dc_lights", ColorLight);
            Drag(Views(page).OfType<GestureSlider>().First(), 500);
            // 326 is the midpoint of the 153 to 500 mired range, (153 + 500) / 2 = 326.5, in whole
            // mireds.
            SignedInApp.Until(() => app.Store(s => Attr(s, ColorLight, "0300", "0007")) == "326", "326 mireds (half way from 153 to 500)");
            Drag(Views(page).OfType<ColorSliderView>().First(), 240);
            // The two attributes carry x and y as fractions of 65535: 8880 / 65535 ≈ 0.1355 and
            // 2613 / 65535 ≈ 0.0399.
            SignedInApp.Until(() => app.Store(s => Attr(s, ColorLight, "0300", "0003") + "," + Attr(s, ColorLight, "0300", "0004")) == "8880,2613", "blue (x 0.1355, y 0.0399)");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The thermostat's set-point picker sends the chosen temperature.
        [Fact]
        public void ThermostatTemperatureIsSet()
        {
            var thermostat = Control<ThermostatControlModel>(OpenDevice("dc_comfort", Thermostat));
            // The picker's answer is queued before the command opens it, so the popup can take it.
            PopupAnswers.Queue.Enqueue("22.5 °C");
            OnMain(() => thermostat.OnThermostateTempTapped.Execute(null));
            // The set-point travels in hundredths of a degree, so 22.5 °C arrives as 2250.
            SignedInApp.Until(() => app.Store(s => Attr(s, Thermostat, "FF80", "0001")) == "2250", "set-point 22.5");
            Assert.Equal("22.5 °C", thermostat.TempValue);
            OnMain(() => Nav.PopToRootAsync());
        }

        // The thermostat switched off through its mode picker shows its set-point grey, switched back to heating in
        // the app's colour again.
        [Fact]
        public void ThermostatModeOffGreysTheSetPoint()
        {
            var thermostat = Control<ThermostatControlModel>(OpenDevice("dc_comfort", Thermostat));
            // The colour shown while the thermostat is on is saved first, since switching back to
            // heating has to restore exactly this value.
            var onColor = thermostat.ThermostatSetTempTextColor;
            Assert.NotEqual(Color.Gray, onColor);
            PopupAnswers.Queue.Enqueue(ZenriDex.Helper.Helper.GetLocalizedString("thermostate_mode_off"));
            OnMain(() => thermostat.OnThermostateModeTapped.Execute(null));
            // Off arrives as "0" and heating, below, as "1". The colour is checked only after the
            // store holds the new mode.
            SignedInApp.Until(() => app.Store(s => Attr(s, Thermostat, "FF80", "0000")) == "0", "mode off");
            Assert.Equal(Color.Gray, thermostat.ThermostatSetTempTextColor);
            PopupAnswers.Queue.Enqueue(ZenriDex.Helper.Helper.GetLocalizedString("thermostate_mode_heating"));
            OnMain(() => thermostat.OnThermostateModeTapped.Execute(null));
            SignedInApp.Until(() => app.Store(s => Attr(s, Thermostat, "FF80", "0000")) == "1", "mode heating");
            Assert.Equal(onColor, thermostat.ThermostatSetTempTextColor);
            OnMain(() => Nav.PopToRootAsync());
        }

        // The roller shutter's card starts its auto configuration and changes its direction.
        [Fact]
        public void RollerShutterConfiguresAndChangesDirection()
        {
            var shutter = Control<RollerShutterControlModel>(OpenDevice("dc_shade", Shutter));
            // The direction control has to be visible before the configuration starts, or setting
            // IsSwitchEnabled later would not stand for a user action.
            Assert.True(shutter.ShowDirectionControl);
            SignedInApp.OnMain(() => shutter.StartCommand.Execute(null));
            // The report of the running configuration refreshes the card (from the device list, where the direction is still
            // the old one) on the main thread after the list took it: the direction is switched after that.
            var devices = DependencyService.Get<ZenriDex.Data.Device.IDeviceService>();
            // Both halves are needed. The cached attribute shows the app took the report, and
            // !ShouldSendRequest shows the card was refreshed from it.
            SignedInApp.Until(() => ZenriDex.Helper.Helper.TryGetIncap(devices.GetDevice(Shutter), Shutter, "01", "0102")?["0011"]?.ToString() == "1" && !shutter.ShouldSendRequest, "the auto configuration running, as the card shows");
            SignedInApp.OnMain(() => shutter.IsSwitchEnabled = true);
            // Turning the switch on has to store FF00 as "true", meaning the reversed direction.
            SignedInApp.Until(() => app.Store(s => Attr(s, Shutter, "0102", "FF00")) == "true", "the direction reversed");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The shutter's report that its configuration is done (0011 = 0) offers Start again on its card.
        [Fact]
        public void RollerShutterOffersStartAgainWhenItsConfigurationIsDone()
        {
            // 0011 is set to 1 before the page opens, so the card starts out showing a running
            // configuration.
            app.Store(s => { var gw = s.Gateway(Seed.Home); s.SetAttribute(gw, gw.Device(Shutter), "01", "0102", "0011", 1); s.Flush(); return 0; });
            var shutter = Control<RollerShutterControlModel>(OpenDevice("dc_shade", Shutter));
            SignedInApp.Until(() => !shutter.ShouldSendRequest, "the configuration running");
            // Only the report of 0 changes afterwards, so the card offering Start again can only
            // come from that report.
            app.Store(s => { var gw = s.Gateway(Seed.Home); s.SetAttribute(gw, gw.Device(Shutter), "01", "0102", "0011", 0); s.Flush(); return 0; });
            SignedInApp.Until(() => shutter.ShouldSendRequest, "Start offered again");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The door lock's switch unlocks and locks the door.
        [Fact]
        public void DoorLockSwitchUnlocksAndLocks()
        {
            var door = Control<DoorLockControlModel>(OpenDevice("dc_access", Lock));
            // Turning the switch off unlocks the lock ("02"), and turning it on locks it ("01").
            OnMain(() => door.IsSwitchEnabled = false);
            SignedInApp.Until(() => app.Store(s => Attr(s, Lock, "0101", "0000")) == "02", "unlocked");
            OnMain(() => door.IsSwitchEnabled = true);
            SignedInApp.Until(() => app.Store(s => Attr(s, Lock, "0101", "0000")) == "01", "locked");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The sensor's temperature tile opens a chart of its reports; its history tile lists its events.
        [Fact]
        public void SensorGraphAndHistoryShowItsReports()
        {
            // A temperature value is stored before the page opens, so the chart and the history
            // have a report to show.
            app.Store(s => { var gw = s.Gateway(Seed.Home); s.SetAttribute(gw, gw.Device(Motion), "01", "0402", "0000", 2240); s.Flush(); return 0; });
            var page = OpenDevice("dc_access", Motion);
            OnMain(() => Control<TemperatureControlModel>(page).OnTemperatureTappedCommand.Execute(null));
            var graph = app.WaitFor<GraphsPage>();
            // The chart counts as drawn once some child of the page's grid holds an OxyPlot
            // PlotView at any depth.
            SignedInApp.Until(() => graph.FindByName<Grid>("grid").Children.Any(c => Views(c).OfType<OxyPlot.Xamarin.Forms.PlotView>().Any()), "the chart");
            // A single pop returns to the device page, whose history card is used next.
            OnMain(() => Nav.PopAsync());
            OnMain(() => Control<DeviceHistoryControlModel>(page).OnHistoryTappedCommand.Execute(null));
            var history = (DeviceHistoryPageViewModel)app.WaitFor<DeviceHistoryPage>().BindingContext;
            // A null filter list counts as not loaded yet.
            SignedInApp.Until(() => history.DeviceHistoryPageFilterList?.Count > 0, "history rows");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The motion settings card opens the settings page, whose sensitivity goes to the sensor.
        [Fact]
        public void MotionSettingsSendTheSensitivity()
        {
            var control = Control<NavigationControlViewModel>(OpenDevice("dc_access", Detector));
            OnMain(() => control.NavigateCommand.Execute(null));
            var settings = (DeviceSettingsPageViewModel)app.WaitFor<DeviceSettingsPage>().BindingContext;
            // The sensitivity starts at 50, so the later 80 is a real change.
            Assert.Equal(50, settings.Sensitivity);
            OnMain(() => settings.Sensitivity = 80);
            OnMain(() => settings.SendChangeMotionSensitivityCommand.Execute(null));
            // The value goes out only when the send command runs; setting the property alone is
            // not enough.
            SignedInApp.Until(() => app.Store(s => Attr(s, Detector, "FF83", "0004")) == "80", "sensitivity 80");
            OnMain(() => Nav.PopToRootAsync());
        }

        // A timer switches the plug off after the chosen time, not before; stopping it cancels the switch-off.
        [Fact]
        public void TimerSwitchesOffAfterTheChosenTimeUnlessStopped()
        {
            // The plug starts on, so a switch-off by the timer would show as "false" in the store.
            app.Store(s => { var gw = s.Gateway(Seed.Home); s.SetAttribute(gw, gw.Device(Plug), "01", "0006", "0000", true); s.Flush(); return 0; });
            var control = Control<TimerControlModel>(OpenDevice("dc_smart_plugs", Plug));
            OnMain(() => control.OnTimerTappedCommand.Execute(null));
            var timer = (TimerPageViewModel)app.WaitFor<TimerPage>().BindingContext;
            // The timer is set to one minute and the test never waits that long. It only proves
            // that nothing switches the plug off early and that stopping the timer cancels the
            // switch-off.
            OnMain(() => timer.Time = System.TimeSpan.FromMinutes(1));
            OnMain(() => timer.OnToolBarButtonClickCommand.Execute(null));
            // The countdown counts as running once the flag is set and a remaining time is shown.
            SignedInApp.Until(() => timer.TimerRunning && !string.IsNullOrEmpty(timer.TimerValue), "the countdown");
            // One second into the minute the plug must still be on.
            System.Threading.Thread.Sleep(1000);
            Assert.Equal("true", app.Store(s => Attr(s, Plug, "0006", "0000")));
            // The same toolbar button that started the timer stops it.
            OnMain(() => timer.OnToolBarButtonClickCommand.Execute(null));
            SignedInApp.Until(() => !timer.TimerRunning, "the timer stopped");
            // The half-second pause gives a wrongly sent switch-off time to reach the store before
            // the check.
            System.Threading.Thread.Sleep(500);
            Assert.Equal("true", app.Store(s => Attr(s, Plug, "0006", "0000")));
            OnMain(() => Nav.PopToRootAsync());
        }

        // The robot vacuum's mode picker sets the cleaning mode.
        [Fact]
        public void VacuumModePickerSetsTheMode()
        {
            var control = Control<TuyaRobotVaccumControlModel>(OpenDevice("dc_appliances", Vacuum));
            OnMain(() => control.ModeCommand.Execute(null));
            PickerPresenterViewModel picker = null;
            // The picker opens as a popup, not a page, so it is found as the BindingContext of the
            // top of the popup stack.
            SignedInApp.Until(() => (picker = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault()?.BindingContext as PickerPresenterViewModel) != null, "the mode picker");
            // Tag is converted with Convert.ToInt32 so a tag stored as any numeric type, or as a
            // numeric string, can match the mode 5 expected in the store.
            OnMain(() => picker.SelectedItemCommand.Execute(picker.PickerItems.OfType<BottomSheetModel<string>>().First(m => System.Convert.ToInt32(m.Tag) == 5)));
            // The choice is sent only after Done, not when the item is selected.
            OnMain(() => picker.DoneCommand.Execute(null));
            SignedInApp.Until(() => app.Store(s => Attr(s, Vacuum, "FF97", "0002")) == "5", "mode spiral");
            OnMain(() => Nav.PopToRootAsync());
        }

        // Feeding now dispenses the feeder's set portion.
        [Fact]
        public void PetFeederFeedsThePortion()
        {
            var control = Control<TuyaPetWaterControlModel>(OpenDevice("dc_appliances", Feeder));
            OnMain(() => control.OnFeedTappedCommand.Execute(null));
            var feed = (TuyaPetFeedPageViewModel)app.WaitFor<TuyaPetFeedPage>().BindingContext;
            // The portion is set to 3, so the store receiving "3" shows the feed command sends the
            // chosen portion.
            OnMain(() => feed.FeedPortion = 3);
            OnMain(() => feed.FeedCommand.Execute(null));
            SignedInApp.Until(() => app.Store(s => Attr(s, Feeder, "FF96", "0000")) == "3", "3 portions fed");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The feeder's water UV switch shows the lamp the feeder reports switched on (after the app reloaded its devices);
        // turned off, it switches the lamp off.
        [Fact]
        public void PetWaterUvSwitchTurnsOffTheLampTheFeederSwitchedOn()
        {
            // Writes the UV lamp attribute straight into the store and flushes it, as a report
            // from the feeder would.
            void SetUv(bool on) => app.Store(s => { var gw = s.Gateway(Seed.Home); s.SetAttribute(gw, gw.Device(Feeder), "01", "FF96", "0100", on); s.Flush(); return 0; });
            SetUv(false);
            var control = Control<TuyaPetWaterControlModel>(OpenDevice("dc_appliances", Feeder));
            // The switch must first be shown and off, so turning on below is a real change.
            SignedInApp.Until(() => control.IsWaterUVExposed && !control.IsSwitchToggled, "the UV switch off");
            // The app reloads its devices before the lamp is reported on, which is the order this
            // case covers.
            OnMain(async () => { await DependencyService.Get<ZenriDex.Data.Device.IDeviceService>().GetDevicesAsync(); });
            SetUv(true);
            SignedInApp.Until(() => control.IsSwitchToggled, "the UV switch on, as the feeder reports");
            OnMain(() => control.IsSwitchToggled = false);
            // Turning the switch off has to write false back to the same attribute.
            SignedInApp.Until(() => app.Store(s => Attr(s, Feeder, "FF96", "0100")) == "false", "the UV lamp off");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The device info opens its firmware page, which schedules the available upgrade and follows the device's
        // progress to its new version.
        [Fact]
        public void FirmwareUpgradeShowsProgressAndTheNewVersion()
        {
            // The device reports version 3.4.7 with the OTA entry FF00 set to 2 and FF01 removed.
            // This is the starting state in which an upgrade is available.
            Report(Lock, d => { d["attributes"]["0006"] = "3.4.7"; Ota(d)["FF00"] = 2; Ota(d).Remove("FF01"); });
            var devices = DependencyService.Get<ZenriDex.Data.Device.IDeviceService>();
            // The app's cached device has to know 3.4.7 before the pages open, because the pages
            // read the version from that cache.
            SignedInApp.Until(() => ZenriDex.Helper.Helper.GetDeviceAttribute(devices.GetDevice(Lock), "0006") == "3.4.7", "the app knowing 3.4.7");
            var deviceInfo = Control<DeviceInfoControlModel>(OpenDevice("dc_access", Lock));
            SignedInApp.OnMain(() => deviceInfo.DeviceInfoTappedCommand.Execute(null));
            var info = (DeviceFirmwarePageViewModel)app.WaitFor<DeviceFirmwarePage>().BindingContext;
            SignedInApp.Until(() => info.FirmwareVersion == "3.4.7", "the page showing 3.4.7");
            SignedInApp.OnMain(() => info.FirmwareTappedCommand.Execute(null));
            var update = (DeviceFirmwareUpdatePageViewModel)app.WaitFor<DeviceFirmwareUpdatePage>().BindingContext;
            var schedule = ZenriDex.Helper.Helper.GetLocalizedString("device_info_firmware_schedule_firmware_update");
            // The button has to be enabled and offer scheduling, read by its localized text.
            SignedInApp.Until(() => update.UpdateButtonEnabled && update.UpdateButtonText == schedule, "the upgrade offered");
            SignedInApp.OnMain(() => update.UpdateFirmwareCommand.Execute(null));
            // The schedule command has to set FF00 to 5 in the store, read straight from the
            // lock's OTA entry.
            SignedInApp.Until(() => app.Store(s => Ctx.Str(Ota(s.Gateway(Seed.Home).Device(Lock))["FF00"])) == "5", "the upgrade scheduled");
            var cancel = ZenriDex.Helper.Helper.GetLocalizedString("device_info_firmware_cancel_schedule_update");
            SignedInApp.Until(() => update.UpdateButtonEnabled && update.UpdateButtonText == cancel, "the upgrade shown scheduled");

            // FF00 = 4 together with FF01 = 37 has to show as "updating" followed by "(37%)".
            Report(Lock, d => { Ota(d)["FF00"] = 4; Ota(d)["FF01"] = 37; });
            var progress = ZenriDex.Helper.Helper.GetLocalizedString("device_info_firmware_updating") + "(37%)";
            SignedInApp.Until(() => update.UpdateInProgress && update.FirmwareStatus == progress, "37 %");
            // The final report gives the new version with FF00 = 1 and no progress, which has to
            // end the progress view and show success.
            Report(Lock, d => { d["attributes"]["0006"] = "3.5.0"; Ota(d)["FF00"] = 1; Ota(d).Remove("FF01"); });
            SignedInApp.Until(() => update.FirmwareVersion == "3.5.0" && update.UpdateSuccessVisible && !update.UpdateInProgress, "the new version");
            // Check update: the gateway finds a newer firmware, which the page offers to schedule.
            SignedInApp.OnMain(() => update.UpdateFirmwareCommand.Execute(null));
            // The command is run again, this time as a check for updates.
            SignedInApp.Until(() => update.UpdateButtonEnabled && update.UpdateAvailableVisible && update.UpdateButtonText == schedule, "the upgrade available");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The firmware page's check-update answer changes what its view binds to on the main thread.
        [Fact]
        public void FirmwareCheckAnswerIsShownOnTheMainThread()
        {
            // The state starts with no upgrade pending and no progress, so the page first shows
            // the firmware as up to date.
            Report(Lock, d => { Ota(d)["FF00"] = 1; Ota(d).Remove("FF01"); });
            var deviceInfo = Control<DeviceInfoControlModel>(OpenDevice("dc_access", Lock));
            SignedInApp.OnMain(() => deviceInfo.DeviceInfoTappedCommand.Execute(null));
            var info = (DeviceFirmwarePageViewModel)app.WaitFor<DeviceFirmwarePage>().BindingContext;
            SignedInApp.OnMain(() => info.FirmwareTappedCommand.Execute(null));
            var update = (DeviceFirmwareUpdatePageViewModel)app.WaitFor<DeviceFirmwareUpdatePage>().BindingContext;
            SignedInApp.Until(() => update.UpdateButtonEnabled && update.UpdateSuccessVisible, "the latest firmware shown");
            var offMain = false;
            // Device.IsInvokeRequired is true on any thread other than the main thread. The |=
            // keeps the flag set once any property change comes from another thread.
            update.PropertyChanged += (s, e) => offMain |= Device.IsInvokeRequired;
            SignedInApp.OnMain(() => update.UpdateFirmwareCommand.Execute(null));
            SignedInApp.Until(() => update.UpdateButtonEnabled && update.UpdateAvailableVisible, "the upgrade available");
            OnMain(() => Nav.PopToRootAsync());
            // The assert comes after the pop so that a failure still leaves the app at the root.
            Assert.False(offMain);
        }
    }
}
