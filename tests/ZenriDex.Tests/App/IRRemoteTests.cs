/*
 * Drives the app's IR hub screens end to end and checks their effects in the backend store.
 * HubTile walks from the dashboard through appliances to the hub's device page and returns its IR
 * control model. AddRemote continues through the remote list, category and instructions, then
 * writes the hub's brand match into the store to reach the remote setup page. Each test runs UI
 * actions on the main thread via OnMain, polls with Until for the app to catch up, and ends by
 * popping to the root page.
 */
using System.Linq;
using System.Text.Json.Nodes;
using Backend;
using Xamarin.Forms;
using Xunit;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices.Tuya.IR;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Tuya.IR;
using ZenriDex.Views.UserControls;
using ZenriDex.Views.UserControls.ClusterSupport.IRControl;

namespace ZenriDex.Tests.App
{
    /// <summary>
    /// xUnit runs classes in the same collection one at a time, so these tests share the signed-in
    /// app without running in parallel with the other settings tests.
    /// </summary>
    [Collection("App settings")]
    public class IRRemoteTests
    {
        /// <summary>
        /// These are the IDs of the seeded IR hub and the AC remote under it, used both for store
        /// lookups and for matching app rows.
        /// </summary>
        const string Hub = "000d6f0000000301", Ac = "000d6f0000000302";
        readonly SignedInApp app;

        public IRRemoteTests(SignedInApp app) { this.app = app.Home(); }

        /// <summary>
        /// The cast only holds while the main page is LandingPage, which is the signed-in shell; on
        /// any other main page it throws.
        /// </summary>
        INavigation Nav => ((LandingPage)app.App.MainPage).Detail.Navigation;

        /// <summary>
        /// Returns the hub's endpoint 01, cluster F200 attribute map from the store. The tests read
        /// its "0000" (the remotes listed) and "0008" (the key last sent).
        /// </summary>
        static JsonObject HubCap(Store s) => Store.Incap(s.Gateway(Seed.Home).Device(Hub), "01", "F200");

        /// <summary>
        /// Walks the logical tree depth-first and yields every descendant View, but not the element
        /// itself.
        /// </summary>
        static System.Collections.Generic.IEnumerable<View> Views(Element e) =>
            e.LogicalChildren.SelectMany(c => (c is View v ? new[] { v } : new View[0]).Concat(Views(c)));

        /// <summary>The IR hub's tile on its device page (dashboard > appliances > the hub).</summary>
        IRControlModel HubTile()
        {
            // Popping to the root first makes the dashboard the shown page, whatever the previous
            // test left open.
            SignedInApp.OnMain(() => Nav.PopToRootAsync());
            var dashboard = app.WaitFor<QuickViewPage>();
            var name = ZenriDex.Helper.Helper.GetLocalizedString("dc_appliances_text", "dc_appliances");
            View tile = null;
            // The match requires a gesture recognizer because the tap below executes the first
            // one.
            SignedInApp.Until(() => (tile = Views(dashboard).FirstOrDefault(v => (v.BindingContext as QuickViewGridControlModel)?.QuickViewLabelText == name
                && v.GestureRecognizers.Count > 0)) != null, "the tile " + name);
            SignedInApp.OnMain(() => ((TapGestureRecognizer)tile.GestureRecognizers[0]).Command.Execute(null));
            var list = (DevicesPageViewModel)app.WaitFor<DevicesPage>().BindingContext;
            // The list is grouped and fills in later, so the wait flattens the groups and checks
            // until the hub row appears.
            SignedInApp.Until(() => list.ListOfDevice?.SelectMany(g => g).Any(r => r.Id == Hub) == true, "the hub in the list");
            SignedInApp.OnMain(() => list.ItemTappedCommand.Execute(list.ListOfDevice.SelectMany(g => g).First(r => r.Id == Hub)));
            var page = app.WaitFor<DeviceDetailsPage>();
            // Takes the first IRControlModel among the page's control views.
            return page.FindByName<StackLayout>("controlsLayout").Children.Select(c => c.BindingContext).OfType<IRControlModel>().First();
        }

        /// <summary>
        /// Hub > its remotes > add remote > the category > the instructions: learn mode on, the user's key, and the hub
        /// reports the brand it matched; returns the remote control page that tries its remote indexes.
        /// </summary>
        IRRemoteControlBasePage AddRemote(string category, string brandMatches)
        {
            var tile = HubTile();
            SignedInApp.OnMain(() => tile.OnIRTappedCommand.Execute(null));
            var remotes = app.WaitFor<RemoteChildrenPage>();
            SignedInApp.OnMain(() => remotes.ToolbarItems[0].Command.Execute(null));
            var categories = app.WaitFor<SelectCategoryPage>().FindByName<ListView>("listView");
            // Setting SelectedItem is what opens the instructions page, so the category is matched
            // by its localized name.
            SignedInApp.OnMain(() => categories.SelectedItem = categories.ItemsSource.Cast<CategoryViewModel>().First(c => c.Name == ZenriDex.Helper.Helper.GetLocalizedString(category)));
            var instructions = (InstructionsPageViewModel)app.WaitFor<InstructionsPage>().BindingContext;
            var devices = DependencyService.Get<ZenriDex.Data.Device.IDeviceService>();
            // Waits until the app's own copy of the hub shows F200/0001 as "True" before
            // requesting a code.
            SignedInApp.Until(() => ZenriDex.Helper.Helper.TryGetIncap(devices.GetDevice(Hub), Hub, "01", "F200")?["0001"]?.ToString() == "True", "learn mode on in the app");
            SignedInApp.OnMain(() => instructions.RequestCodeCommand.Execute(null));
            // Stands in for the hub's report: it sets F200/0002 to the brand list and flushes it
            // to the app. The lambda returns 0 only because Store takes a function.
            app.Store(s => { var gw = s.Gateway(Seed.Home); s.SetAttribute(gw, gw.Device(Hub), "01", "F200", "0002", JsonNode.Parse(brandMatches)); s.Flush(); return 0; });
            return app.WaitFor<IRRemoteControlBasePage>();
        }

        // Hub > add remote > category > instructions > success: the stand-in has the new remote and the hub lists it.
        [Fact]
        public void AddedFanRemoteIsListedByTheHub()
        {
            var page = AddRemote("ir_category_fan", @"[{""brand_id"":""77"",""brand_name"":""Breezer"",""ris"":[""311"",""312""]}]");
            SignedInApp.OnMain(() => ((IRRemoteControlBasePageViewModel)page.BindingContext).ContinueSetupCommand.Execute(null));
            var success = app.WaitFor<SuccessPage>();
            // The new remote is taken to be the last device in the store's list.
            var id = app.Store(s => s.Gateway(Seed.Home).Devices.Select(d => Ctx.Str(d["id"])).Last());
            // The expected name is the brand followed by the first tried index: "Breezer" + " " +
            // "311".
            Assert.Equal("Breezer 311", app.Store(s => Ctx.Str(s.Gateway(Seed.Home).Device(id)["name"])));
            Assert.Equal(Hub, app.Store(s => (string)Store.Incap(s.Gateway(Seed.Home).Device(id), "01", "F205")["0000"]));
            Assert.Contains(id, app.Store(s => HubCap(s)["0000"].AsArray().Select(Ctx.Str).ToList()));

            SignedInApp.OnMain(() => ((SuccessPageViewModel)success.BindingContext).CloseFlowCommand.Execute(null));
            app.WaitFor<DevicesPage>();
            var tile = HubTile();
            // Two children means the seeded AC remote plus the one just added.
            SignedInApp.Until(() => tile.ChildrenCount == 2, "two remotes on the hub's tile");
            SignedInApp.OnMain(() => tile.OnIRTappedCommand.Execute(null));
            var list = app.WaitFor<RemoteChildrenPage>().FindByName<ListView>("listView");
            SignedInApp.Until(() => list.ItemsSource.Cast<RemoteChildViewModel>().Any(r => r.Id == id && r.Name == "Breezer 311"), "the new remote listed");
            SignedInApp.OnMain(() => Nav.PopToRootAsync());
        }

        // Hub > its remotes > the AC's remote: the page shows the AC's reported temperature, mode and fan; + sends one degree above.
        [Fact]
        public void AcRemoteShowsTheAcsStateAndRaisesItsTemperature()
        {
            // Seeds the AC's F204 attributes 00A0 and 00F0 in the store before the page opens. The
            // wait below expects them to show as heating and a medium fan.
            app.Store(s => { var gw = s.Gateway(Seed.Home); s.SetAttribute(gw, gw.Device(Ac), "01", "F204", "00A0", 1); s.SetAttribute(gw, gw.Device(Ac), "01", "F204", "00F0", 2); s.Flush(); return 0; });
            var tile = HubTile();
            SignedInApp.OnMain(() => tile.OnIRTappedCommand.Execute(null));
            var list = app.WaitFor<RemoteChildrenPage>().FindByName<ListView>("listView");
            RemoteChildViewModel remote = null;
            SignedInApp.Until(() => (remote = list.ItemsSource.Cast<RemoteChildViewModel>().FirstOrDefault(r => r.Id == Ac)) != null, "the AC's remote listed");
            SignedInApp.OnMain(() => remote.OpenRemoteControlCommand.Execute(null));
            var ac = (ACRemoteControlViewModel)app.WaitFor<IRRemoteControlBasePage>().FindByName<ContentView>("remoteView").Content.BindingContext;
            SignedInApp.Until(() => ac.SetTemperature == 23 && ac.ACHeatIsActive && ac.FanMediumIsActive, "23 °C, heating, medium fan");
            SignedInApp.OnMain(() => ac.SendDelayedTemperatureCommand.Execute("04"));
            // Worked example: the shown 23 °C plus one is 24, which is 0x18, so F204/01 should
            // read "18".
            SignedInApp.Until(() => app.Store(s => Ctx.Str(Store.Incap(s.Gateway(Seed.Home).Device(Ac), "01", "F204")["01"])) == "18", "24 °C (18 hex) sent");
            SignedInApp.OnMain(() => Nav.PopToRootAsync());
        }

        // AC remote being set up: its power key goes to the hub as F200/08 with the remote index tried, then the next one.
        [Fact]
        public void AcRemoteKeySendsTheTriedRemoteIndex()
        {
            // Two brands are reported; the first one's indexes 4021 and 4022 are tried in order.
            var page = AddRemote("ir_category_ac", @"[{""brand_id"":""12"",""brand_name"":""Polarix"",""ris"":[""4021"",""4022""]},{""brand_id"":""13"",""brand_name"":""Other"",""ris"":[""9""]}]");
            var ac = (ACRemoteControlViewModel)page.FindByName<ContentView>("remoteView").Content.BindingContext;
            SignedInApp.OnMain(() => ac.SendPowerCommand.Execute(null));
            // The first key press carries 4021, the first index of the first brand.
            SignedInApp.Until(() => app.Store(s => Ctx.Str(HubCap(s)["0008"])) == "2,4021,01", "power with remote index 4021");
            // Next advances to 4022, still within the first brand, before the second brand's 9.
            SignedInApp.OnMain(() => ((IRRemoteControlBasePageViewModel)page.BindingContext).OnNextRemoteClicked.Execute(null));
            SignedInApp.OnMain(() => ac.SendPowerCommand.Execute(null));
            SignedInApp.Until(() => app.Store(s => Ctx.Str(HubCap(s)["0008"])) == "2,4022,01", "power with remote index 4022");
            SignedInApp.OnMain(() => Nav.PopToRootAsync());
        }
    }
}
