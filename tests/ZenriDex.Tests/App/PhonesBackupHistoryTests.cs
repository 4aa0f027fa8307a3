using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Backend;
using Plugin.Geofence;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Phone;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices.Pairing.Wizard.CloudDevices;
using ZenriDex.ViewModels.GatewayBackup;
using ZenriDex.ViewModels.Geofencing;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Pairing.Wizard.CloudDevices;
using ZenriDex.Views.GatewayBackup;
using ZenriDex.Views.Geofencing;
using ZenriDex.Views.Smartphones;
using ZenriDex.Views.UserControls.ClusterSupport.GeoFenceControl;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;

namespace ZenriDex.Tests.App
{
    // Smartphones and geofencing (J), gateway backup (L), cloud integrations (O), history and alerts (P).
    // ManageLocationPage and SelectGatewayBackupPage are opened from their side menu rows. The phone service's tasks are
    // waited for, not awaited: after an await the test would go on on the app's connection thread and hold its replies.
    [Collection("App settings")]
    public class PhonesBackupHistoryTests
    {
        readonly SignedInApp app;

        public PhonesBackupHistoryTests(SignedInApp app) { this.app = app.Home(); }

        INavigation Nav => ((LandingPage)app.App.MainPage).Detail.Navigation;

        /// <summary>Builds the page on the main thread, pushes it and waits for it.</summary>
        T Open<T>(System.Func<T> page) where T : Page
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => Nav.PushAsync(page()));
            return app.WaitFor<T>();
        }

        /// <summary>Runs the side menu's row with that title and waits for its page.</summary>
        T Menu<T>(string titleKey) where T : Page
        {
            app.WaitFor<QuickViewPage>();
            var menu = (LandingPageViewModel)((LandingPage)app.App.MainPage).BindingContext;
            OnMain(() => menu.SettingsGroup.SelectMany(g => g).Single(i => i.Title == Helper.Helper.GetLocalizedString(titleKey)).ActionCommand.Execute(null));
            return app.WaitFor<T>();
        }

        string PhoneInStore(string id) => app.Store(s => s.Gateway(Seed.Home).Device(id) is { } d ? Ctx.Str(d["name"]) : null);

        // The location page, opened from its menu row.
        ManageLocationViewModel OpenManageLocation() => (ManageLocationViewModel)Menu<ManageLocationPage>("manage_location_page_title").BindingContext;

        // "this phone" on the location page opens the smartphone wizard, which registers the phone on the home;
        // back on the location page, it is shown as this phone.
        [Fact]
        public void ThisPhoneIsRegisteredAsPresenceDevice()
        {
            var id = Helper.Helper.GetDeviceIdForPhone();
            var manage = RegisterThisPhone("Test phone");
            Assert.Equal(id, manage.MyPhone.Id);
            DependencyService.Get<IPhoneService>().DeletePhone(id).Wait();
            OnMain(() => Nav.PopToRootAsync());
        }

        /// <summary>Location page > this phone > the wizard saves the phone (tracking off) and goes back, which lists it.</summary>
        ManageLocationViewModel RegisterThisPhone(string name)
        {
            var manage = OpenManageLocation();
            OnMain(() => manage.MyPhoneSelectedCommand.Execute(null));
            var wizard = (SmartphoneWizardPageViewModel)app.WaitFor<SmartphoneWizardPage>().BindingContext;
            OnMain(() =>
            {
                wizard.PhoneName = name;
                wizard.SaveCommand.Execute(null);
            });
            SignedInApp.Until(() => PhoneInStore(Helper.Helper.GetDeviceIdForPhone()) == name, "the phone on the home");
            app.WaitFor<ManageLocationPage>();
            SignedInApp.Until(() => manage.MyPhone?.Name == name, "this phone on the location page");
            return manage;
        }

        // This phone registered on the home with its tracking turned on in its location settings (which watches the
        // home's region): entering the region reports the phone at home to the backend, leaving it away.
        [Fact]
        public void EnteringAndLeavingTheHomeReportThePhonesPresence()
        {
            var id = Helper.Helper.GetDeviceIdForPhone();
            SetGeofencing(true);
            SignedInApp.Until(() => app.App.State.SelectedGateway.geofence_status == true, "geofencing on in the app");
            var manage = RegisterThisPhone("Presence phone");
            OnMain(() => manage.MyPhoneSelectedCommand.Execute(manage.MyPhone));
            SetTracking(true);
            SignedInApp.Until(() => CrossGeofence.Current.Regions.ContainsKey(Seed.Home), "the home's region watched");

            int Presence() => app.Store(s => (int)Store.Incap(s.Gateway(Seed.Home).Device(id), "01", "FFAD")["0002"]);
            CrossGeofence.ReportTransition(Seed.Home, GeofenceTransition.Entered);
            SignedInApp.Until(() => Presence() == 1, "the phone at home");
            CrossGeofence.ReportTransition(Seed.Home, GeofenceTransition.Exited);
            SignedInApp.Until(() => Presence() == 2, "the phone away");

            DependencyService.Get<IPhoneService>().DeletePhone(id).Wait();
            OnMain(() => ((PhoneService)DependencyService.Get<IPhoneService>()).StopGeofenceMonitoring(Seed.Home));
            SetGeofencing(false);
            OnMain(() => Nav.PopToRootAsync());
        }

        // Another paired phone is listed on the location page and deleted there.
        [Fact]
        public void OtherPhoneIsListedAndDeleted()
        {
            DependencyService.Get<IPhoneService>().CreatePhone("OTHERPHONE1", "Other phone", true, 0).Wait();
            SignedInApp.Until(() => DependencyService.Get<IPhoneService>().GetAllPhones().Any(p => p.Id == "OTHERPHONE1"), "the other phone in the app");
            var manage = OpenManageLocation();
            SignedInApp.Until(() => manage.OtherPhones?.Any(p => p.Id == "OTHERPHONE1") == true, "the other phone listed");
            OnMain(() => manage.DeletePhone.Execute(manage.OtherPhones.First(p => p.Id == "OTHERPHONE1")));
            SignedInApp.Until(() => PhoneInStore("OTHERPHONE1") == null, "the phone deleted");
            SignedInApp.Until(() => manage.IsOtherPhonesNotAdded, "the list emptied");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The location page's home location entry saves a tapped position with geofencing on and its radius.
        [Fact]
        public void HomeLocationAndGeofenceRadiusAreSaved()
        {
            var manage = OpenManageLocation();
            OnMain(() => manage.GeoLocationSelectedCommand.Execute(null));
            var geo = (GeoLocationViewModel)app.WaitFor<GeoLocationPage>().BindingContext;
            SignedInApp.Until(() => geo.IsFinished && geo.LocationExists, "the saved location");
            OnMain(() =>
            {
                geo.Position = new Position(48.1, 11.5); // a tap on the map
                geo.GeoFencingEnabled = true;
                geo.SliderSelectedValue = 300;
                geo.SaveLocationCommand.Execute(null);
            });
            string Saved() => app.Store(s => { var i = s.Gateway(Seed.Home).Info; return $"{i["latitude"]} {i["longitude"]} {i["geofence_status"]} {i["geofence_radius"]}"; });
            SignedInApp.Until(() => Saved() == "48.1 11.5 true 300", "location, geofence and radius saved");
            OnMain(() =>
            {
                geo.Position = new Position(52.52, 13.4);
                geo.GeoFencingEnabled = false;
                geo.SaveLocationCommand.Execute(null);
            });
            SignedInApp.Until(() => Saved() == "52.52 13.4 false 300", "the seeded location back");
            app.Store(s => s.Gateway(Seed.Home).Info["geofence_radius"] = 200);
            OnMain(() => Nav.PopToRootAsync());
        }

        static T Find<T>(Element element) where T : Element => element as T
            ?? ((IElementController)element).LogicalChildren.Select(Find<T>).FirstOrDefault(found => found != null);

        // The phone's device page > its geofence card > the location settings sheet: tracking on or off, done.
        void SetTracking(bool on)
        {
            var page = app.WaitFor<DeviceDetailsPage>();
            GeoFenceControlModel card = null;
            SignedInApp.Until(() => (card = Find<GeoFenceControl>(page)?.BindingContext as GeoFenceControlModel) != null, "the phone's geofence card");
            OnMain(() => card.TappedCommand.Execute(null));
            var sheet = (LocationSettingsPresenterViewModel)app.WaitFor<BottomSheetControl>().BindingContext;
            OnMain(() =>
            {
                sheet.IsTrackLocationOn = on;
                sheet.DoneCommand.Execute(null);
            });
        }

        // The home's geofencing switched on the backend; the home then selected again reads it, so a reload that an earlier
        // test's resume left under way can't bring the old value back after the broadcast.
        void SetGeofencing(bool on)
        {
            app.Store(s =>
            {
                s.Gateway(Seed.Home).Info["geofence_status"] = on;
                s.BroadcastGatewayInfo(s.Gateway(Seed.Home));
                s.Flush();
                return on;
            });
            OnMain(() => DependencyService.Get<IGatewayService>().SelectGatewayAsync(Seed.Home));
        }

        // A phone opened from the location page turns its presence tracking off in its location settings sheet.
        [Fact]
        public void PhoneTrackingIsTurnedOff()
        {
            SetGeofencing(true);
            SignedInApp.Until(() => app.App.State.SelectedGateway.geofence_status == true, "geofencing on in the app");
            DependencyService.Get<IPhoneService>().CreatePhone("TRACKPHONE1", "Tracked phone", true, 0).Wait();
            var manage = OpenManageLocation();
            SignedInApp.Until(() => manage.OtherPhones?.Any(p => p.Id == "TRACKPHONE1") == true, "the phone listed");
            OnMain(() => manage.OtherPhoneSelectedCommand.Execute(manage.OtherPhones.First(p => p.Id == "TRACKPHONE1")));
            SetTracking(false);
            SignedInApp.Until(() => app.Store(s => (bool)Store.Incap(s.Gateway(Seed.Home).Device("TRACKPHONE1"), "01", "FFAD")["0000"]) == false, "tracking off");
            DependencyService.Get<IPhoneService>().DeletePhone("TRACKPHONE1").Wait();
            SetGeofencing(false);
            OnMain(() => Nav.PopToRootAsync());
        }

        // L1-L3: the backup choice opens the backup page, which backs the home up with a passphrase;
        // the restore page lists that backup and restores it with the passphrase.
        [Fact]
        public async Task GatewayIsBackedUpAndRestored()
        {
            var choice = (SelectGatewayBackupViewModel)Menu<SelectGatewayBackupPage>("gateway_backup").BindingContext;
            OnMain(() => choice.OpenBackupCommand.Execute(null));
            var backup = (GatewayBackupViewModel)app.WaitFor<GatewayBackupPage>().BindingContext;
            var count = app.Store(s => s.Gateway(Seed.Home).Backups.Count);
            OnMain(() =>
            {
                backup.Passphrase = "secret words";
                backup.BackupCommand.Execute(null);
            });
            SignedInApp.Until(() => app.Store(s => s.Gateway(Seed.Home).Backups.Count) == count + 1, "a backup stored");
            OnMain(() => Nav.PopAsync());

            OnMain(() => choice.OpenRestoreCommand.Execute(null));
            var restore = (GatewayRestoreViewModel)app.WaitFor<GatewayRestorePage>().BindingContext;
            SignedInApp.Until(() => restore.Backups.Count == count + 1, "the backups listed");
            PopupAnswers.Queue.Enqueue("secret words");
            OnMain(() => restore.ChosenBackupComand.Execute(restore.Backups.Last()));
            SignedInApp.Until(() => restore.CurrentState == Xamarin.CommunityToolkit.UI.Views.LayoutState.Success, "restore done");
            OnMain(() => Nav.PopToRootAsync());
        }
    
        JsonObject AddDoc(string tag, string text) => app.Store(s => s.AddDoc(s.Gateway(Seed.Home), new JsonObject
        {
            ["tags"] = new JsonArray(tag), ["deviceId"] = "000d6f0000000001", ["deviceName"] = "P", ["endpoint"] = "01", ["cluster_id"] = "0006",
            ["defaultText"] = text, ["alertMsg"] = text, ["retired"] = false, ["sourceReports"] = new JsonArray()
        }));

        // The history tab lists the home's events; its filter shows the alerts alone.
        [Fact]
        public void HistoryTabListsEventsAndFiltersAlerts()
        {
            app.WaitFor<QuickViewPage>();
            AddDoc("event", "P1 event");
            AddDoc("alert", "P1 alert");
            var details = (DetailsPage)((NavigationPage)((LandingPage)app.App.MainPage).Detail).RootPage;
            var history = details.Children.OfType<HistoryPage>().Single();
            var model = (HistoryPageViewModel)history.BindingContext;
            OnMain(() => ((IPageController)history).SendAppearing()); // the tab is chosen
            SignedInApp.Until(() => model.HistoryPageFilterList?.Any(h => h.deviceText == "P1 event") == true, "the event listed");
            OnMain(() => model.SelectedIndex = 3);
            SignedInApp.Until(() => model.HistoryPageFilterList?.Any(h => h.deviceText == "P1 alert") == true
                && model.HistoryPageFilterList.All(h => h.deviceText != "P1 event"), "the alerts alone");
            OnMain(() =>
            {
                model.SelectedIndex = 0;
                ((IPageController)history).SendDisappearing();
            });
        }

        // While the history tab is shown, a new event of the home comes as a row showing its text and its time.
        [Fact]
        public void HistoryTabShowsANewEventWithItsTextAndTime()
        {
            app.WaitFor<QuickViewPage>();
            var details = (DetailsPage)((NavigationPage)((LandingPage)app.App.MainPage).Detail).RootPage;
            var history = details.Children.OfType<HistoryPage>().Single();
            OnMain(() => details.CurrentPage = history);
            SignedInApp.Until(() => !((HistoryPageViewModel)history.BindingContext).IsActivityIndicatorRunning, "the tab loaded");
            var doc = AddDoc("event", "P2 event");
            app.Store(s => { s.Flush(); return doc; }); // the stand-in pushes it
            IEnumerable<Label> Labels(Element e) => ((IElementController)e).LogicalChildren.SelectMany(Labels).Prepend(e as Label).OfType<Label>();
            Label[] row = null;
            SignedInApp.Until(() => (row = ((ITemplatedItemsView<Cell>)history.FindByName<ListView>("listView")).TemplatedItems
                .OfType<ViewCell>().Select(c => Labels(c.View).ToArray()).FirstOrDefault(l => l[0].Text == "P2 event")) != null, "the event's row");
            var time = System.DateTime.Parse(Ctx.Str(doc["_gagent_ts"]), System.Globalization.CultureInfo.InvariantCulture);
            Assert.EndsWith(time.ToString(", hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture), row.Last().Text);
            OnMain(() => details.CurrentPage = details.Children[0]);
        }

        // A push tapped while the app is in the background: it comes back to the front after the push is handed over.
        void OpenPushFromBackground(string gatewayId, string alertId)
        {
            var activity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            void Lifecycle(string step) => activity.GetType().GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(activity, null);
            OnMain(() => Lifecycle("OnPause"));
            SignedInApp.Until(() => !ZenriDex.App.WebsocketManager.IsRunning, "the app's connection closed");
            ((Plugin.FirebasePushNotification.FirebasePushNotificationService)Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current)
                .OpenNotification(new Dictionary<string, object> { ["gId"] = gatewayId, ["aId"] = alertId });
            OnMain(() => Lifecycle("OnResume"));
            SignedInApp.Until(() => ZenriDex.App.WebsocketManager.IsRunning, "the app connected again");
        }

        // The only page that reads the integrations is the pairing wizard's partner step: after the partner's sign-in
        // it looks the partner up among the account's active integrations and closes once it is linked.
        [Fact]
        public void LinkedPartnerIsFoundAmongActiveIntegrations()
        {
            var step = Open(() => new AddDeviceWizardCloudDevice(new AddDeviceWizardCloudDeviceViewModel("Voice assistant", null,
                app.Server.Url + "/oauth/partner/voice-assistant", new Dictionary<string, string>(), "voice-assistant")));
            OnMain(() => ((AddDeviceWizardCloudDeviceViewModel)step.BindingContext).AuthorizeAccountCommand.Execute(null));
            var linking = (CloudDevicePairingPageViewModel)app.WaitFor<CloudDevicePairingPage>().BindingContext;
            OnMain(() => linking.PageLoadedCommand.Execute("http://127.0.0.1/signed-in")); // the sign-in redirected back
            app.WaitFor<AddDeviceWizardCloudDevice>();
            OnMain(() => Nav.PopToRootAsync());
        }

        // With the connected-car integration on the account the home is a car gateway, and its alert push opens the car page.
        [Fact]
        public async Task CarAlertPushOpensTheCarPage()
        {
            app.WaitFor<QuickViewPage>();
            app.Store(s => { s.Integrations.Add(new JsonObject { ["id"] = "car-1", ["partnerId"] = "obrobex_car", ["username"] = "demo", ["valid"] = true }); return 0; });
            var gateways = DependencyService.Get<IGatewayService>();
            OnMain(() => gateways.SelectGatewayAsync(Seed.Home)); // the car integration is looked up when the home is selected
            Assert.True(gateways.IsObrobexCarGateway(Seed.Home));
            OpenPushFromBackground(Seed.Home, "car-alert-1");
            var car = (ObrobexCarPageViewModel)app.WaitFor<OzomeCarPage>().BindingContext;
            Assert.EndsWith($"?gatewayId={Seed.Home}&alertId=car-alert-1", car.ObrobexCarPageWebRequest.url);
            app.Store(s => s.Integrations.RemoveAll(i => Ctx.Str(i["id"]) == "car-1"));
            OnMain(() => Nav.PopToRootAsync());
            OnMain(() => gateways.SelectGatewayAsync(Seed.Home));
        }

        // A tapped alert push (gateway and alert id) opens the alert's details when the app comes back to the front.
        [Fact]
        public async Task AlertPushOpensTheAlertDetails()
        {
            app.WaitFor<QuickViewPage>();
            OpenPushFromBackground(Seed.Home, Ctx.Str(AddDoc("alert", "P3 alert")["id"]));
            var details = (AlertDetailsViewModel)app.WaitFor<AlertDetailsPage>().BindingContext;
            SignedInApp.Until(() => details.AlertDetailsPageModelProp?.alertName == "P3 alert", "the alert shown");
            OnMain(() => Nav.PopToRootAsync());
        }

        // The alert's details list the event that raised it with the event's whole text.
        [Fact]
        public void AlertDetailsShowTheWholeTextOfTheEvent()
        {
            app.WaitFor<QuickViewPage>();
            var source = AddDoc("event", "Door opened");
            var alert = app.Store(s => s.AddDoc(s.Gateway(Seed.Home), new JsonObject
            {
                ["tags"] = new JsonArray("alert"), ["deviceId"] = "000d6f0000000001", ["deviceName"] = "P", ["endpoint"] = "01", ["cluster_id"] = "0006",
                ["defaultText"] = "P3 door alert", ["alertMsg"] = "P3 door alert", ["retired"] = false, ["sourceReports"] = new JsonArray(Ctx.Str(source["id"]))
            }));
            OpenPushFromBackground(Seed.Home, Ctx.Str(alert["id"]));
            var details = (AlertDetailsViewModel)app.WaitFor<AlertDetailsPage>().BindingContext;
            SignedInApp.Until(() => details.AlertDetailsPageModelProp?.ListOfEvents?.Count == 1, "the event listed");
            Assert.Equal("Door opened", string.Concat(details.AlertDetailsPageModelProp.ListOfEvents[0].eventName.Spans.Select(s => s.Text)));
            OnMain(() => Nav.PopToRootAsync());
        }
    }
}
