using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Backend;
using Xamarin.Forms;
using Xunit;
using static ZenriDex.Tests.App.SignedInApp;
using ZenriDex.Controls;
using ZenriDex.Data.Configuration;
using ZenriDex.Manager.Theme.Models;
using ZenriDex.Models.Device;
using ZenriDex.Models.Scenes;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ThemeResources;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.General;
using ZenriDex.ViewModels.Settings;
using ZenriDex.ViewModels.Popups;
using ZenriDex.Views;
using ZenriDex.Views.General;
using ZenriDex.Views.Settings;
using SecureStorage = Xamarin.Essentials.SecureStorage;

namespace ZenriDex.Tests.App
{
    [Collection("App settings")]
    public class LaunchAndSettingsTests
    {
        static readonly HttpClient browser = new HttpClient(new HttpClientHandler { UseCookies = false });
        readonly SignedInApp app;

        public LaunchAndSettingsTests(SignedInApp app) { this.app = app.Home(); }

        // The menu's logout ends the session at the backend, forgets the tokens and shows the login page.
        [Fact]
        public void MenuLogoutRevokesTheTokensAndShowsTheLoginPage()
        {
            app.WaitFor<QuickViewPage>();
            var refresh = SecureStorage.GetAsync("refreshToken").Result;
            OnMain(() => MenuItem("logout").ActionCommand.Execute(null));
            app.WaitFor<LoginPageV2>();
            SignedInApp.Until(() => app.Server.Tokens.Read(refresh, "refresh") == null, "the refresh token revoked");
            Assert.Null(SecureStorage.GetAsync("accessToken").Result);
            SubmitLoginForm(OpenLoginForm(), "demo", "demo");
            app.WaitFor<QuickViewPage>();
        }

        // Signed out (here by the reconnect popup, shown when the connection is lost), the login page's web
        // form signs in: a wrong password keeps the form, the right one stores the user's tokens and lands on the dashboard.
        [Fact]
        public void LoginFormSignsInAndLandsOnTheDashboard()
        {
            app.WaitFor<QuickViewPage>();
            app.App.BackendHandlerRunner.StopAsync().Wait();
            OnMain(() => new ReconnectingPopupPageViewModel().LogoutClickCommand.Execute(null));
            var web = OpenLoginForm();
            var model = (OAuthPage2ViewModel)app.Shown.BindingContext;
            SubmitLoginForm(web, "demo", "wrong");
            SignedInApp.Until(() => web.Html.Contains("Wrong username or password.") && !model.IsActivityIndicatorRunning, "the form shown again");
            Assert.Null(SecureStorage.GetAsync("accessToken").Result);
            SubmitLoginForm(web, "demo", "demo");
            app.WaitFor<QuickViewPage>();
            Assert.Equal("u-demo", (string)app.Server.Tokens.Read(SecureStorage.GetAsync("accessToken").Result, "access")["sub"]);
        }

        // The connection stopped and no access token stored: the demo user's token cookie, left by the web sign-in, is all there is.
        void CookieFromTheWebSignInAlone()
        {
            app.WaitFor<QuickViewPage>();
            app.App.BackendHandlerRunner.StopAsync().Wait();
            SecureStorage.Remove("accessToken");
            SignInAtTheWebForm("demo", "demo");
        }

        // With no token stored, the start screen signs in with the token cookie the web sign-in left in the web view.
        [Fact]
        public void StoredCookieSignsInFromTheStartScreen()
        {
            CookieFromTheWebSignInAlone();
            try
            {
                OnMain(() => app.App.MainPage = new ZenriDex.Views.Launch.AppInitScreen());
                app.WaitFor<QuickViewPage>();
                Assert.Equal("u-demo", (string)app.Server.Tokens.Read(SecureStorage.GetAsync("accessToken").Result, "access")["sub"]);
            }
            finally
            {
                global::Android.Webkit.CookieManager.Instance.RemoveAllCookie();
            }
        }

        // A token cookie the backend has revoked (its refresh cookie too) is rejected at the connection's upgrade: the
        // start screen clears the cookies and opens the web sign-in, whose new cookie then signs in.
        [Fact]
        public void RevokedCookieFromTheStartScreenOpensTheWebSignIn()
        {
            CookieFromTheWebSignInAlone();
            var config = DependencyService.Get<IConfigurationService>();
            var cookies = DependencyService.Get<ICookieManager>();
            app.Server.Tokens.Revoke(cookies.GetCookie(config.GetOAuthCookiePath(), config.GetOAuthCookieName()).Value, "access");
            app.Server.Tokens.Revoke(cookies.GetCookie(config.GetRefreshCookiePath(), config.GetRefreshCookieName()).Value, "refresh");
            OnMain(() => app.App.MainPage = new ZenriDex.Views.Launch.AppInitScreen());
            SignedInApp.Until(() => app.App.MainPage is ZenriDex.Views.OAuth.OAuthPage, "the web sign-in");
            Assert.Null(cookies.GetCookie(config.GetOAuthCookiePath(), config.GetOAuthCookieName()));
            var element = app.App.MainPage.FindByName<OAuthWebView>("oAuthWebView");
            var web = WebViewOf(element);
            SignedInApp.Until(() => element.IsVisible && web.Html.Contains("name=\"password\""), "the web sign-in's form");
            SubmitLoginForm(web, "demo", "demo");
            app.WaitFor<QuickViewPage>();
            global::Android.Webkit.CookieManager.Instance.RemoveAllCookie();
        }

        // A web sign-in whose page fails to load (its host unreachable) opens the login form with the connection error.
        [Fact]
        public void WebSignInThatFailsToLoadOpensTheLoginFormWithTheConnectionError()
        {
            app.WaitFor<QuickViewPage>();
            app.App.BackendHandlerRunner.StopAsync().Wait();
            var source = PCLAppConfig.ConfigurationManager.AppSettings.First(s => s.Key == "local_oauth_source_url");
            var address = source.Value;
            var unreachable = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            unreachable.Start();
            source.Value = "http://127.0.0.1:" + ((System.Net.IPEndPoint)unreachable.LocalEndpoint).Port + "/oauth/authorize";
            unreachable.Stop();
            var alerts = new List<string>();
            MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Add(alert.Message));
            try
            {
                OnMain(() => app.App.MainPage = new ZenriDex.Views.OAuth.OAuthPage());
                SignedInApp.Until(() => app.App.MainPage is LoginPage && alerts.Contains(Helper.Helper.GetLocalizedString("connection_error")),
                    "the login form with the connection error");
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, Xamarin.Forms.Internals.AlertArguments>(this, Page.AlertSignalName);
                source.Value = address;
                // Back as the app starts: its start screen, left for the dashboard once the connection is up.
                OnMain(() => app.App.MainPage = new ZenriDex.Views.Launch.AppInitScreen());
                app.App.BackendHandlerRunner.StartAsync().Wait();
            }
        }

        // Back from the background with its access token expired, the app gets new tokens with its refresh
        // token (which the backend then retires) and connects again, still on the dashboard.
        [Fact]
        public void ResumeWithAnExpiredTokenRefreshesTheTokensAndReconnects()
        {
            app.WaitFor<QuickViewPage>();
            var refresh = SecureStorage.GetAsync("refreshToken").Result;
            OnMain(() => app.App.SendSleep());
            SignedInApp.Until(() => !ZenriDex.App.WebsocketManager.IsRunning, "the connection closed");
            SecureStorage.SetAsync("accessToken", app.Server.Tokens.Issue(app.Store(s => s.UserByName("demo")), "access", System.TimeSpan.FromMinutes(-1))).Wait();
            OnMain(() => app.App.SendResume());
            SignedInApp.Until(() => ZenriDex.App.WebsocketManager.IsRunning, "the connection again");
            Assert.NotNull(app.Server.Tokens.Read(SecureStorage.GetAsync("accessToken").Result, "access"));
            Assert.Null(app.Server.Tokens.Read(refresh, "refresh"));
            Assert.IsType<QuickViewPage>(app.Shown);
        }

        // Resumed when the backend no longer takes the refresh token, the app forgets its tokens and asks to sign in.
        [Fact]
        public void ResumeWithARejectedRefreshTokenShowsTheLoginPage()
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => app.App.SendSleep());
            SignedInApp.Until(() => !ZenriDex.App.WebsocketManager.IsRunning, "the connection closed");
            app.Server.Tokens.Revoke(SecureStorage.GetAsync("refreshToken").Result, "refresh");
            SecureStorage.SetAsync("accessToken", app.Server.Tokens.Issue(app.Store(s => s.UserByName("demo")), "access", System.TimeSpan.FromMinutes(-1))).Wait();
            OnMain(() => app.App.SendResume());
            app.WaitFor<LoginPageV2>();
            Assert.Null(SecureStorage.GetAsync("refreshToken").Result);
            SubmitLoginForm(OpenLoginForm(), "demo", "demo");
            app.WaitFor<QuickViewPage>();
        }

        // A newer device table that the backend fails to send when the app connects is asked for again at the next connection.
        [Fact]
        public void DeviceTableThatFailedToLoadIsAskedForAgainAtTheNextConnection()
        {
            app.WaitFor<QuickViewPage>();
            var asked = 0;
            app.Store(s => { s.TableVersions["rocid_dict"] = 2; s.Fails = c => c.Action == "getTable" && c.S("tableName") == "rocid_dict" && ++asked == 1; return 0; });
            try
            {
                for (var connection = 0; connection < 2; connection++)
                {
                    app.App.BackendHandlerRunner.StopAsync().Wait();
                    app.App.BackendHandlerRunner.StartAsync().Wait();
                }
                Assert.Equal(2, app.Store(s => asked));
            }
            finally
            {
                app.Store(s => { s.TableVersions.Remove("rocid_dict"); s.Fails = c => false; return 0; });
            }
        }

        // About (menu) shows the app's version; its imprint opens the channel's imprint page, its licences the libraries.
        [Fact]
        public void AboutShowsTheVersionTheImprintAndTheLicences()
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => MenuItem("settings_about").ActionCommand.Execute(null));
            var about = (AboutPageViewModel)app.WaitFor<AboutPage>().BindingContext;
            SignedInApp.Until(() => about.Version_name?.Contains(DependencyService.Get<IAppVersion>().GetVersion()) == true, "the app's version shown");
            OnMain(() => about.ImprintCommand.Execute(null));
            Assert.Equal("http://127.0.0.1/imprint", ((DALROFENWebPageViewModel)app.WaitFor<DALROFENWebPage>().BindingContext).WebPageURL);
            OnMain(() => Detail.PopAsync());
            OnMain(() => about.LicenceCommand.Execute(null));
            var licences = (LicensePageViewModel)app.WaitFor<LicensesPage>().BindingContext;
            SignedInApp.Until(() => licences.ListOfLib?.Any(l => l.LibNameAndVer.StartsWith("Xamarin.Forms.Core@")) == true, "the libraries listed");
            OnMain(() => Detail.PopToRootAsync());
        }

        // Menu > app settings: ten taps on the version number turn expert mode (the build line) on, kept for
        // the page opened again; ten more turn it off.
        [Fact]
        public void TenTapsOnTheVersionToggleExpertMode()
        {
            var settings = OpenAppSettings();
            for (var i = 0; i < 10; i++) OnMain(() => settings.TappedVersionNumberCommand.Execute(null));
            Assert.True(settings.ShowBuild && DependencyService.Get<ISimpleStorage>().HasKey("enable_expert_mode"));
            OnMain(() => Detail.PopToRootAsync());
            settings = OpenAppSettings();
            Assert.True(settings.ShowBuild);
            for (var i = 0; i < 10; i++) OnMain(() => settings.TappedVersionNumberCommand.Execute(null));
            Assert.False(settings.ShowBuild || DependencyService.Get<ISimpleStorage>().HasKey("enable_expert_mode"));
            OnMain(() => Detail.PopToRootAsync());
        }

        // Menu > app settings > appearance switches the app to the brand's dark theme and keeps the choice, and back.
        [Fact]
        public void AppearanceSwitchesToTheDarkThemeAndBack()
        {
            var dashboard = (QuickViewPageViewModel)app.WaitFor<QuickViewPage>().BindingContext;
            SignedInApp.Until(() => !dashboard.IsActivityIndicatorRunning, "the dashboard loaded"); // no UI thread here: a theme change must not meet its tiles being built
            var settings = OpenAppSettings();
            OnMain(() => settings.AppearanceTappedCommand.Execute(null));
            var model = (AppearanceSettingsViewModel)app.WaitFor<AppearanceSettings>().BindingContext;
            OnMain(() => model.DarkTappedCommand.Execute(null));
            Assert.Contains(app.App.Resources.MergedDictionaries, d => d is BrivaliaDarkModeResources);
            Assert.Equal(Themes.BrivaliaDarkTheme, DependencyService.Get<IConfigurationService>().GetCurrentAppTheme());
            OnMain(() => model.DefaultTappedCommand.Execute(null));
            Assert.DoesNotContain(app.App.Resources.MergedDictionaries, d => d is BrivaliaDarkModeResources);
            OnMain(() => Detail.PopToRootAsync());
        }

        // My account (menu) shows the signed-in user's account.
        [Fact]
        public void MyAccountShowsTheUsersAccount()
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => MenuItem("settings_myaccount").ActionCommand.Execute(null));
            var model = (MyAccountPageViewModel)app.WaitFor<MyAccountPage>().BindingContext;
            SignedInApp.Until(() => model.MyaccountModel != null, "the account shown");
            var account = model.MyaccountModel;
            Assert.Equal(("demo@example.com", "Demo User", "Demo", "User"), (account.email, account.name, account.given_name, account.family_name));
            OnMain(() => Detail.PopToRootAsync());
        }

        // Support (menu) offers the channel's news and opens its contact page.
        [Fact]
        public void SupportOpensTheContactPage()
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => MenuItem("settings_support").ActionCommand.Execute(null));
            var support = (SupportPageViewModel)app.WaitFor<SupportPage>().BindingContext;
            SignedInApp.Until(() => support.IsWhatsNewVisible, "the news offered");
            OnMain(() => support.OpenContactPageCommand.Execute(null));
            Assert.Equal("http://127.0.0.1/support", ((DALROFENWebPageViewModel)app.WaitFor<DALROFENWebPage>().BindingContext).WebPageURL);
            OnMain(() => Detail.PopToRootAsync());
        }

        // Support (menu) > submit feedback: the rating and the comment go to the backend with the user; a low rating
        // is thanked for.
        [Fact]
        public void FeedbackSendsTheRatingAndTheComment()
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => MenuItem("settings_support").ActionCommand.Execute(null));
            var support = (SupportPageViewModel)app.WaitFor<SupportPage>().BindingContext;
            OnMain(() => support.OpenSubmitFeedbackPageCommand.Execute(null));
            var feedback = (UserFeedbackPageViewModel)app.WaitFor<UserFeedbackPage>().BindingContext;
            Assert.False(feedback.IsSubmitRatingEnabled);
            OnMain(() =>
            {
                feedback.Rating = 2;
                feedback.Comment = "The widget could show the rooms";
                feedback.SubmitRatingCommand.Execute(null);
            });
            SignedInApp.Until(() => feedback.IsNegativeReviewVisible && !feedback.IsRatingPopupVisible, "the thanks for a low rating");
            var sent = app.Store(s => s.Feedback.Last()["data"]);
            Assert.Equal((2, "The widget could show the rooms", "u-demo", Seed.Home), ((int)sent["rating"], (string)sent["comment"], (string)sent["user"]["sub"], (string)sent["user"]["gatewayId"]));
            OnMain(() => feedback.DoneCommand.Execute(null));
            app.WaitFor<SupportPage>();
            OnMain(() => Detail.PopToRootAsync());
        }

        // The favourite devices page (its menu row) keeps a device added to the home's favourites (its row's add
        // icon), shown among them when the page is opened again; removed (its row's remove icon), it is among the others again.
        [Fact]
        public void FavouriteDeviceIsKeptForTheHome()
        {
            var page = OpenFavourites<FavoriteDevices>("device_favorites");
            var devices = (FavoriteDevicesViewModel)page.BindingContext;
            TapIcon<DeviceListItem>(page, "otherdevicesColletionView", d => d.Id == "000d6f0000000005", "the home's devices");
            SignedInApp.Until(() => DependencyService.Get<IConfigurationService>().GetFavouriteDevices(Seed.Home, null)?.Any(f => f.DeviceID == "000d6f0000000005") == true, "the favourite saved");
            OnMain(() => Detail.PopToRootAsync());

            page = OpenFavourites<FavoriteDevices>("device_favorites");
            devices = (FavoriteDevicesViewModel)page.BindingContext;
            TapIcon<DeviceListItem>(page, "FavoritedevicesCollectionView", d => d.Id == "000d6f0000000005", "the favourite shown");
            SignedInApp.Until(() => devices.ListOfOtherDevices.Any(d => d.Id == "000d6f0000000005")
                && DependencyService.Get<IConfigurationService>().GetFavouriteDevices(Seed.Home, null).Count == 0, "the favourite removed");
            OnMain(() => Detail.PopToRootAsync());
        }

        // On the favourite devices page, favourites added (their rows' add icon) come last, a favourite's row dragged onto
        // the row above it goes before it, and the page opened again from the menu shows that order.
        [Fact]
        public void FavouriteDeviceDraggedUpKeepsItsPlace()
        {
            const string plug = "000d6f0000000005", doorLock = "000d6f0000000007", light = "000d6f0000000001";
            var config = DependencyService.Get<IConfigurationService>();
            config.SaveFavouriteDevices(new List<FavouriteDevice>(), Seed.Home);
            var page = OpenFavourites<FavoriteDevices>("device_favorites");
            var devices = (FavoriteDevicesViewModel)page.BindingContext;
            string[] Shown() => ((StackLayout)page.FindByName("FavoritedevicesCollectionView")).Children.Select(r => ((DeviceListItem)r.BindingContext).Id).ToArray();
            foreach (var id in new[] { plug, doorLock, light })
            {
                TapIcon<DeviceListItem>(page, "otherdevicesColletionView", d => d.Id == id, "the device among the others");
                SignedInApp.Until(() => devices.ListOfFavouriteDevices.Any(d => d.Id == id), "the device among the favourites");
            }
            SignedInApp.Until(() => devices.ListOfFavouriteDevices.Count == 3 && Shown().SequenceEqual(new[] { plug, doorLock, light }), "the three favourites shown in the order added");
            var drag = OnMain(() => RowGestures(page, "FavoritedevicesCollectionView", devices.ListOfFavouriteDevices[2]).OfType<DragGestureRecognizer>().Single());
            var drop = OnMain(() => RowGestures(page, "FavoritedevicesCollectionView", devices.ListOfFavouriteDevices[1]).OfType<DropGestureRecognizer>().Single());
            OnMain(() =>
            {
                drag.DragStartingCommand.Execute(drag.DragStartingCommandParameter);
                drop.DragOverCommand.Execute(drop.DragOverCommandParameter);
                drop.DropCommand.Execute(drop.DropCommandParameter);
                drag.DropCompletedCommand.Execute(drag.DropCompletedCommandParameter);
            });
            SignedInApp.Until(() => config.GetFavouriteDevices(Seed.Home, null).Select(f => f.DeviceID).SequenceEqual(new[] { plug, light, doorLock }), "the new order saved");
            OnMain(() => Detail.PopToRootAsync());

            page = OpenFavourites<FavoriteDevices>("device_favorites");
            devices = (FavoriteDevicesViewModel)page.BindingContext;
            SignedInApp.Until(() => devices.ListOfFavouriteDevices.Count == 3 && Shown().SequenceEqual(new[] { plug, light, doorLock }), "the favourites shown again in the new order");
            config.SaveFavouriteDevices(new List<FavouriteDevice>(), Seed.Home);
            OnMain(() => Detail.PopToRootAsync());
        }

        // The favourite scenes page (its menu row) keeps the home's scene chosen as favourite (its row's add icon),
        // shown among them when the page is opened again.
        [Fact]
        public void FavouriteSceneIsKeptForTheHome()
        {
            DependencyService.Get<IConfigurationService>().SaveFavouriteScenes(new List<FavoriteScene>(), Seed.Home); // none chosen yet
            var page = OpenFavourites<FavoriteScenes>("scene_favorites");
            var scenes = (FavoriteScenesViewModel)page.BindingContext;
            TapIcon<ZenriDex.Models.SceneSpecificationModel>(page, "otherScenesColletionView", s => s.Id == "scene1", "the home's scenes");
            SignedInApp.Until(() => DependencyService.Get<IConfigurationService>().GetFavouriteScenes(Seed.Home, null)?.Any(f => f.Id == "scene1") == true, "the favourite saved");
            OnMain(() => Detail.PopToRootAsync());

            scenes = (FavoriteScenesViewModel)OpenFavourites<FavoriteScenes>("scene_favorites").BindingContext;
            SignedInApp.Until(() => scenes.ListOfFavouriteScenes.Any(s => s.Id == "scene1") && !scenes.NoFavouriteScenes, "the favourite shown");
            DependencyService.Get<IConfigurationService>().SaveFavouriteScenes(new List<FavoriteScene>(), Seed.Home);
            OnMain(() => Detail.PopToRootAsync());
        }

        /// <summary>Runs the page's side menu row and waits for the page.</summary>
        T OpenFavourites<T>(string key) where T : Page
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => MenuItem(key).ActionCommand.Execute(null));
            return app.WaitFor<T>();
        }

        /// <summary>The gesture recognizers of the row that shows the item in the page's named list (the row's and its views').</summary>
        static IEnumerable<IGestureRecognizer> RowGestures(Page page, string list, object item) =>
            Tree(((StackLayout)page.FindByName(list)).Children.Single(row => row.BindingContext == item)).OfType<View>().SelectMany(v => v.GestureRecognizers);

        static IEnumerable<Element> Tree(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Tree));

        /// <summary>
        /// Waits for the row of the item that isItem picks in the page's named list, then taps its icon: its tap gesture's
        /// command runs with its parameter.
        /// </summary>
        static void TapIcon<T>(Page page, string list, Func<T, bool> isItem, string what) where T : class
        {
            T item = null;
            SignedInApp.Until(() => (item = ((StackLayout)page.FindByName(list)).Children.Select(row => row.BindingContext).OfType<T>().FirstOrDefault(isItem)) != null, what);
            OnMain(() =>
            {
                var tap = RowGestures(page, list, item).OfType<TapGestureRecognizer>().Single();
                tap.Command.Execute(tap.CommandParameter);
            });
        }

        NavigationPage Detail => (NavigationPage)((LandingPage)app.App.MainPage).Detail;

        ApplicationSettingsPageViewModel OpenAppSettings()
        {
            app.WaitFor<QuickViewPage>();
            OnMain(() => MenuItem("settings_application").ActionCommand.Execute(null));
            return (ApplicationSettingsPageViewModel)app.WaitFor<ApplicationSettingsPage>().BindingContext;
        }

        MasterPageItem MenuItem(string key) => ((LandingPageViewModel)app.App.MainPage.BindingContext).SettingsGroup
            .SelectMany(g => g).First(i => i.Title == Helper.Helper.GetLocalizedString(key));

        // The login page's button opens the web sign-in; its web view shows the form once the page's spinner is off.
        global::Android.Webkit.WebView OpenLoginForm()
        {
            var login = (LoginPageV2ViewModel)app.WaitFor<LoginPageV2>().BindingContext;
            OnMain(() => login.LoginButtonClickCommand.Execute(null));
            var element = app.WaitFor<OAuthPage2>().FindByName<OAuthPageWebViewControl>("webView");
            var web = WebViewOf(element);
            SignedInApp.Until(() => element.IsVisible && web.Html.Contains("name=\"password\""), "the sign-in form");
            return web;
        }

        /// <summary>The native web view of the element's renderer.</summary>
        internal static global::Android.Webkit.WebView WebViewOf<T>(T element) where T : WebView =>
            OnMain(() => ((Xamarin.Forms.Platform.Android.ViewRenderer<T, global::Android.Webkit.WebView>)Xamarin.Forms.Platform.Android.Platform.GetRenderer(element)).Control);

        /// <summary>
        /// The user fills the web view's form in and sends it, as the browser does: its fields (the hidden ones as the
        /// page has them), url-encoded, posted to its action.
        /// </summary>
        internal static void SubmitLoginForm(global::Android.Webkit.WebView web, string user, string password) => OnMain(() =>
        {
            var fields = Regex.Matches(web.Html, "<input[^>]* name=\"(\\w+)\"(?:[^>]* value=\"([^\"]*)\")?").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            fields["username"] = user;
            fields["password"] = password;
            var action = new System.Uri(new System.Uri(web.Url), Regex.Match(web.Html, "<form[^>]* action=\"([^\"]*)\"").Groups[1].Value);
            web.PostUrl(action.ToString(), new FormUrlEncodedContent(fields).ReadAsByteArrayAsync().Result);
        });

        void SignInAtTheWebForm(string user, string password)
        {
            var reply = browser.PostAsync(app.Server.Url + "/oauth/login", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["username"] = user, ["password"] = password
            })).Result;
            foreach (var cookie in reply.Headers.TryGetValues("Set-Cookie", out var cookies) ? cookies : new string[0])
                global::Android.Webkit.CookieManager.Instance.SetCookie(app.Server.Url, cookie);
        }

        // The backend's Android versioning policy names a newer version than the app's, whose version is at or above the
        // policy's minimum: signed in, the app offers the update in its optional dialog ("not now" closes it), and its
        // application settings show the row with the new version and "update now".
        [Fact]
        public void NewerVersionIsOfferedAtSignInAndInTheAppSettings()
        {
            var dialog = SignInWithAndroidPolicy("0.1", "99.0");
            var shown = ShownTexts(dialog);
            Assert.Contains(Helper.Helper.GetLocalizedString("app_update_dialog_update_available_title"), shown);
            Assert.Contains(Helper.Helper.GetLocalizedString("app_update_dialog_description_mandatory_new_version") + "99.0", shown);
            Assert.Contains(Helper.Helper.GetLocalizedString("app_update_dialog_description_current_version") + Xamarin.Essentials.AppInfo.VersionString, shown);
            Assert.DoesNotContain(Helper.Helper.GetLocalizedString("app_update_dialog_exit"), shown);
            var notNow = OnMain(() => Tree(dialog).OfType<Button>().Single(b => b.IsVisible && b.Text == Helper.Helper.GetLocalizedString("app_update_dialog_not_now")));
            OnMain(() => ((IButtonController)notNow).SendClicked());
            OpenAppSettings();
            Assert.Contains(Helper.Helper.GetLocalizedString("app_update_dialog_description_mandatory_new_version") + "99.0 • "
                + Helper.Helper.GetLocalizedString("app_update_dialog_update_now"), ShownTexts(app.Shown));
            OnMain(() => Detail.PopToRootAsync());
        }

        // The backend names its versions as whole numbers, the current one at 1000 and the minimum at or below the app's
        // version: signed in, the app offers the update in its optional dialog, not the mandatory one.
        [Fact]
        public void WholeNumberVersionsOfferTheOptionalUpdate()
        {
            var dialog = SignInWithAndroidPolicy("1", "1000");
            var shown = ShownTexts(dialog);
            Assert.Contains(Helper.Helper.GetLocalizedString("app_update_dialog_not_now"), shown);
            Assert.DoesNotContain(Helper.Helper.GetLocalizedString("app_update_dialog_exit"), shown);
            var notNow = OnMain(() => Tree(dialog).OfType<Button>().Single(b => b.IsVisible && b.Text == Helper.Helper.GetLocalizedString("app_update_dialog_not_now")));
            OnMain(() => ((IButtonController)notNow).SendClicked());
        }

        // The policy's minimum is above the app's version: signed in, the app shows the mandatory update dialog (update or
        // exit), which Back does not close.
        [Fact]
        public void VersionBelowTheMinimumGetsTheMandatoryUpdateDialog()
        {
            var dialog = SignInWithAndroidPolicy("98.0", "99.0");
            try
            {
                var shown = ShownTexts(dialog);
                Assert.Contains(Helper.Helper.GetLocalizedString("app_update_dialog_not_supported_version_title"), shown);
                Assert.Contains(Helper.Helper.GetLocalizedString("app_update_dialog_exit"), shown);
                Assert.DoesNotContain(Helper.Helper.GetLocalizedString("app_update_dialog_not_now"), shown);
                OnMain(() => Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.OnBackPressed());
                Assert.Same(dialog, OnMain(() => app.Shown));
            }
            finally
            {
                OnMain(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(dialog)); // no user's way out but Exit
            }
        }

        /// <summary>
        /// Signs in again (the menu's logout, the login form) while the backend holds an Android versioning policy with
        /// these versions, and returns the update dialog the app shows.
        /// </summary>
        ZenriDex.Controls.AppUpdateControl.AppUpdateControl SignInWithAndroidPolicy(string minimum, string current)
        {
            var policy = new JsonObject { ["min_application_version"] = minimum, ["current_application_version"] = current,
                ["condition"] = new JsonObject { ["target_platform"] = "Android" } };
            app.Store(s => { s.VersioningPolicies.Add(policy); return policy; });
            try
            {
                OnMain(() => MenuItem("logout").ActionCommand.Execute(null));
                SubmitLoginForm(OpenLoginForm(), "demo", "demo");
                return app.WaitFor<ZenriDex.Controls.AppUpdateControl.AppUpdateControl>();
            }
            finally
            {
                app.Store(s => s.VersioningPolicies.Remove(policy));
            }
        }

        /// <summary>The texts of the page's visible labels and buttons.</summary>
        static List<string> ShownTexts(Page page) => OnMain(() => Tree(page).OfType<VisualElement>().Where(v => v.IsVisible)
            .Select(v => v is Label label ? label.FormattedText?.ToString() ?? label.Text : (v as Button)?.Text).Where(t => t != null).ToList());
    }
}
