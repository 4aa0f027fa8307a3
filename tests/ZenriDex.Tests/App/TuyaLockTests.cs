using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Windows.Input;
using Backend;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices.Tuya;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Tuya;
using ZenriDex.Views.UserControls;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaSmartDoorLockControl;

namespace ZenriDex.Tests.App
{
    /// <summary>
    /// Joining the collection gives these tests the one shared app, and xUnit runs tests of one
    /// collection one after another, so no two tests drive its pages at once.
    /// </summary>
    [Collection("App settings")]
    public class TuyaLockTests
    {
        /// <summary>
        /// The lock's device id, matched against the rows of the device list and looked up in the
        /// seeded home gateway of the store.
        /// </summary>
        const string SmartLock = "000d6f0000000201";
        readonly SignedInApp app;

        /// <summary>
        /// Home resets the shared app to the dashboard and returns the same instance, so every test
        /// starts from the same screen.
        /// </summary>
        public TuyaLockTests(SignedInApp app) { this.app = app.Home(); }

        /// <summary>
        /// The cast assumes the landing page is still the main page, which Home waits for before
        /// each test.
        /// </summary>
        INavigation Nav => ((LandingPage)app.App.MainPage).Detail.Navigation;

        /// <summary>
        /// Reads one attribute of endpoint "01" in that cluster. The ?[attr] gives null when Incap
        /// finds nothing for the cluster. Callers run it inside app.Store, so the store's lock is
        /// held.
        /// </summary>
        static string Attr(Store s, string cluster, string attr) =>
            Ctx.Str(Store.Incap(s.Gateway(Seed.Home).Device(SmartLock), "01", cluster)?[attr]);

        /// <summary>The lock's offline or guest passwords the stand-in holds under that name.</summary>
        List<JsonObject> Passwords(Func<Handlers.LockBook, List<JsonObject>> which, string name) =>
            app.Store(s => which(Handlers.LockOf(s.Gateway(Seed.Home).Device(SmartLock))).Where(p => Ctx.Str(p["name"]) == name).Select(p => (JsonObject)p.DeepClone()).ToList());

        /// <summary>
        /// AdjustToUniversal turns a time that carries an offset into UTC, so it compares with a
        /// local day converted by ToUniversalTime in the asserts.
        /// </summary>
        static DateTime Utc(JsonNode time) =>
            DateTime.Parse(Ctx.Str(time), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);

        /// <summary>Taps the access tile, then the lock's row, and returns the lock control of its page.</summary>
        TuyaSmartDoorLockControlModel OpenLock()
        {
            var dashboard = app.WaitFor<QuickViewPage>();
            var name = ZenriDex.Helper.Helper.GetLocalizedString("dc_access_text", "dc_access");
            View tile = null;
            // The assignment inside the condition keeps the tile found on the last check. The
            // dashboard's views are walked again on each check until the tile has its label and a
            // gesture recognizer to fire.
            SignedInApp.Until(() => (tile = Views(dashboard).FirstOrDefault(v => (v.BindingContext as QuickViewGridControlModel)?.QuickViewLabelText == name
                && v.GestureRecognizers.Count > 0)) != null, "the tile " + name);
            // Fires the tile's first recognizer's command on the main thread, the same path a
            // user's tap takes. The cast fails if that recognizer is not a tap.
            SignedInApp.OnMain(() => ((TapGestureRecognizer)tile.GestureRecognizers[0]).Command.Execute(null));
            var list = (DevicesPageViewModel)app.WaitFor<DevicesPage>().BindingContext;
            // The list can be null before it loads. A null Count then compares as false, so the
            // wait goes on.
            SignedInApp.Until(() => list.ListOfDevice?.Count > 0, "the device list");
            // Flattens the grouped rows and taps the lock's row. First throws if no row has the
            // lock's id.
            SignedInApp.OnMain(() => list.ItemTappedCommand.Execute(list.ListOfDevice.SelectMany(g => g).First(r => r.Id == SmartLock)));
            // The details page shows a stack of controls. This takes the first control whose
            // binding context is the lock model.
            return app.WaitFor<DeviceDetailsPage>().FindByName<StackLayout>("controlsLayout").Children
                .Select(c => c.BindingContext).OfType<TuyaSmartDoorLockControlModel>().First();
        }

        /// <summary>
        /// Walks the logical tree depth first, yielding each View before its descendants. An
        /// element that is not a View adds only its descendants.
        /// </summary>
        static IEnumerable<View> Views(Element e) =>
            e.LogicalChildren.SelectMany(c => (c is View v ? new[] { v } : new View[0]).Concat(Views(c)));

        /// <summary>
        /// The top popup is the last one on the stack. The wait lasts until its binding context has
        /// type T.
        /// </summary>
        static T Popup<T>(string what) where T : class
        {
            T model = null;
            SignedInApp.Until(() => (model = PopupNavigation.Instance.PopupStack.LastOrDefault()?.BindingContext as T) != null, what);
            return model;
        }

        /// <summary>Opens the page that generates an offline code and waits for its defaults.</summary>
        CreateOfflinePasswordPageViewModel OpenNewOfflineCode(ICommand codesCommand)
        {
            SignedInApp.OnMain(() => codesCommand.Execute(null));
            var codes = (OfflinePasswordsPageViewModel)app.WaitFor<OfflinePasswordsPage>().BindingContext;
            SignedInApp.OnMain(() => codes.AddPasswordCommand.Execute(null));
            var create = (CreateOfflinePasswordPageViewModel)app.WaitFor<CreateOfflinePasswordPage>().BindingContext;
            // Passcode stays null until the page has loaded its defaults, so the tests set their
            // fields only after it has a value.
            SignedInApp.Until(() => create.Passcode != null, "the page's defaults");
            return create;
        }

        /// <summary>Opens the lock's guest passwords and the page of a new one.</summary>
        (GuestsPasswordListPageViewModel, CreateGuestPasswordPageViewModel) OpenNewGuestPassword(TuyaSmartDoorLockControlModel control)
        {
            SignedInApp.OnMain(() => control.GuestsPasswordCommand.Execute(null));
            var guests = (GuestsPasswordListPageViewModel)app.WaitFor<GuestsPasswordListPage>().BindingContext;
            // The list is taken as loaded once its add-new entry appears among the guest entries.
            SignedInApp.Until(() => guests.GuestsPasswordList.OfType<AddNewGuestsPasswordPageModel>().Any(), "the guest password list");
            // Selecting the add-new entry opens the create page. Single throws if the list holds
            // more than one such entry.
            SignedInApp.OnMain(() => guests.OnItemSelectedCommand.Execute(guests.GuestsPasswordList.OfType<AddNewGuestsPasswordPageModel>().Single()));
            // The list model is returned as well, so a test can check later that the new guest
            // appears in it.
            return (guests, (CreateGuestPasswordPageViewModel)app.WaitFor<CreateGuestPasswordPage>().BindingContext);
        }

        /// <summary>
        /// Taps the page's date label of that name, then the days in the calendar it opens, then Done, and waits until the
        /// label shows the day it should (the app takes the calendar's answer a few turns after the sheet closed).
        /// </summary>
        void PickDay(string dateLabel, DateTime shown, params DateTime[] days)
        {
            // Looks up the date label by its x:Name on the create page.
            var label = app.WaitFor<CreateGuestPasswordPage>().FindByName<Label>(dateLabel);
            SignedInApp.OnMain(() => ((TapGestureRecognizer)label.GestureRecognizers[0]).Command.Execute(null));
            var sheet = Popup<CalendarPresenterViewModel>("the calendar");
            var calendar = Views(PopupNavigation.Instance.PopupStack.Last()).OfType<ZenriDex.Controls.CalendarView>().Single();
            // The renderer's Control is the Android calendar widget the popup shows. Days are
            // tapped on it, not set on the Forms view.
            var native = ((ViewRenderer<ZenriDex.Controls.CalendarView, global::Android.Widget.CalendarView>)Platform.GetRenderer(calendar)).Control;
            SignedInApp.OnMain(() =>
            {
                // Days are tapped in order. A later day that can't be picked leaves the earlier
                // one in place.
                foreach (var day in days)
                    native.TapDay(day);
                // Done runs in the same main-thread turn as the taps.
                sheet.DoneCommand.Execute(null);
            });
            // The label's text uses the yyyy-MM-dd format. For example, a start day of 5 March
            // shows as that year's "-03-05".
            SignedInApp.Until(() => PopupNavigation.Instance.PopupStack.Count == 0 && label.Text == shown.ToString("yyyy-MM-dd"),
                "the calendar closed and " + dateLabel + " showing " + shown.ToString("yyyy-MM-dd"));
        }

        // The lock asks for a remote unlock (after the app reloaded its devices); its page opens the popup, which counts
        // down the request's time left, the unlock reaches the lock and the page follows its report.
        [Fact]
        public void RemoteUnlockOpensTheLock()
        {
            var control = OpenLock();
            // Reloads the devices and awaits the reload on the main thread before the store raises
            // the request.
            SignedInApp.OnMain(async () => { await DependencyService.Get<ZenriDex.Data.Device.IDeviceService>().GetDevicesAsync(); });
            app.Store(s =>
            {
                var gw = s.Gateway(Seed.Home);
                // Sets two attributes of the lock's FF9B cluster on endpoint "01". Flush then
                // sends them to the app.
                s.SetAttribute(gw, gw.Device(SmartLock), "01", "FF9B", "0003", 75);
                s.SetAttribute(gw, gw.Device(SmartLock), "01", "FF9B", "0002", true);
                s.Flush();
                // Store needs a result, so the lambda returns a throwaway 0.
                return 0;
            });
            SignedInApp.Until(() => control.HasRemoteUnlockRequested, "the unlock request on the lock's page");
            SignedInApp.OnMain(() => control.RemoteUnlockCommand.Execute(null));
            var popup = Popup<RemoteUnlockPopupPageViewModel>("the remote unlock popup");
            // The popup's countdown is checked only for its leading minutes.
            Assert.StartsWith("01:", popup.RemainingTime);
            SignedInApp.OnMain(() => popup.UnlockCommand.Execute(null));
            // app.Store takes the store's lock on each check, so reading attribute 0000 does not
            // race the handler that writes it.
            SignedInApp.Until(() => app.Store(s => Attr(s, "FF9B", "0000")) == "02", "the lock unlocked");
            SignedInApp.Until(() => !control.HasRemoteUnlockRequested && PopupNavigation.Instance.PopupStack.Count == 0, "the request gone from the page");
            // Leaves the lock's page. Home also resets the app before the next test.
            SignedInApp.OnMain(() => Nav.PopToRootAsync());
        }

        // A time-limited offline code is generated and shown; a guest password is created and listed.
        [Fact]
        public void OfflineCodeAndGuestPasswordAreCreated()
        {
            var control = OpenLock();
            // Two days ahead keeps both the window and its start in the future.
            var day = DateTime.Today.AddDays(2);
            var create = OpenNewOfflineCode(control.TimeLimitedCodeCommand);
            SignedInApp.OnMain(() =>
            {
                create.Name = "Plumber";
                create.ValidFrom = day;
                create.ValidFromTime = TimeSpan.FromHours(9);
                create.ValidTo = day;
                create.ValidToTime = TimeSpan.FromHours(13);
                // Generates the code from a window on that day from 09:00 to 13:00, local time.
                create.OnGeneratePasswordCommand.Execute(null);
            });
            SignedInApp.Until(() => create.IsPasswordGenerated, "the offline code");
            var code = Passwords(b => b.Offline, "Plumber").Single();
            Assert.Matches("^[0-9]{8}$", create.Passcode);
            // The code shown on the page must be the one the store holds under the name Plumber.
            Assert.Equal(Ctx.Str(code["pwd"]), create.Passcode);
            Assert.Equal("1", Ctx.Str(code["type"]));
            // The store holds UTC times. For example, 09:00 local on the chosen day must equal
            // day.AddHours(9).ToUniversalTime().
            Assert.Equal(day.AddHours(9).ToUniversalTime(), Utc(code["activation_time"]));
            Assert.Equal(day.AddHours(13).ToUniversalTime(), Utc(code["expiration_time"]));

            // Two pops lead back through the codes list to the lock's page, where the same control
            // model opens the guest passwords.
            SignedInApp.OnMain(() => Nav.PopAsync());
            app.WaitFor<OfflinePasswordsPage>();
            SignedInApp.OnMain(() => Nav.PopAsync());
            app.WaitFor<DeviceDetailsPage>();
            var (guests, guest) = OpenNewGuestPassword(control);
            SignedInApp.OnMain(() =>
            {
                guest.GuestName = "Nanny";
                guest.ValidFrom = day;
                guest.ValidFromTime = new TimeSpan(8, 30, 0);
                guest.ValidTo = day.AddDays(3);
                guest.ValidToTime = TimeSpan.FromHours(18);
                guest.SelectPasswordCommand.Execute(null);
            });
            var keypad = Popup<GuestPasswordSetPasswordPopupPageViewModel>("the keypad");
            // Only the keys for digits 1 to 5 are mapped, because the password uses just those.
            var keys = new Dictionary<char, ICommand> { ['1'] = keypad.OneCommand, ['2'] = keypad.TwoCommand, ['3'] = keypad.ThreeCommand, ['4'] = keypad.FourCommand, ['5'] = keypad.FiveCommand };
            SignedInApp.OnMain(() =>
            {
                // Each key's command gets its digit as the parameter, one key press per character.
                foreach (var digit in "4213542")
                    keys[digit].Execute(digit.ToString());
                keypad.SaveAndCopyCommand.Execute(null);
            });
            // The keypad hands its digits to the guest page. Waiting on PasswordText confirms the
            // hand-over before saving.
            SignedInApp.Until(() => guest.PasswordText == "4213542", "the picked password");
            SignedInApp.OnMain(() => guest.OnSaveGuestPasswordCommand.Execute(null));
            app.WaitFor<GuestsPasswordListPage>();
            // Saving returns to the guest list, and the new guest must appear there as an entry.
            SignedInApp.Until(() => guests.GuestsPasswordList.OfType<ZenriDex.Views.Devices.Tuya.GuestPasswordPageModel>().Any(g => g.Name == "Nanny"), "the guest listed");
            var saved = Passwords(b => b.Guests, "Nanny").Single();
            Assert.Equal("4213542", Ctx.Str(saved["password"]));
            // AddHours(8.5) is the 08:30 start. The end, day plus 3 at 18:00, is
            // AddDays(3).AddHours(18).
            Assert.Equal(day.AddHours(8.5).ToUniversalTime(), Utc(saved["effective_time"]));
            Assert.Equal(day.AddDays(3).AddHours(18).ToUniversalTime(), Utc(saved["invalid_time"]));
            SignedInApp.OnMain(() => Nav.PopToRootAsync());
        }

        // A guest password's start and end days are picked in the calendar; a day past the calendar's end can't be picked.
        [Fact]
        public void GuestPasswordDaysArePickedInTheCalendar()
        {
            var (_, guest) = OpenNewGuestPassword(OpenLock());
            var day = DateTime.Today.AddDays(5);
            // The start label must show day plus 5 after that day is tapped.
            PickDay("timerValidFromDateButton", day, day);
            // Day plus 7 is tapped, then a day in 2100, which can't be picked, so the label and
            // ValidTo stay at day plus 7.
            PickDay("timerValidToDateButton", day.AddDays(2), day.AddDays(2), new DateTime(2100, 1, 2));
            Assert.Equal(day, guest.ValidFrom);
            Assert.Equal(day.AddDays(2), guest.ValidTo);
            SignedInApp.OnMain(() => Nav.PopToRootAsync());
        }

        // An offline code that would end before it starts shows the error and sends nothing; the corrected one is generated.
        [Fact]
        public void OfflineCodeEndingBeforeItStartsIsNotSent()
        {
            // The one-time code command opens the same codes pages as the time-limited one.
            var create = OpenNewOfflineCode(OpenLock().OneTimeCodeCommand);
            var day = DateTime.Today.AddDays(4);
            SignedInApp.OnMain(() =>
            {
                create.Name = "Window cleaner";
                create.ValidFrom = day;
                create.ValidFromTime = TimeSpan.FromHours(15);
                create.ValidTo = day;
                // The end at 11:00 is before the start at 15:00 on the same day.
                create.ValidToTime = TimeSpan.FromHours(11);
                create.OnGeneratePasswordCommand.Execute(null);
            });
            // Checked straight after the command's main-thread turn.
            Assert.False(create.IsPasswordGenerated);
            SignedInApp.OnMain(() =>
            {
                // Only the end time changes, to 17:00, which now comes after the start.
                create.ValidToTime = TimeSpan.FromHours(17);
                create.OnGeneratePasswordCommand.Execute(null);
            });
            SignedInApp.Until(() => create.IsPasswordGenerated, "the corrected code");
            // Single also shows that the first attempt stored no code under this name.
            var code = Passwords(b => b.Offline, "Window cleaner").Single();
            Assert.Equal(day.AddHours(17).ToUniversalTime(), Utc(code["expiration_time"]));
            SignedInApp.OnMain(() => Nav.PopToRootAsync());
        }
    }
}
