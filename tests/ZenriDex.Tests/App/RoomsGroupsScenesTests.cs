/*
 * Drives the signed-in app through its rooms, groups and scenes screens by running view-model
 * commands and setters the way taps would. Each test then checks the result in two places: the
 * gateway data read through app.Store, and the app's own services or State. The constructor takes
 * the shared SignedInApp through Home(), and DisposeAsync clears popups and the page stack, so
 * each test starts from the dashboard. Tests that change seed devices, groups, scenes or
 * favourites undo the change in finally blocks, because every test reads the same home.
 * NewSceneWithDeviceCommand and SaveAndRunSceneAsync chain the scene wizard's pages in the order
 * the screens open them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Backend;
using Xamarin.Forms;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Group;
using ZenriDex.ViewModels.Rooms;
using ZenriDex.ViewModels.Scenes;
using ZenriDex.Views;
using ZenriDex.Views.Group;
using ZenriDex.Views.Rooms;
using ZenriDex.Views.Scenes;

namespace ZenriDex.Tests.App
{
    /// <summary>
    /// xUnit runs the tests of one named collection one at a time, which these tests depend on,
    /// since they all drive one navigation stack and one home.
    /// </summary>
    [Collection("App settings")]
    public class RoomsGroupsScenesTests : IAsyncLifetime
    {
        readonly SignedInApp app;

        /// <summary>
        /// xUnit builds a new instance for every test, so Home() runs before each one.
        /// </summary>
        public RoomsGroupsScenesTests(SignedInApp app) { this.app = app.Home(); }

        /// <summary>
        /// Ids of three seed devices in Seed.Home; PlugOn's JSON repeats Plug's value as its
        /// deviceId, so both must change together.
        /// </summary>
        const string Light = "000d6f0000000001", Dimmer = "000d6f0000000002", Plug = "000d6f0000000005";

        /// <summary>
        /// The stack that pushed pages land on: the NavigationPage held as the landing page's
        /// Detail. The casts throw if MainPage or Detail has another type.
        /// </summary>
        INavigation Nav => ((NavigationPage)((LandingPage)app.App.MainPage).Detail).Navigation;
        /// <summary>
        /// Cast to the concrete state type to reach Rooms and RoomsOrder.
        /// </summary>
        ZenriDex.State.DALROFENState State => (ZenriDex.State.DALROFENState)app.App.State;
        /// <summary>
        /// DependencyService.Get returns its global instance by default, the same one the app's
        /// code gets, so calls here act on the data the view models show.
        /// </summary>
        static ZenriDex.Data.Rooms.IRoomsService Rooms => DependencyService.Get<ZenriDex.Data.Rooms.IRoomsService>();
        static ZenriDex.Data.Device.IDeviceService Devices => DependencyService.Get<ZenriDex.Data.Device.IDeviceService>();

        /// <summary>
        /// Finds the side-menu item by its localized title across every SettingsGroup group, runs
        /// its command, and returns the page that opens.
        /// </summary>
        T OpenFromMenu<T>(string titleKey) where T : Page
        {
            var menu = (LandingPageViewModel)((LandingPage)app.App.MainPage).BindingContext;
            var title = ZenriDex.Helper.Helper.GetLocalizedString(titleKey);
            // SelectMany flattens the groups; Single throws if no item or more than one item has
            // that title.
            OnMain(() => menu.SettingsGroup.SelectMany(g => g).Single(i => i.Title == title).ActionCommand.Execute(null));
            return app.WaitFor<T>();
        }

        static void Until(Func<bool> condition, string what) => SignedInApp.Until(condition, what);

        /// <summary>
        /// Nothing to prepare per test; the constructor has already gone home.
        /// </summary>
        public Task InitializeAsync() => Task.CompletedTask;

        // Back to the dashboard, whatever a test left open.
        public async Task DisposeAsync()
        {
            // Popups are cleared before the page stack, so a confirmation or sheet a failed test
            // left open is not left over the dashboard.
            OnMain(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync());
            OnMain(() => Nav.PopToRootAsync());
        }

        // The side menu's rooms entry lists the home's rooms.
        [Fact]
        public void RoomsMenuListsTheHomeRooms()
        {
            var rooms = OpenFromMenu<ManageRoomsPage>("rooms").ViewModel;
            // Polled because the list fills after the page opens; both names are seed rooms.
            Until(() => new[] { "Living room", "Bedroom" }.All(n => rooms.RoomsList.Any(r => r.Name == n)), "the seed rooms");
        }

        // Add room, pick a predefined room, save: the home has the room and the room list shows it.
        [Fact]
        public async Task CreateRoomAddsItToTheHomeAndTheList()
        {
            var rooms = OpenFromMenu<ManageRoomsPage>("rooms").ViewModel;
            // Posted without waiting, so the test thread goes straight on to wait for the page the
            // command pushes.
            Device.BeginInvokeOnMainThread(() => rooms.AddRoomCommand.Execute(null)); // a tap, on the main loop
            var create = app.WaitFor<CreateRoomPage>().ViewModel;
            ZenriDex.Models.Settings.RoomsDraggableModel pick = null;
            // pick is assigned inside the condition, so the loop ends holding the garage entry;
            // FirstOrDefault gives null until the predefined list has loaded.
            Until(() => (pick = create.RoomsList.FirstOrDefault(r => r.Icon == "room_garage")) != null, "the predefined rooms");
            OnMain(() => create.SelectRoomCommand.Execute(pick));
            OnMain(() => create.SaveCommand.Execute(null));
            app.WaitFor<ManageRoomsPage>();
            // The stored room must match both the picked name and the icon_id, so another room
            // with the same name does not satisfy it.
            Until(() => app.Store(s => s.Gateway(Seed.Home).Rooms.Any(r => (string)r["name"] == pick.Name && (string)r["icon_id"] == "room_garage")), "the room in the home");
            Until(() => State.Rooms.Any(r => r.Name == pick.Name), "the app knowing the room");
            // Pops to the root and opens the menu page again, so the check at 77 runs against a
            // freshly built list and not only the old view model.
            OnMain(() => Nav.PopToRootAsync());
            rooms = OpenFromMenu<ManageRoomsPage>("rooms").ViewModel;
            Until(() => rooms.RoomsList.Any(r => r.Name == pick.Name), "the room in the list");
        }

        // The device's room picker puts the smart plug into the bedroom (moved back at the end).
        [Fact]
        public async Task SelectRoomPutsTheDeviceInTheRoom()
        {
            try
            {
                // Pushes the picker directly for the plug instead of walking through the device
                // screens.
                OnMain(() => Nav.PushAsync(new SelectRoomPage(Plug)));
                var select = app.WaitFor<SelectRoomPage>().ViewModel;
                Until(() => select.RoomsList.Any(r => r.Name == "Bedroom"), "the rooms to pick from");
                OnMain(() => select.SelectRoomCommand.Execute(select.RoomsList.First(r => r.Name == "Bedroom")));
                OnMain(() => select.SaveCommand.Execute(null));
                // "r2" is the id the Bedroom entry carries; the plug's room is read from its first
                // endpoint.
                Until(() => app.Store(s => (string)s.Gateway(Seed.Home).Device(Plug)["endpoints"][0]["room_id"]) == "r2", "the plug in the bedroom");
                // Separate from the stored value: this checks that the app's device service has
                // taken in the change.
                Until(() => Devices.GetDevice(Plug).endpoints[0].room_id == "r2", "the app showing the plug in the bedroom");
                Until(() => !(app.Shown is SelectRoomPage), "the picker closed");
            }
            finally
            {
                // Runs even when a check above failed, taking endpoint 01 of the plug out of r2
                // through the service.
                await Rooms.RemoveDeviceFromRoomAsync("r2", new System.Collections.Generic.List<ZenriDex.Models.RoomsDevices> { new ZenriDex.Models.RoomsDevices { DeviceId = Plug, EndpointId = "01" } });
            }
        }

        // Editing the room list and dragging the last room to the top saves that order; the room list follows it.
        [Fact]
        public async Task ReorderRoomsSavesTheNewOrder()
        {
            var rooms = OpenFromMenu<ManageRoomsPage>("rooms").ViewModel;
            // At least two rooms are needed for a drag to change the order.
            Until(() => rooms.RoomsList.Count >= 2, "the rooms");
            OnMain(() => rooms.EditReorderRoomsCommand.Execute(null));
            // A BindingContext of another type gives null here, and the next line then fails with
            // a NullReferenceException.
            var reorder = app.WaitFor<ReorderRoomsPage>().BindingContext as ReorderRoomsPageViewModel;
            Until(() => reorder.RoomsList.Count == rooms.RoomsList.Count, "the rooms to reorder");
            // Dragging the last room onto the first one moves it to the top: with rooms A, B, C,
            // dragging C onto A stores an order that starts with C.
            var last = reorder.RoomsList.Last();
            OnMain(() => reorder.ItemDragged.Execute(last));
            OnMain(() => reorder.ItemDropped.Execute(reorder.RoomsList.First()));
            Assert.Equal(last.Id, State.RoomsOrder.First());
            // Assert.Equal on two sequences compares them element by element, so the editor and
            // the stored order must match in full.
            Assert.Equal(State.RoomsOrder, reorder.RoomsList.Select(r => r.Id)); // the editor shows the order it stored
            OnMain(() => Nav.PopAsync());
            // Polled because the room list only picks up the new order after the editor is popped.
            Until(() => rooms.RoomsList.First().Id == last.Id, "the room list in the new order");

            // The room now on top is dragged onto the last one, which puts it back at the end.
            OnMain(() => rooms.EditReorderRoomsCommand.Execute(null)); // and back
            reorder = app.WaitFor<ReorderRoomsPage>().BindingContext as ReorderRoomsPageViewModel;
            Until(() => reorder.RoomsList.FirstOrDefault()?.Id == last.Id, "the rooms to reorder");
            OnMain(() => reorder.ItemDragged.Execute(reorder.RoomsList.First()));
            OnMain(() => reorder.ItemDropped.Execute(reorder.RoomsList.Last()));
            Assert.Equal(last.Id, State.RoomsOrder.Last());
        }

        // The living room's "move to another room" page moves the ceiling light into the bedroom (picked on the room
        // picker), and the bedroom's device editor takes it out of the room (confirmed); it goes back at the end.
        [Fact]
        public async Task MoveDevicesBetweenRoomsStoresThem()
        {
            // Read from the store on each call; null when the light's first endpoint has no room.
            string Room() => app.Store(s => (string)s.Gateway(Seed.Home).Device(Light)["endpoints"][0]["room_id"]);
            try
            {
                OnMain(() => Nav.PushAsync(new MoveDeviceToAnotherRoomPage("r1")));
                var move = app.WaitFor<MoveDeviceToAnotherRoomPage>().ViewModel;
                // Single throws unless the light appears exactly once among the devices the page
                // lists for r1.
                OnMain(() => move.SelectedDeviceCommand.Execute(move.Devices.Single(d => d.deviceId == Light)));
                // The picker opens on top of the move page, and its SaveCommand at 141 hands the
                // chosen room back to it.
                OnMain(() => move.SelectRoomCommand.Execute(null));
                var select = app.WaitFor<SelectRoomPage>().ViewModel;
                Until(() => select.RoomsList.Any(r => r.Id == "r2"), "the rooms to pick from");
                OnMain(() => select.SelectRoomCommand.Execute(select.RoomsList.Single(r => r.Id == "r2")));
                OnMain(() => select.SaveCommand.Execute(null));
                app.WaitFor<MoveDeviceToAnotherRoomPage>();
                // The move is only run once the page has turned SaveEnabled on after getting the
                // room back.
                Until(() => move.SaveEnabled, "the move enabled");
                OnMain(() => move.MoveCommand.Execute(null));
                Until(() => Room() == "r2", "the light in the bedroom");
                Until(() => Devices.GetDevice(Light).endpoints[0].room_id == "r2", "the app showing the light in the bedroom");

                // Opens the bedroom's device editor with its id and display name.
                OnMain(() => Nav.PushAsync(new ReorderDevicesInRoomPage("r2", "Bedroom")));
                var edit = app.WaitFor<ReorderDevicesInRoomPage>().ViewModel;
                // The null-conditional with "== true" keeps polling while the list is still null.
                Until(() => edit.ListOfDevicesInRoom?.Any(d => d.Id == Light) == true, "the light in the bedroom's devices");
                OnMain(() => edit.RemoveDeviceFromRoomCommand.Execute(edit.ListOfDevicesInRoom.Single(d => d.Id == Light)));
                Until(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0, "the confirmation");
                // The confirmation is the topmost popup; its view model's OK stands for the user's
                // yes.
                var confirm = (ZenriDex.Controls.UserDialogsControl.UserDialogsControlViewModel)Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last().BindingContext;
                OnMain(() => confirm.OKCommand.Execute(null));
                // A null room_id means the light is in no room at all, not just out of r2.
                Until(() => Room() == null, "the light out of the bedroom");
                Until(() => edit.ListOfDevicesInRoom.All(d => d.Id != Light), "the light gone from the bedroom's devices");
            }
            finally
            {
                // Puts endpoint 01 of the light back into r1, even if a step above failed.
                await Rooms.AddNewDevicesInRoomAsync("r1", new System.Collections.Generic.List<ZenriDex.Models.RoomsDevices> { new ZenriDex.Models.RoomsDevices { DeviceId = Light, EndpointId = "01" } });
            }
        }

        // Removing a room in the room editor (confirmed) deletes it in the home and drops it from the room list.
        [Fact]
        public async Task RemoveRoomDeletesIt()
        {
            // The room is created through the service, not the UI, so the test only exercises
            // removal; the returned id is used for all later lookups.
            var id = await Rooms.AddNewRoomAsync("Den", "room_generic", null);
            // State.Rooms may be null at first; "== true" keeps polling until it has loaded and
            // holds the room.
            Until(() => State.Rooms?.Any(r => r.Id == id) == true, "the app knowing the room");
            var rooms = OpenFromMenu<ManageRoomsPage>("rooms").ViewModel;
            Until(() => rooms.RoomsList.Any(r => r.Id == id), "the new room listed");
            OnMain(() => rooms.EditReorderRoomsCommand.Execute(null));
            var reorder = app.WaitFor<ReorderRoomsPage>().BindingContext as ReorderRoomsPageViewModel;
            Until(() => reorder.RoomsList.Any(r => r.Id == id), "the room in the editor");
            // Queued before the command, because the yes/no question comes up while the command
            // runs; "true" is the answer given, as "cancel" keeps the item in
            // RemoveSceneDeletesIt.
            Xamarin.Forms.Platform.Android.PopupAnswers.Queue.Enqueue("true");
            OnMain(() => reorder.RemoveRoomCommand.Execute(reorder.RoomsList.First(r => r.Id == id)));
            // Checks the stored rooms by room_id, so another room named "Den" would not hide a
            // failed delete.
            Until(() => app.Store(s => s.Gateway(Seed.Home).Rooms.All(r => (string)r["room_id"] != id)), "the room deleted in the home");
            Until(() => reorder.RoomsList.All(r => r.Id != id), "the room gone from the editor");
            OnMain(() => Nav.PopAsync());
            Until(() => rooms.RoomsList.All(r => r.Id != id), "the room gone from the list");
        }

        // The add screen's group entry: name, pick the ceiling light, create: the home has the group, the app lists it.
        [Fact]
        public async Task AddScreenCreatesAGroup()
        {
            // After Home() the dashboard is the QuickViewPage; its Add command opens the add
            // screen.
            var quick = (QuickViewPageViewModel)app.WaitFor<QuickViewPage>().BindingContext;
            OnMain(() => quick.Add.Execute(null));
            var add = (AddScreenViewModel)app.WaitFor<AddScreenPage>().BindingContext;
            // Index [1][0], the first entry of the second group, depends on the add screen's item
            // order.
            OnMain(() => add.AddScreenModelList[1][0].ActionCommand.Execute(null));
            var name = (CreateGroupPageViewModel)app.WaitFor<CreateGroupPage>().BindingContext;
            // GroupName is a bound property, so it is set on the main thread like typed text would
            // be.
            OnMain(() => name.GroupName = "Test lights");
            OnMain(() => name.NextCommand.Execute(null));
            var pick = (CreateGroupAddDevicePageViewModel)app.WaitFor<CreateGroupAddDevicePage>().BindingContext;
            // Setting SelectedItem stands in for tapping the light in the list; this page has no
            // select command.
            OnMain(() => pick.SelectedItem = pick.CreateGroupModel.Devices.First(d => d.deviceId == Light));
            OnMain(() => pick.CreateGroupCommand.Execute(null));
            app.WaitFor<QuickViewPage>();
            // Finds the group by name and first child; SingleOrDefault gives null when none
            // matches, so the id is null and the next assert fails, and it throws if two match.
            var id = app.Store(s => (string)s.Gateway(Seed.Home).Devices.SingleOrDefault(d => (string)d["name"] == "Test lights" && (string)d["children"][0]["deviceId"] == Light)?["id"]);
            Assert.NotNull(id);
            Until(() => Devices.GetDevice(id)?.IsGroup == true, "the group in the app");
            // The group is deleted through the device service once the checks have passed.
            await Devices.DeviceRemoveAsync(id);
        }

        // The device's add-to-group page: tapping a group puts the dimmer into it (the group is removed at the end).
        [Fact]
        public async Task AddGroupPagePutsTheDeviceIntoTheGroup()
        {
            // The group is created through the service with the light as its only child; only its
            // id is kept.
            var group = (await DependencyService.Get<ZenriDex.Data.Group.IGroupService>().CreateGroupAsync("Test group",
                new System.Collections.Generic.List<ZenriDex.Models.Requests.Child> { new ZenriDex.Models.Requests.Child { deviceId = Light, endpoint = "01" } })).id;
            try
            {
                Until(() => Devices.GetDevice(group) != null, "the group in the app");
                // Opens the add-to-group page for endpoint 01 of the dimmer.
                OnMain(() => Nav.PushAsync(new ZenriDex.Views.Devices.AddGroupPage(Dimmer, "01")));
                var groups = (ZenriDex.ViewModels.Devices.AddGroupPageViewModel)app.WaitFor<ZenriDex.Views.Devices.AddGroupPage>().BindingContext;
                // Setting SelectedItem is the tap that adds the device; Single throws unless
                // exactly one listed group has that id.
                OnMain(() => groups.SelectedItem = groups.ListOfGroups.Single(g => g.GroupId == group));
                // Checks the stored group's children array for the dimmer.
                Until(() => app.Store(s => s.Gateway(Seed.Home).Device(group)["children"].AsArray().Any(c => (string)c["deviceId"] == Dimmer)), "the dimmer in the group");
                // Every incap of the dimmer's first endpoint has to list the group before this
                // passes.
                Until(() => Devices.GetDevice(Dimmer).endpoints[0].incaps.All(i => i.groups.Contains(group)), "the app showing the dimmer in the group");
                Until(() => !(app.Shown is ZenriDex.Views.Devices.AddGroupPage), "the page closed");
            }
            finally
            {
                // Empties the groups list of each of the dimmer's incaps directly in the store;
                // the lambda returns 0 because Store's lambda has to yield a value.
                app.Store(s => { foreach (var i in s.Gateway(Seed.Home).Device(Dimmer)["endpoints"][0]["incaps"].AsArray()) i["groups"] = new System.Text.Json.Nodes.JsonArray(); return 0; });
                // The group itself is removed after the dimmer's incaps have been cleared.
                await Devices.DeviceRemoveAsync(group);
            }
        }

        /// <summary>
        /// A device action that switches Plug on over endpoint 01 with cluster 0006 and command 01.
        /// </summary>
        const string PlugOn = @"{""advancedParamCategory"":""device"",""advancedParamId"":""switch_on"",""paramId"":""on"",""action"":""sendActionCmd"",""deviceId"":""000d6f0000000005"",""clusterId"":""0006"",""endpoint"":""01"",""cmdId"":""01""}";
        /// <summary>
        /// A gateway action that sets the mode to "home", given as both a param and the value.
        /// </summary>
        const string ModeHome = @"{""advancedParamCategory"":""gateway"",""advancedParamId"":""set_mode"",""paramId"":""mode"",""action"":""gatewayAction"",""module"":""gateway"",""function"":""setMode"",""params"":[{""mode"":""home""}],""value"":""home""}";

        // A scene of the test's own in the home (dropped at the end), and the scenes tab's load of the scenes.
        async Task<string> NewSceneAsync(string name, string action)
        {
            // Writes the scene straight into the home's data with an id from gw.NextId("scene"),
            // bypassing the app's create flow.
            var id = app.Store(s =>
            {
                var gw = s.Gateway(Seed.Home);
                // name and action are pasted into the JSON text as they are, so action must be
                // exactly one JSON object such as PlugOn.
                var scene = System.Text.Json.Nodes.JsonNode.Parse(@"{""name"":""" + name + @""",""icon_id"":""scene_sun"",""actions"":[" + action + "]}").AsObject();
                scene["id"] = gw.NextId("scene");
                gw.Scenes.Add(scene);
                return (string)scene["id"];
            });
            // The app only learns of a scene written to the store once it reloads its scenes,
            // which this call triggers.
            OnMain(async () => { await DependencyService.Get<ZenriDex.Data.Rules.IRuleService>().GetScenesReadOnly(); });
            return id;
        }

        /// <summary>
        /// Matches with EndsWith: DropScenes("Scene F5") also drops a scene named "My Scene F5",
        /// but not "Scene F5 renamed", which is why both names are dropped at 467 and 468.
        /// </summary>
        void DropScenes(string name) => app.Store(s => s.Gateway(Seed.Home).Scenes.RemoveAll(x => ((string)x["name"]).EndsWith(name)));

        async Task<ScenesWizardPageViewModel> OpenSceneAsync(string id)
        {
            // Posted without waiting, so the caller goes straight on to wait for the pushed page.
            Device.BeginInvokeOnMainThread(() => Nav.PushAsync(new ScenesWizardPage(id))); // the scenes tab's tap, on the main loop
            return (ScenesWizardPageViewModel)app.WaitFor<ScenesWizardPage>().BindingContext;
        }

        // Dismisses the what-next sheet shown after a new scene is saved (the new scene's wizard closes).
        void DismissWhatNext()
        {
            // The sheet is a popup, so it is the topmost one on the popup stack once the save has
            // finished.
            Until(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0, "the what-next sheet");
            var sheet = (ZenriDex.Controls.BottomSheetControl.BottomSheetControlViewModel)Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last().BindingContext;
            OnMain(() => sheet.CancelCommand.Execute(null));
        }

        // The scenes tab's add: a new scene "Movie time" with the gateway's mode command (night, picked on its value) is saved.
        [Fact]
        public void NewSceneWithAModeActionIsSaved()
        {
            try
            {
                // A wizard pushed with no id opens an empty new scene.
                OnMain(() => Nav.PushAsync(new ScenesWizardPage()));
                var wizard = (ScenesWizardPageViewModel)app.WaitFor<ScenesWizardPage>().BindingContext;
                // AddActionItemCommand is given the last entry of ActionsCollection, which opens
                // the category page.
                OnMain(() => wizard.AddActionItemCommand.Execute(wizard.AdvancedRuleUIModel.ActionsCollection.Last()));
                var categories = (ZenriDex.ViewModels.Rule.AdvancedRuleCategoryPageViewModel)app.WaitFor<ZenriDex.Views.Rule.AdvancedRuleCategoryPage>().BindingContext;
                // Single throws unless exactly one category has the id "gateway".
                OnMain(() => categories.SelectedCategoryCommand.Execute(categories.Categories.Single(c => c.Id == "gateway")));
                var items = (ZenriDex.ViewModels.Rule.AdvancedRuleSubCategoryPageViewModel)app.WaitFor<ZenriDex.Views.Rule.AdvancedRuleSubCategoryPage>().BindingContext;
                // Each offered item carries its GAdvancedRuleItem in Tag, matched here by id; the
                // "as" cast gives null for other tags, so they never match.
                Until(() => items.SubCategoryCollection?.Any(x => (x.Tag as ZenriDex.Models.Responses.GAdvancedRuleItem)?.id == "set_mode") == true, "the mode command offered");
                OnMain(() => items.SelectedSubCategoryCommand.Execute(items.SubCategoryCollection.Single(x => (x.Tag as ZenriDex.Models.Responses.GAdvancedRuleItem)?.id == "set_mode")));
                var values = (ZenriDex.ViewModels.Rule.AdvancedRuleValuePickersPageViewModel)app.WaitFor<ZenriDex.Views.Rule.AdvancedRuleValuePickersPage>().BindingContext;
                // Queued before the tap so the mode picker finds its answer, the value
                // GetCurrentMode returns for "night".
                Xamarin.Forms.Platform.Android.PopupAnswers.Queue.Enqueue(ZenriDex.Helper.Helper.GetCurrentMode("night"));
                // The value is picked by tapping the span bound to the "mode" Param; its single
                // TapGestureRecognizer's command opens the picker.
                var span = values.DisplayText.Spans.Single(x => (x.BindingContext as ZenriDex.Models.Responses.Param)?.id == "mode");
                OnMain(() => span.GestureRecognizers.OfType<TapGestureRecognizer>().Single().Command.Execute(null));
                // Save stays disabled until a mode has been picked.
                Until(() => values.IsSaveEnabled, "the mode picked");
                OnMain(() => values.SaveCheckOrActionCommand.Execute(null));
                app.WaitFor<ScenesWizardPage>();
                OnMain(() =>
                {
                    wizard.AdvancedRuleUIModel.RuleName = "Movie time";
                    wizard.SaveScenesCommand.Execute(null);
                });
                // Checks both the name and the first action's id and mode param, so a scene saved
                // with the wrong mode does not pass.
                Until(() => app.Store(s => s.Gateway(Seed.Home).Scenes.Any(x => (string)x["name"] == "Movie time"
                    && (string)x["actions"][0]["advancedParamId"] == "set_mode" && (string)x["actions"][0]["params"][0]["mode"] == "night")), "the scene in the home");
                // Saving a new scene shows the what-next sheet; dismissing it is what closes the
                // wizard checked on the next line.
                DismissWhatNext();
                Until(() => !(app.Shown is ScenesWizardPage), "the wizard closed");
            }
            finally { app.Store(s => s.Gateway(Seed.Home).Scenes.RemoveAll(x => (string)x["name"] == "Movie time")); }
        }

        // Puts a device's state back as the seed has it (its cluster's attribute 0000), reported to the app.
        void PutBack(string device, string cluster, System.Text.Json.Nodes.JsonNode value) =>
            app.Store(s => { s.SetAttribute(s.Gateway(Seed.Home), s.Gateway(Seed.Home).Device(device), "01", cluster, "0000", value); s.Flush(); return 0; });

        // The scenes tab's add, an action of the device's, its command picked among the device's commands: returns the wizard.
        ScenesWizardPageViewModel NewSceneWithDeviceCommand(string deviceId, string command)
        {
            // Same start as NewSceneWithAModeActionIsSaved, but through the "device" category,
            // which adds a device-choice page.
            OnMain(() => Nav.PushAsync(new ScenesWizardPage()));
            var wizard = (ScenesWizardPageViewModel)app.WaitFor<ScenesWizardPage>().BindingContext;
            OnMain(() => wizard.AddActionItemCommand.Execute(wizard.AdvancedRuleUIModel.ActionsCollection.Last()));
            var categories = (ZenriDex.ViewModels.Rule.AdvancedRuleCategoryPageViewModel)app.WaitFor<ZenriDex.Views.Rule.AdvancedRuleCategoryPage>().BindingContext;
            OnMain(() => categories.SelectedCategoryCommand.Execute(categories.Categories.Single(c => c.Id == "device")));
            var devices = (ZenriDex.ViewModels.Rule.ChooseDevicePageViewModel)app.WaitFor<ZenriDex.Views.Rule.ChooseDevicePage>().BindingContext;
            // ListOfDevice is grouped; it is flattened, and polled until loaded, before looking
            // for the device.
            Until(() => devices.ListOfDevice?.SelectMany(g => g).Any(d => d.deviceId == deviceId) == true, "the device offered");
            OnMain(() => devices.SelectedDeviceCommand.Execute(devices.ListOfDevice.SelectMany(g => g).First(d => d.deviceId == deviceId)));
            var items = (ZenriDex.ViewModels.Rule.AdvancedRuleSubCategoryPageViewModel)app.WaitFor<ZenriDex.Views.Rule.AdvancedRuleSubCategoryPage>().BindingContext;
            Until(() => items.SubCategoryCollection?.Any(x => (x.Tag as ZenriDex.Models.Responses.GAdvancedRuleItem)?.id == command) == true, "the device's commands offered");
            // Callers carry on from whatever page this command leads to: the switch test waits
            // straight for the wizard, while the level tests go on to the value page.
            OnMain(() => items.SelectedSubCategoryCommand.Execute(items.SubCategoryCollection.Single(x => (x.Tag as ZenriDex.Models.Responses.GAdvancedRuleItem)?.id == command)));
            return wizard;
        }

        // Saves the wizard's new scene under the name, closes the what-next sheet and runs the scene from its wizard.
        async Task SaveAndRunSceneAsync(ScenesWizardPageViewModel wizard, string name)
        {
            // The wizard has to be back on top before it is named and saved.
            app.WaitFor<ScenesWizardPage>();
            OnMain(() =>
            {
                wizard.AdvancedRuleUIModel.RuleName = name;
                wizard.SaveScenesCommand.Execute(null);
            });
            // The scene is looked up by name, so a leftover scene with the same name would make
            // the Single at 328 throw; tests drop theirs in finally.
            Until(() => app.Store(s => s.Gateway(Seed.Home).Scenes.Any(x => (string)x["name"] == name)), "the scene in the home");
            DismissWhatNext();
            Until(() => !(app.Shown is ScenesWizardPage), "the wizard closed");
            // Reopens the saved scene by the id the home gave it, as the scenes tab would.
            var scene = await OpenSceneAsync(app.Store(s => (string)s.Gateway(Seed.Home).Scenes.Single(x => (string)x["name"] == name)["id"]));
            OnMain(() => scene.RunSceneCommand.Execute(null));
        }

        // The scenes tab's add: "Party lights" with a device command (Ceiling light > switch on, offered among the light's
        // commands) is saved; run from its wizard, it switches the light on (and the light is switched off again).
        [Fact]
        public async Task NewSceneWithADeviceCommandRunsIt()
        {
            try
            {
                await SaveAndRunSceneAsync(NewSceneWithDeviceCommand(Light, "switch_on"), "Party lights");
                // Attribute 0000 of cluster 0006 on endpoint 01 of the light, read as a bool.
                Until(() => app.Store(s => (bool)Store.Incap(s.Gateway(Seed.Home).Device(Light), "01", "0006")["0000"]), "the ceiling light on");
            }
            finally
            {
                // Put back to off, and the scene dropped, even when the run was not seen.
                PutBack(Light, "0006", false);
                DropScenes("Party lights");
            }
        }

        // A new scene "Dim lights" with the Dimmer's level command, its level (20 %) picked on its value with the dim-level
        // slider, is saved; run from its wizard, it sets the dimmer's level (51 of 255) in the home.
        [Fact]
        public async Task NewSceneWithADimLevelRunsIt()
        {
            try
            {
                // For set_level the command leads on to the value page, which is taken up below.
                var wizard = NewSceneWithDeviceCommand(Dimmer, "set_level");
                var values = (ZenriDex.ViewModels.Rule.AdvancedRuleValuePickersPageViewModel)app.WaitFor<ZenriDex.Views.Rule.AdvancedRuleValuePickersPage>().BindingContext;
                var span = values.DisplayText.Spans.Single(x => (x.BindingContext as ZenriDex.Models.Responses.Param)?.id == "level");
                OnMain(() => span.GestureRecognizers.OfType<TapGestureRecognizer>().Single().Command.Execute(null));
                // Polled until the topmost popup is the dim-level page, not just any popup.
                Until(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault() is ZenriDex.Views.Rule.SelectDimLevelPopupPage, "the dim-level popup");
                var popup = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last();
                // The slider works on the raw 0 to 255 scale: 51 / 255 = 0.2, shown as "20%" on
                // the span checked at 367.
                OnMain(() =>
                {
                    ((Slider)popup.FindByName("slider")).Value = 51;
                    ((ZenriDex.ViewModels.Rule.SelectDimLevelPopupPageViewModel)popup.BindingContext).OKCommand.Execute(null);
                });
                Until(() => span.Text == "20%", "the level picked");
                OnMain(() => values.SaveCheckOrActionCommand.Execute(null));
                await SaveAndRunSceneAsync(wizard, "Dim lights");
                // The stored level is read as an int from attribute 0000 of cluster 0008 and must
                // be the raw 51.
                Until(() => app.Store(s => (int)Store.Incap(s.Gateway(Seed.Home).Device(Dimmer), "01", "0008")["0000"]) == 51, "the dimmer at 20 %");
            }
            finally
            {
                // 128 is the level the seed gives the dimmer.
                PutBack(Dimmer, "0008", 128);
                DropScenes("Dim lights");
            }
        }

        // A new scene's level command (the Dimmer's) with no level picked can't be saved: its Save stays off.
        [Fact]
        public void NewSceneWithALevelCommandNeedsItsLevel()
        {
            NewSceneWithDeviceCommand(Dimmer, "set_level");
            var values = (ZenriDex.ViewModels.Rule.AdvancedRuleValuePickersPageViewModel)app.WaitFor<ZenriDex.Views.Rule.AdvancedRuleValuePickersPage>().BindingContext;
            // The flag is read on the main thread, and OnMain hands back the lambda's value.
            Assert.False(OnMain(() => values.IsSaveEnabled));
        }

        // A new scene (a copy of "Good night") saved, "create rule" picked on the sheet that follows and the rule wizard left:
        // back on the scene wizard, renamed and saved again, the scene it created is updated (no second scene).
        [Fact]
        public async Task NewSceneSavedAgainUpdatesIt()
        {
            // Loads the scenes so the app knows the seed scene "scene1" before its wizard opens.
            OnMain(async () => { await DependencyService.Get<ZenriDex.Data.Rules.IRuleService>().GetScenesReadOnly(); });
            var scene = await OpenSceneAsync("scene1");
            OnMain(() => scene.DuplicateCommand.Execute(null));
            // The pattern check makes sure the wizard on top holds a different view model, i.e.
            // the copy and not the original.
            Until(() => app.Shown is ScenesWizardPage copy && copy.BindingContext != scene, "the copy in the wizard");
            var copy = (ScenesWizardPageViewModel)app.Shown.BindingContext;
            try
            {
                OnMain(() => copy.SaveScenesCommand.Execute(null));
                Until(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0, "the what-next sheet");
                var sheet = (ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ScenePostCreatePickerViewModel)Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last().BindingContext;
                // Picking "create rule" leads to the rule wizard instead of closing the scene
                // wizard.
                OnMain(() => sheet.CreateRuleCommand.Execute(null));
                app.WaitFor<ZenriDex.Views.Rule.AdvanceRuleWizardPage>();
                // Leaving the rule wizard should land back on the copy's wizard, checked on the
                // next line.
                OnMain(() => Nav.PopAsync());
                Until(() => app.Shown.BindingContext == copy, "back on the copy's wizard");
                OnMain(() =>
                {
                    copy.AdvancedRuleUIModel.RuleName = "Party copy";
                    copy.SaveScenesCommand.Execute(null);
                });
                // After the rename, no "Copy of Good night" may remain: the second save updated
                // the scene the first one created instead of adding one.
                Until(() => app.Store(s => s.Gateway(Seed.Home).Scenes.Any(x => (string)x["name"] == "Party copy")), "the copy renamed");
                Assert.Equal(0, app.Store(s => s.Gateway(Seed.Home).Scenes.Count(x => (string)x["name"] == "Copy of Good night")));
            }
            finally { DropScenes("Copy of Good night"); DropScenes("Party copy"); }
        }

        // The home's own scene ("Good night", as the stand-in holds it) duplicated from its wizard: saving the copy creates
        // "Copy of Good night" with the same actions.
        [Fact]
        public async Task DuplicateSceneSavesACopy()
        {
            OnMain(async () => { await DependencyService.Get<ZenriDex.Data.Rules.IRuleService>().GetScenesReadOnly(); });
            var scene = await OpenSceneAsync("scene1");
            OnMain(() => scene.DuplicateCommand.Execute(null));
            Until(() => app.Shown is ScenesWizardPage copy && copy.BindingContext != scene, "the copy in the wizard");
            var copy = (ScenesWizardPageViewModel)app.Shown.BindingContext;
            try
            {
                OnMain(() => copy.SaveScenesCommand.Execute(null));
                Until(() => app.Store(s => s.Gateway(Seed.Home).Scenes.Any(x => (string)x["name"] == "Copy of Good night")), "the copy in the home");
                // Each action is reduced to "advancedParamId/deviceId", or to the mode param when
                // there is no deviceId; ModeHome, for example, would give "set_mode/home".
                Assert.Equal(new[] { "switch_off/000d6f0000000001", "switch_off/000d6f0000000005", "set_mode/night" }, app.Store(s => s.Gateway(Seed.Home).Scenes
                    .Single(x => (string)x["name"] == "Copy of Good night")["actions"].AsArray().Select(a => $"{a["advancedParamId"]}/{a["deviceId"] ?? a["params"][0]["mode"]}").ToArray()));
                DismissWhatNext();
                // Two pages on the stack means the root plus the original scene's wizard, so only
                // the copy's wizard has closed.
                Until(() => Nav.NavigationStack.Count == 2 && app.Shown.BindingContext == scene, "the copy's wizard closed");
            }
            finally { app.Store(s => s.Gateway(Seed.Home).Scenes.RemoveAll(x => (string)x["name"] == "Copy of Good night")); }
        }

        // A favourite scene (its wizard's star) renamed and saved: its wizard's remove-star takes it off the favourites.
        [Fact]
        public async Task RenamedFavouriteSceneIsRemovedFromFavourites()
        {
            var config = DependencyService.Get<ZenriDex.Data.Configuration.IConfigurationService>();
            var id = await NewSceneAsync("Scene F5", PlugOn);
            // Reads the stored favourites for the home on each call; a null list counts as not
            // favourite.
            bool Favourite() => config.GetFavouriteScenes(Seed.Home, null)?.Any(f => f.Id == id) == true;
            try
            {
                var scene = await OpenSceneAsync(id);
                // The star stores the scene as a favourite, polled for on the next line.
                OnMain(() => scene.AddToFavouriteCommand.Execute(null));
                Until(Favourite, "the favourite saved");
                OnMain(() =>
                {
                    scene.AdvancedRuleUIModel.RuleName = "Scene F5 renamed";
                    scene.SaveScenesCommand.Execute(null);
                });
                Until(() => !(app.Shown is ScenesWizardPage), "the wizard closed");
                // Reloads the scenes after the rename, then reopens the same id, so the star is
                // read from fresh data.
                OnMain(async () => { await DependencyService.Get<ZenriDex.Data.Rules.IRuleService>().GetScenesReadOnly(); });
                scene = await OpenSceneAsync(id);
                Until(() => scene.IsFavorite, "the star shown");
                OnMain(() => scene.RemoveFromFavouriteCommand.Execute(null));
                // Both the wizard's flag and the stored favourites must be off, checked in one
                // main-thread call.
                Assert.False(OnMain(() => scene.IsFavorite || Favourite()));
            }
            finally
            {
                // Empties the home's favourites outright instead of removing one entry.
                config.SaveFavouriteScenes(new System.Collections.Generic.List<ZenriDex.Models.Scenes.FavoriteScene>(), Seed.Home);
                DropScenes("Scene F5");
                DropScenes("Scene F5 renamed");
            }
        }

        // The wizard's run button runs the saved scene: the plug goes on (and is switched off again).
        [Fact]
        public async Task RunSceneRunsItsActions()
        {
            // The scene is written to the home and opened in one step.
            var scene = await OpenSceneAsync(await NewSceneAsync("Scene F2", PlugOn));
            try
            {
                OnMain(() => scene.RunSceneCommand.Execute(null));
                Until(() => app.Store(s => (bool)Store.Incap(s.Gateway(Seed.Home).Device(Plug), "01", "0006")["0000"]), "the plug on");
            }
            finally
            {
                PutBack(Plug, "0006", false);
                DropScenes("Scene F2");
            }
        }

        // The editor's delete item asks first: Cancel keeps the scene, confirming deletes it and closes the editor.
        [Fact]
        public async Task RemoveSceneDeletesIt()
        {
            var id = await NewSceneAsync("Scene F3", PlugOn);
            await OpenSceneAsync(id);
            // The delete item is found by its localized text, since a toolbar item has no other
            // key here.
            var text = ZenriDex.Helper.Helper.GetLocalizedString("delete");
            ToolbarItem Delete() => app.Shown.ToolbarItems.SingleOrDefault(i => i.Text == text);
            bool Kept() => app.Store(s => s.Gateway(Seed.Home).Scenes.Any(x => (string)x["id"] == id));
            Until(() => Delete() != null, "the delete item");
            var answers = Xamarin.Forms.Platform.Android.PopupAnswers.Queue;
            answers.Enqueue("cancel");
            OnMain(() => ((IMenuItemController)Delete()).Activate()); // a finger on the toolbar's item
            // The queue empties once the question has taken its answer, so Kept is only checked
            // after the dialog has run.
            Until(() => answers.IsEmpty, "the question answered");
            Assert.True(Kept() && OnMain(() => app.Shown is ScenesWizardPage));
            // This time the question is answered yes, so the scene should go and the wizard close.
            answers.Enqueue("true");
            OnMain(() => ((IMenuItemController)Delete()).Activate());
            Until(() => !Kept(), "the scene gone from the home");
            Until(() => !(app.Shown is ScenesWizardPage), "the wizard closed");
        }
    }
}
