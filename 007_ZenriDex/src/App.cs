/*
 * The Xamarin.Forms application. It hands start-up and the lifecycle events to the bootstrap
 * service and holds the state the pages share: the app state, the backend handler and its
 * runner, and what a push notification or app link asked for. The platform project sets the
 * version fields and IsBackground.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZenriDex.Core;
using ZenriDex.Data;
using ZenriDex.State;
using ZenriDex.ViewModels;

// Every page's XAML is compiled at build time, as most pages already ask for themselves.
[assembly: Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
namespace ZenriDex
{
    public class App : Application
    {
        #region Set by the platform project

        public static string VersionName;
        public static string VersionCode;
        public static string AppName;
        public static bool IsBackground;

        #endregion

        #region Push notifications and app links

        public static string FCMToken;
        public static string DeepLinkURL;
        public static bool OpenedFromNotification;
        public static bool ShowWhatsNewFromNotification;
        public static string GatewayIdFromNotification;
        public static string DeviceIdFromNotification;
        public static string EndpointIdFromNotification;
        public static string AlertIdFromNotification;

        /// <summary>
        /// Alert ids already opened from a notification, so a repeated tap opens nothing.
        /// </summary>
        public static List<string> AlreadyNavigatedAlert;

        #endregion

        /// <summary>
        /// Set when the signed-in user's document number needs an update.
        /// </summary>
        public static bool IsExtensionDocumentNumberInvalid;

        /// <summary>
        /// The backend connection every service sends its requests through.
        /// </summary>
        public static IBackendHandler WebsocketManager;

        public DALROFENState State { get; set; }

        public BackendHandlerRunner BackendHandlerRunner { get; set; }

        /// <summary>
        /// A page's periodic timer, stopped while the app is in the background.
        /// </summary>
        public DeviceTimer DeviceTimer { get; set; }

        public bool CameraPageOpened { get; set; }

        /// <summary>
        /// Pages that must refresh on resume add themselves here.
        /// </summary>
        public EventHandler OnResumeHandler;

        private readonly IBootstrapAppService bootstrapAppService;

        public App()
        {
            // The app-wide styles (what an App.xaml would hold), there before the first page is built;
            // LoadThemesAsync replaces them with the chosen theme later.
            Resources = new ZenriDex.ThemeResources.DALROFENStyles();
            bootstrapAppService = new BootstrapAppService();

            bootstrapAppService.BootstrapAppAsync();
            bootstrapAppService.LoadBaseThemeAsync();
            bootstrapAppService.LoadThemesAsync();
            bootstrapAppService.SubscribeToEventsAsync();
            bootstrapAppService.SubscribeToPushNotifications();
            bootstrapAppService.GetStartupPage();
        }

        protected override async void OnStart()
        {
            await bootstrapAppService.OnAppStartAsync();
        }

        protected override async void OnSleep()
        {
            await bootstrapAppService.OnAppBackgroundAsync();
        }

        protected override async void OnResume()
        {
            await bootstrapAppService.OnAppForegroundAsync();
        }

        protected override async void OnAppLinkRequestReceived(Uri uri)
        {
            base.OnAppLinkRequestReceived(uri);
            await bootstrapAppService.OnAppLinkRequestReceived(uri);
        }
    }
}
