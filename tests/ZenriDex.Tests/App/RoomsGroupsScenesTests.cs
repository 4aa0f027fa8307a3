using System;
using System.Linq;
using System.Threading.Tasks;
using Backend;
using Xamarin.Forms;
using Xunit;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Rooms;
using ZenriDex.Views;
using ZenriDex.Views.Rooms;

namespace ZenriDex.Tests.App
{
    [Collection("App settings")]
    public class RoomsGroupsScenesTests
    {
        readonly SignedInApp app;

        public RoomsGroupsScenesTests(SignedInApp app) { this.app = app; }

        INavigation Nav => ((NavigationPage)((LandingPage)app.App.MainPage).Detail).Navigation;

        T OpenFromMenu<T>(string titleKey) where T : Page
        {
            var menu = (LandingPageViewModel)((LandingPage)app.App.MainPage).BindingContext;
            var title = ZenriDex.Helper.Helper.GetLocalizedString(titleKey);
            menu.SettingsGroup.SelectMany(g => g).Single(i => i.Title == title).ActionCommand.Execute(null);
            return app.WaitFor<T>();
        }

        static void Until(Func<bool> condition, string what) => SignedInApp.Until(condition, what);

        // D1: the side menu's rooms entry lists the home's rooms.
        [Fact]
        public async Task RoomsMenuListsTheHomeRooms()
        {
            var rooms = OpenFromMenu<ManageRoomsPage>("rooms").ViewModel;
            Until(() => new[] { "Living room", "Bedroom" }.All(n => rooms.RoomsList.Any(r => r.Name == n)), "the seed rooms");
            await Nav.PopToRootAsync();
        }

        // D2: add room, pick a predefined room, save: the home has the room and the room list shows it.
        [Fact]
        public async Task CreateRoomAddsItToTheHomeAndTheList()
        {
            var rooms = OpenFromMenu<ManageRoomsPage>("rooms").ViewModel;
            Device.BeginInvokeOnMainThread(() => rooms.AddRoomCommand.Execute(null)); // a tap, on the main loop
            var create = app.WaitFor<CreateRoomPage>().ViewModel;
            var pick = create.RoomsList.First(r => r.Icon == "room_garage");
            create.SelectRoomCommand.Execute(pick);
            create.SaveCommand.Execute(null);
            app.WaitFor<ManageRoomsPage>();
            Until(() => app.Store(s => s.Gateway(Seed.Home).Rooms.Any(r => (string)r["name"] == pick.Name && (string)r["icon_id"] == "room_garage")), "the room in the home");
            Until(() => rooms.RoomsList.Any(r => r.Name == pick.Name), "the room in the list");
            await Nav.PopToRootAsync();
        }
    }
}
