/*
 * UI tests for the home (gateway) and user settings screens. Each test opens a page through the
 * side menu, the dashboard or a direct push, changes it through its view model, and then waits
 * until the backend store and the app's gateway list agree. Store changes are read through
 * JsonInfo snapshots of the gateway's Info object. State that a test changes is put back in a
 * finally block, the active home is reset to Seed.Home where a test switched it, and Home() pops
 * modal pages and then the detail stack. This matters because the tests share one app instance and
 * one store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Backend;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.Controls;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.ConnectedModules;
using ZenriDex.ViewModels.Gateways;
using ZenriDex.ViewModels.Homes;
using ZenriDex.Views;
using ZenriDex.Views.ConnectedModules;
using ZenriDex.Views.Gateways;
using ZenriDex.Views.Homes;

namespace ZenriDex.Tests.App
{
    /// <summary>
    /// Same collection as the device tests, so xUnit runs these tests one at a time against the
    /// shared app.
    /// </summary>
    [Collection("App settings")]
    public class HomesAndUsersTests
    {
        readonly SignedInApp app;

        public HomesAndUsersTests(SignedInApp app) { this.app = app.Home(); }

        /// <summary>
        /// Pages are pushed onto the landing page's detail navigation, so Push and Home() work on
        /// that stack.
        /// </summary>
        INavigation Nav => ((LandingPage)app.App.MainPage).Detail.Navigation;

        /// <summary>
        /// Every call takes a fresh snapshot, so a check inside Until sees the store's current
        /// value on each poll.
        /// </summary>
        JsonInfo Info(string id = Seed.Home) => new JsonInfo(app, id);

        /// <summary>Runs the side menu's row with that title and waits for its page.</summary>
        T Menu<T>(string titleKey) where T : Page
        {
            var menu = (LandingPageViewModel)((LandingPage)app.App.MainPage).BindingContext;
            // The row is matched by its localized title, and Single throws if no row or more than
            // one row has that title.
            OnMain(() => menu.SettingsGroup.SelectMany(g => g).Single(i => i.Title == Helper.Helper.GetLocalizedString(titleKey)).ActionCommand.Execute(null));
            return app.WaitFor<T>();
        }

        /// <summary>Builds the page on the main thread, pushes it and waits for it.</summary>
        T Push<T>(System.Func<T> page) where T : Page
        {
            // The page factory runs inside OnMain, so the page is built on the main thread as well
            // as pushed there.
            OnMain(() => Nav.PushAsync(page()));
            return app.WaitFor<T>();
        }

        /// <summary>
        /// Modal pages sit above the detail navigation, so they are popped one by one first, then
        /// the detail stack goes back to its root.
        /// </summary>
        async Task Home()
        {
            OnMain(async () =>
            {
                while (app.App.MainPage.Navigation.ModalStack.Count > 0) await app.App.MainPage.Navigation.PopModalAsync();
            });
            OnMain(() => Nav.PopToRootAsync());
        }

        /// <summary>
        /// The active home id as the app's own state holds it, read by casting State to its
        /// concrete type.
        /// </summary>
        string Selected => ((ZenriDex.State.DALROFENState)app.App.State).CurrentGatewayId;

        // The menu's home switcher makes another home the active one; picking the first home switches back.
        [Fact]
        public async Task SelectHubSwitchesTheActiveHome()
        {
            try
            {
                // Visiting Holiday and then Home also covers switching back to the first home, and
                // leaves Home active when the loop finishes.
                foreach (var target in new[] { Seed.Holiday, Seed.Home })
                {
                    var model = (SelectHubViewModel)Menu<SelectHubPage>("select_hub_page_title").BindingContext;
                    OnMain(() => model.SelectedGateway = model.Gateways.SelectMany(g => g).Single(g => g.gatewayId == target));
                    // A switch counts as done only when the state holds the new id and the
                    // dashboard is shown again.
                    SignedInApp.Until(() => Selected == target && app.Shown is QuickViewPage, "active home " + target);
                }
            }
            finally
            {
                await Home();
                // Reselects Home only if a failed step left another home active.
                if (Selected != Seed.Home) OnMain(() => DependencyServiceGateway().SelectGatewayAsync(Seed.Home, true));
            }
        }

        // The dashboard's add screen leads to the activation page, whose two codes activate the unclaimed gateway.
        [Fact]
        public async Task AddHubActivatesAGatewayByItsCodes()
        {
            try
            {
                var quick = (QuickViewPageViewModel)app.WaitFor<QuickViewPage>().BindingContext;
                OnMain(() => quick.Add.Execute(null));
                var add = (AddScreenViewModel)app.WaitFor<AddScreenPage>().BindingContext;
                // The add screen's items are grouped, and the basic hub entry is found by its
                // localized name.
                OnMain(() => add.AddScreenModelList.SelectMany(l => l).First(i => i.Name == Helper.Helper.GetLocalizedString("add_screen_basic_hub")).ActionCommand.Execute(null));
                var model = (AddHubActivateViewModel)app.WaitFor<AddHubActivatePage>().BindingContext;
                OnMain(() => model.EntryOneText = "ABC");
                OnMain(() => model.EntryTwoText = "DEF");
                OnMain(() => model.OnActivateClickCommand.Execute(null));
                // Three conditions together mean success: demo is owner of the spare gateway in
                // the store, the app lists it, and the dashboard is shown.
                SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Spare).Members.GetValueOrDefault("demo")) == "owner"
                    && DependencyServiceGateway().GetGateways().Any(g => g.gatewayId == Seed.Spare) && app.Shown is QuickViewPage, "the gateway activated");
            }
            finally
            {
                app.Store(s =>
                {
                    // Clearing the members makes the spare gateway unclaimed again. The
                    // gatewayDeactivated broadcast to demo then makes the app drop it from its
                    // list.
                    s.Gateway(Seed.Spare).Members.Clear();
                    s.Broadcast(Seed.Spare, "gatewayDeactivated", new System.Text.Json.Nodes.JsonObject { ["gatewayId"] = Seed.Spare, ["data"] = s.Gateway(Seed.Spare).Info.DeepClone(), ["status"] = "ok" }, "demo");
                    s.Flush();
                    return 0;
                });
                SignedInApp.Until(() => DependencyServiceGateway().GetGateways().All(g => g.gatewayId != Seed.Spare), "the gateway gone from the app");
                await Home();
            }
        }

        // A code the backend doesn't know shows the check's own error, and no gateway is claimed.
        [Fact]
        public async Task AddHubWithAWrongCodeShowsTheChecksError()
        {
            var alerts = new List<string>();
            var listener = new object();
            // DisplayAlert is observed through the alert message Xamarin.Forms sends on
            // MessagingCenter. The fresh object is the subscriber key used to unsubscribe later.
            OnMain(() => MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.AlertArguments>(listener, Page.AlertSignalName, (p, a) => alerts.Add(a.Message)));
            try
            {
                // The activation page is pushed directly with null, not reached through the add
                // screen.
                var model = (AddHubActivateViewModel)Push(() => new AddHubActivatePage(null)).BindingContext;
                OnMain(() => model.EntryOneText = "ZZZ");
                OnMain(() => model.EntryTwoText = "999");
                OnMain(() => model.OnActivateClickCommand.Execute(null));
                SignedInApp.Until(() => alerts.Contains(Helper.Helper.GetLocalizedString("add_hub_check_gateway_error")), "the check's error");
                // The alerts are copied on the main thread, where the subscription adds to the
                // list, so the copy is a consistent snapshot.
                Assert.DoesNotContain(Helper.Helper.GetLocalizedString("add_hub_activate_gateway_error"), OnMain(() => alerts.ToArray()));
                // The spare gateway has to be left with no members.
                Assert.Empty(app.Store(s => s.Gateway(Seed.Spare).Members));
            }
            finally
            {
                OnMain(() => MessagingCenter.Unsubscribe<Page, Xamarin.Forms.Internals.AlertArguments>(listener, Page.AlertSignalName));
                await Home();
            }
        }

        // The edit-hub page's name prompt renames the home in the backend and on the page.
        [Fact]
        public async Task EditHubRenamesTheHome()
        {
            var model = (EditHubPageViewModel)Menu<EditHubPage>("edit_hub_page_title").BindingContext;
            try
            {
                // Renaming and then renaming back to "Home" leaves the store as it was found, even
                // when both steps pass.
                foreach (var name in new[] { "Town house", "Home" })
                {
                    // The name prompt takes its answer from the queue, so the name has to be
                    // queued before the command opens the prompt.
                    PopupAnswers.Queue.Enqueue(name);
                    OnMain(() => model.ChangeNameCommand.Execute(null));
                    // The name has to reach both the backend and the page's model.
                    SignedInApp.Until(() => Info().S("name") == name && model.EdithubPageModelProp.name == name, "name " + name);
                }
            }
            finally { await Home(); }
        }

        // The edit-hub page's time zone list sets the home's time zone.
        [Fact]
        public async Task TimeZonePageSetsTheHomeTimeZone()
        {
            try
            {
                foreach (var zone in new[] { "Europe/London", "Europe/Berlin" })
                {
                    // Home() at the end of each pass pops the edit page, so it is opened again
                    // through the menu on each pass.
                    var hub = (EditHubPageViewModel)Menu<EditHubPage>("edit_hub_page_title").BindingContext;
                    OnMain(() => hub.ChangeTimeZone.Execute(null));
                    var model = (ChangeTimeZoneViewModel)app.WaitFor<ChangeTimeZonePage>().BindingContext;
                    // Choosing a list item is enough; the wait below expects the page to save and
                    // go back to EditHubPage on its own.
                    OnMain(() => model.SelectedItem = model.ListOfTimeZone.First(z => z.value == zone));
                    SignedInApp.Until(() => Info().S("timezone") == zone && app.Shown is EditHubPage, "time zone " + zone);
                    await Home();
                }
            }
            finally { await Home(); }
        }

        // The edit-hub page's unit list switches the home between °F and °C.
        [Fact]
        public async Task TempUnitPageSetsTheHomeUnit()
        {
            try
            {
                foreach (var unit in new[] { "f", "c" })
                {
                    var hub = (EditHubPageViewModel)Menu<EditHubPage>("edit_hub_page_title").BindingContext;
                    OnMain(() => hub.ChangeTempUnit.Execute(null));
                    var model = (ChangeTempUnitViewModel)app.WaitFor<ChangeTempUnitPage>().BindingContext;
                    // Single requires exactly one list entry per unit code.
                    OnMain(() => model.SelectedItem = model.ListOfTemp.Single(t => t.TempUnit == unit));
                    SignedInApp.Until(() => Info().S("tempUnit") == unit && app.Shown is EditHubPage, "unit " + unit);
                    await Home();
                }
            }
            finally { await Home(); }
        }

        // The hub location page, opened as the rule wizard's location command opens it (the wizard page itself can't be
        // built on the host: its toolbar item edits the toolbar list inline), shows the saved pin, saves a tapped one and removes it.
        [Fact]
        public async Task HubLocationPageSavesAndRemovesTheLocation()
        {
            // The page is launched as a modal, so Home() in the finally block pops it through the
            // modal stack.
            OnMain(() => Helper.Helper.LaunchModalPage(new EditHubLocationPage(true)));
            var model = (EditHubLocationPageViewModel)app.WaitFor<EditHubLocationPage>().BindingContext;
            try
            {
                // The page has to load the saved pin before it is changed; the latitude is
                // compared to 52.52, the value the finally block puts back.
                SignedInApp.Until(() => model.ShowRemoveButton && model.Position.Latitude == 52.52, "the saved location");
                OnMain(() => model.Position = new Xamarin.Forms.Maps.Position(48.14, 11.58));
                OnMain(() => model.SaveLocationCommand.Execute(null));
                SignedInApp.Until(() => Info().D("latitude") == 48.14 && Info().D("longitude") == 11.58, "the new location");
                OnMain(() => model.RemoveLocationCommand.Execute(null));
                // A removed location leaves no latitude in the store, which S reports as null.
                SignedInApp.Until(() => Info().S("latitude") == null && !model.ShowRemoveButton, "no location");
            }
            finally
            {
                // Puts back the seeded coordinates that the page changed and then removed.
                app.Store(s => s.Gateway(Seed.Home).Info["latitude"] = 52.52);
                app.Store(s => s.Gateway(Seed.Home).Info["longitude"] = 13.40);
                await Home();
            }
        }

        // The time offset page (nothing opens it; started as its own entry) loads and saves the sun offsets.
        [Fact]
        public async Task TimeOffsetPageSavesTheSunOffsets()
        {
            // Known non-zero offsets are stored first, so loading can be checked by the sliders'
            // values.
            app.Store(s => { s.Gateway(Seed.Home).Info["sun_rise_offset"] = 10; s.Gateway(Seed.Home).Info["sun_set_offset"] = -10; return 0; });
            var page = Push(() => new EditTimeOffset(Nav));
            // The list is built once from the page's descendants; the first slider is read as the
            // sunrise offset and the second as the sunset offset.
            var sliders = Descendants(page).OfType<CustomSlider>().ToList();
            try
            {
                // The sliders stay disabled until the offsets have loaded, so IsEnabled is part of
                // the wait.
                SignedInApp.Until(() => sliders[0].Value == 10 && sliders[1].Value == -10 && sliders.All(s => s.IsEnabled), "the loaded offsets");
                OnMain(() => sliders[0].Value = 15);
                OnMain(() => sliders[1].Value = -30);
                // Single requires the page to have exactly one Button, its save button.
                OnMain(() => Descendants(page).OfType<Button>().Single().Command.Execute(null));
                // S turns the stored numbers into "15" and "-30". Saving also has to bring back
                // the dashboard.
                SignedInApp.Until(() => Info().S("sun_rise_offset") == "15" && Info().S("sun_set_offset") == "-30" && app.Shown is QuickViewPage, "offsets saved");
            }
            finally
            {
                app.Store(s => s.Gateway(Seed.Home).Info["sun_rise_offset"] = 0);
                app.Store(s => s.Gateway(Seed.Home).Info["sun_set_offset"] = 0);
                await Home();
            }
        }

        // The advanced settings page (nothing opens it) switches OTA auto-upgrade and leads to the Zigbee and Wi-Fi channels.
        [Fact]
        public async Task AdvancedSettingsSetOtaAndChannels()
        {
            var model = (AdvancedSettingsViewModel)Push(() => new AdvancedSettingsPage()).BindingContext;
            try
            {
                SignedInApp.Until(() => model.AdvancedOTAUpdatesVisible && model.AdvancedOTAUpdatesToggled, "OTA on");
                OnMain(() => model.AdvancedOTAUpdatesToggled = false);
                SignedInApp.Until(() => Info().S("otaAutoUpgrade") == "false", "OTA off");
                // Each tuple holds the menu key, the store field and the page type. The two
                // channel pages are handled by one loop.
                foreach (var (key, field, page) in new[] { ("advanced_settings_ZigBee", "zigbee_channel", typeof(ZigBeeSettingsPage)), ("advanced_settings_WiFi", "wifi_channel", typeof(WifiSettingsPage)) })
                {
                    OnMain(() => model.SelectedItemCommand.Execute(model.ListOfAdvancedSettings.Single(i => i.SettingsName == Helper.Helper.GetLocalizedString(key))));
                    SignedInApp.Until(() => app.Shown.GetType() == page, page.Name);
                    var channels = app.Shown.BindingContext;
                    // The two channel view models are different types, so their SelectedChannel
                    // and ChannelCommand properties are read by name through reflection.
                    SignedInApp.Until(() => (string)channels.GetType().GetProperty("SelectedChannel").GetValue(channels) == Info().S(field), "channel shown");
                    OnMain(() => ((System.Windows.Input.ICommand)channels.GetType().GetProperty("ChannelCommand").GetValue(channels)).Execute(null));
                    var picker = (PickerPresenterViewModel)app.WaitFor<BottomSheetControl>().BindingContext;
                    // Channel 11 is picked on the bottom sheet by its caption and applied with
                    // Done.
                    OnMain(() => picker.SelectedItemCommand.Execute(picker.PickerItems.OfType<ZenriDex.Controls.BottomSheetControl.BottomSheetModel<string>>().Single(c => c.Caption == "11")));
                    OnMain(() => picker.DoneCommand.Execute(null));
                    SignedInApp.Until(() => Info().S(field) == "11", field);
                    // Goes back to the advanced settings page for the next channel.
                    OnMain(() => Nav.PopAsync());
                }
            }
            finally
            {
                // Puts back the OTA flag and both channels in one store call.
                app.Store(s => { var i = s.Gateway(Seed.Home).Info; i["otaAutoUpgrade"] = "true"; i["zigbee_channel"] = "15"; i["wifi_channel"] = "6"; return 0; });
                await Home();
            }
        }

        // The OTA switch flips back, with its subtitle, when the hub does not take the change.
        [Fact]
        public async Task AdvancedSettingsOtaSwitchFlipsBackWhenTheHubRefuses()
        {
            var model = (AdvancedSettingsViewModel)Push(() => new AdvancedSettingsPage()).BindingContext;
            // Saves the gateway's status so the finally block can restore it exactly.
            var status = Info().S("status");
            try
            {
                SignedInApp.Until(() => model.AdvancedOTAUpdatesVisible && model.AdvancedOTAUpdatesToggled, "OTA on");
                // Marking the gateway unreachable is how this test makes the hub refuse the
                // change.
                app.Store(s => s.Gateway(Seed.Home).Info["status"] = "unreachable");
                OnMain(() => model.AdvancedOTAUpdatesToggled = false);
                // The switch has to flip back on with its enabled subtitle, and the store has to
                // keep "true".
                SignedInApp.Until(() => model.AdvancedOTAUpdatesToggled
                    && model.AdvancedOTAUpdatesSubtitle == Helper.Helper.GetLocalizedString("advanced_setting_OTA_subtitle_when_automatic_updates_enabled"), "OTA shown on again");
                Assert.Equal("true", Info().S("otaAutoUpgrade"));
            }
            finally
            {
                app.Store(s => s.Gateway(Seed.Home).Info["status"] = status);
                await Home();
            }
        }

        // The edit-hub page's modules row lists the hue bridges; tapping one and confirming removes it.
        [Fact]
        public async Task ConnectedModulesListsAndRemovesABridge()
        {
            // Adds a second bridge to the store; together with the one already there, the page has
            // to list two.
            app.Store(s => { s.Gateway(Seed.Home).Bridges.Add(new System.Text.Json.Nodes.JsonObject { ["id"] = "hue-test", ["model"] = "BSB002", ["name"] = "Test bridge", ["paired"] = true }); return 0; });
            var hub = (EditHubPageViewModel)Menu<EditHubPage>("edit_hub_page_title").BindingContext;
            OnMain(() => hub.ModulesSelectedCommand.Execute(null));
            var model = (ConnectedModulesPageViewModel)app.WaitFor<ConnectedModulesPage>().BindingContext;
            try
            {
                SignedInApp.Until(() => model.Modules?.Count == 2, "two bridges");
                // The queued "true" answers the removal confirmation that selecting a module
                // opens.
                PopupAnswers.Queue.Enqueue("true");
                OnMain(() => model.SelectedModule = model.Modules.Single(m => m.id == "hue-test"));
                // The removal has to show on the page and in the store, leaving one bridge.
                SignedInApp.Until(() => model.Modules?.Count == 1 && app.Store(s => s.Gateway(Seed.Home).Bridges.Count) == 1, "the bridge removed");
            }
            finally { await Home(); }
        }

        // A virtual home is created on the create-homes page (opened only by the setup flow's first question, which
        // nothing opens), becomes the active home and is removed on the remove-home page (nothing opens it).
        [Fact]
        public async Task VirtualHomeIsCreatedAndRemoved()
        {
            try
            {
                var create = (CreateHomesViewModel)Push(() => new CreateHomesPage()).BindingContext;
                OnMain(() => create.HomeName = "Cabin");
                OnMain(() => create.SaveCommand.Execute(null));
                // Saving leads to the setup flow page. The new home's id comes from the store by
                // its name, and Single requires exactly one home called Cabin.
                app.WaitFor<HomeSetupFlowPage>();
                var id = app.Store(s => s.Gateways.Values.Single(g => (string)g.Info["name"] == "Cabin").Id);
                SignedInApp.Until(() => DependencyServiceGateway().GetGateways().Any(g => g.gatewayId == id), "the new home in the app");
                await Home();

                // The new home is made active before the remove page is pushed.
                OnMain(() => DependencyServiceGateway().SelectGatewayAsync(id, true));
                var hub = (RemoveHomeViewModel)Push(() => new RemoveHomePage()).BindingContext;
                OnMain(() => hub.RemoveHomeCommand.Execute(null));
                // The removal counts once the store has no such gateway and the app no longer
                // lists it.
                SignedInApp.Until(() => app.Store(s => s.Gateway(id)) == null && DependencyServiceGateway().GetGateways().All(g => g.gatewayId != id), "the home removed");
            }
            finally
            {
                await Home();
                if (Selected != Seed.Home) OnMain(() => DependencyServiceGateway().SelectGatewayAsync(Seed.Home, true));
            }
        }

        // Migrating: the confirm page (opened by the setup flow's first question; started there) moves the active
        // physical gateway's devices, rooms, rules and scenes into a new home.
        [Fact]
        public async Task PhysicalGatewayIsMigratedIntoANewHome()
        {
            // The migrated home is the one key in the store that isn't one of the three seeded
            // gateways; it is null before the migration.
            string Migrated(Store s) => s.Gateways.Keys.SingleOrDefault(k => k != Seed.Home && k != Seed.Holiday && k != Seed.Spare);
            try
            {
                var hub = (PhysicalToVirtualGatewayConfirmViewModel)Push(() => new PhysicalToVirtualGatewayConfirmPage()).BindingContext;
                OnMain(() => hub.RemovePhysicalGatewayCommand.Execute(null));
                // The new home has to hold as many devices as Home, be in the app's list and have
                // the dashboard shown.
                SignedInApp.Until(() => app.Store(s => Migrated(s) != null && s.Gateway(Migrated(s)).Devices.Count == s.Gateway(Seed.Home).Devices.Count)
                    && DependencyServiceGateway().GetGateways().Any(g => g.gatewayId == app.Store(Migrated)) && app.Shown is QuickViewPage, "the new home with the devices");
            }
            finally
            {
                app.Store(s =>
                {
                    var id = Migrated(s);
                    // Nothing to clean up if the migration never created a home.
                    if (id == null) return 0;
                    // The app is told the home is gone before the store removes it, so the app
                    // drops it from its list.
                    s.Broadcast(id, "gatewayDeactivated", new System.Text.Json.Nodes.JsonObject { ["gatewayId"] = id, ["data"] = s.Gateway(id).Info.DeepClone(), ["status"] = "ok" }, "demo");
                    s.Flush();
                    s.Gateways.Remove(id);
                    return 0;
                });
                await Home();
            }
        }

        /// <summary>
        /// The app's gateway service, looked up again on each call.
        /// </summary>
        static ZenriDex.Data.Gateway.IGatewayService DependencyServiceGateway() => DependencyService.Get<ZenriDex.Data.Gateway.IGatewayService>();

        // The menu's user list shows owner, user and pending invitation; tapping a user and confirming removes the user.
        [Fact]
        public async Task ManageUsersListsAndRemovesAUser()
        {
            // A pending invitation is added so that the list shows all three groups.
            app.Store(s => { s.Gateway(Seed.Home).Invites.Add(new System.Text.Json.Nodes.JsonObject { ["username"] = "guest@example.com", ["since"] = 1L, ["rsaKey"] = "k" }); return 0; });
            var model = (ManageUserViewModel)Menu<ManageUsersPage>("manage_users").BindingContext;
            try
            {
                SignedInApp.Until(() => model.GroupOfUser?.Count == 3, "owner, user and pending groups");
                // The flattened order has to be owner, then user, then the invitation.
                Assert.Equal(new[] { "demo", "anna", "guest@example.com" }, model.GroupOfUser.SelectMany(g => g).Select(u => u.username));
                PopupAnswers.Queue.Enqueue("true");
                // The second group holds the ordinary users. The queued "true" confirms the
                // removal prompt.
                OnMain(() => model.SelectedItem = model.GroupOfUser[1].Single(u => u.username == "anna"));
                SignedInApp.Until(() => !app.Store(s => s.Gateway(Seed.Home).Members.ContainsKey("anna")) && model.GroupOfUser.SelectMany(g => g).All(u => u.username != "anna"), "anna removed");
            }
            finally
            {
                // Gives anna back the user role and removes the invitation; RemoveAll's count is
                // the callback's result.
                app.Store(s => { var gw = s.Gateway(Seed.Home); gw.Members["anna"] = "user"; return gw.Invites.RemoveAll(i => (string)i["username"] == "guest@example.com"); });
                await Home();
            }
        }

        // The add-user page invites an e-mail address; the invitation appears in the backend.
        [Fact]
        public async Task AddNewUserInvitesByEmail()
        {
            var model = (ZenriDex.ViewModels.User.AddNewUserViewModel)Push(() => new ZenriDex.Views.User.AddNewUser()).BindingContext;
            try
            {
                OnMain(() => model.Username = "friend@example.com");
                OnMain(() => model.InviteUser.Execute(null));
                // Sending the invitation has to record it in the store and return to the
                // dashboard.
                SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Invites.Any(i => (string)i["username"] == "friend@example.com")) && app.Shown is QuickViewPage, "the invitation");
            }
            finally
            {
                // Removes the invitation so later tests find the list as seeded.
                app.Store(s => s.Gateway(Seed.Home).Invites.RemoveAll(i => (string)i["username"] == "friend@example.com"));
                await Home();
            }
        }

        /// <summary>
        /// Unlike Views in the device tests, this returns every element, including those that
        /// aren't Views, in depth-first order.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Element> Descendants(Element element) =>
            element.LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>
        /// A snapshot of one gateway's Info taken when the object is built; later store changes
        /// don't show in it.
        /// </summary>
        sealed class JsonInfo
        {
            readonly System.Text.Json.Nodes.JsonNode node;
            public JsonInfo(SignedInApp app, string id) { node = app.Store(s => s.Gateway(id).Info.DeepClone()); }
            /// <summary>
            /// Null for a missing key; any other node is turned into text, so a number 15 reads
            /// "15".
            /// </summary>
            public string S(string key) => node[key]?.ToString();
            /// <summary>
            /// Null for a missing key; a value that isn't a JSON number makes the explicit cast
            /// throw.
            /// </summary>
            public double? D(string key) => node[key] == null ? (double?)null : (double)node[key];
        }
    }
}
