/*
 * Builds the side menu as two groups: a titled settings group of navigation rows and an untitled
 * group with only the logout row. Navigation rows come from CreateItem, which stores a page
 * factory instead of a page, so each page is built only when its row is tapped. The navigation and
 * landing page passed to the constructor are kept for those row commands. GatewayImage and
 * SelectedItem are plain bindable properties raised through SetProperty.
 */
using System;
using System.Collections.ObjectModel;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Popups;
using ZenriDex.Views;
using ZenriDex.Views.GatewayBackup;
using ZenriDex.Views.Geofencing;
using ZenriDex.Views.Rooms;
using ZenriDex.Views.Settings;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    // View model of LandingPage. SettingsGroup fills the side menu (MasterPage); a menu row
    // closes the menu and pushes its page on the detail navigation stack.
    public class LandingPageViewModel : ViewModelBase
    {
        /// <summary>
        /// The detail navigation stack that every settings row pushes onto.
        /// </summary>
        private readonly INavigation navigation;
        /// <summary>
        /// Kept only so that a row command can close the menu through IsPresented.
        /// </summary>
        private readonly LandingPage landingPage;

        public LandingPageViewModel(INavigation navigation, LandingPage landingPage, LoginResponse loginResponse = null)
        {
            this.navigation = navigation;
            this.landingPage = landingPage;

            SettingsGroup = new ObservableCollection<MasterPageItemGroup>
            {
                new MasterPageItemGroup(Helper.Helper.GetLocalizedString("settings"))
                {
                    // Only the account row gets a subtitle, the signed-in user's name. If
                    // loginResponse or any link in that chain is null, the subtitle stays null and
                    // MasterPageItem hides it.
                    CreateItem("settings_myaccount", "settings.svg", () => new MyAccountPage(navigation), loginResponse?.data?.user?.name),
                    CreateItem("edit_hub_page_title", "settings_edit_hub.svg", () => new EditHubPage(navigation)),
                    CreateItem("select_hub_page_title", "settings_select_hub.svg", () => new SelectHubPage(navigation)),
                    CreateItem("rooms", "room_main.svg", () => new ManageRoomsPage()),
                    CreateItem("manage_users", "remove_user.svg", () => new ManageUsersPage()),
                    CreateItem("manage_location_page_title", "homeicon.svg", () => new ManageLocationPage()),
                    CreateItem("gateway_backup", "cloud_backup.svg", () => new SelectGatewayBackupPage()),
                    CreateItem("device_favorites", "star.svg", () => new FavoriteDevices()),
                    CreateItem("scene_favorites", "scene_sun.svg", () => new FavoriteScenes()),
                    CreateItem("settings_application", "settings.svg", () => new ApplicationSettingsPage(navigation)),
                    CreateItem("settings_support", "contact_support.svg", () => new SupportPage()),
                    CreateItem("settings_about", "info.svg", () => new AboutPage(navigation)),
                },
                new MasterPageItemGroup(string.Empty)
                {
                    new MasterPageItem
                    {
                        // The logout row sets no IconSource or ArrowIcon. It uses LogoutIconSource
                        // with IsLogoutImage instead.
                        Title = Helper.Helper.GetLocalizedString("logout"),
                        IsLogoutImage = true,
                        LogoutIconSource = Helper.Helper.GetSvgImageSource("logout.svg"),
                        ActionCommand = new Command(async () =>
                        {
                            // Signed in, the connection is up: it ends with the session.
                            await ((App)Application.Current).BackendHandlerRunner.StopAsync();
                            // The logout command runs only after StopAsync has finished. If
                            // StopAsync throws, the logout is never executed.
                            new ReconnectingPopupPageViewModel().LogoutClickCommand.Execute(null);
                        })
                    }
                }
            };
        }

        public ObservableCollection<MasterPageItemGroup> SettingsGroup { get; }

        private ImageSource gatewayImage;
        public ImageSource GatewayImage
        {
            get { return gatewayImage; }
            set { SetProperty(ref gatewayImage, value); }
        }

        private MasterPageItem selectedItem;
        public MasterPageItem SelectedItem
        {
            get { return selectedItem; }
            set { SetProperty(ref selectedItem, value); }
        }

        /// <summary>
        /// createPage is invoked on every tap, so tapping the same row twice pushes two separate
        /// page instances.
        /// </summary>
        private MasterPageItem CreateItem(string titleKey, string icon, Func<Page> createPage, string subTitle = null)
        {
            return new MasterPageItem
            {
                Title = Helper.Helper.GetLocalizedString(titleKey),
                SubTitle = subTitle,
                IconSource = Helper.Helper.GetSvgImageSource(icon),
                ArrowIcon = Helper.Helper.GetSvgImageSource("list_arrowright.svg"),
                IsLowerBorderVisible = true,
                ActionCommand = new Command(async () =>
                {
                    // The menu is closed first, and the page is pushed afterwards on the
                    // navigation captured in the constructor.
                    landingPage.IsPresented = false;
                    await navigation.PushAsync(createPage());
                })
            };
        }
    }
}
