/*
 * Start-up helpers for the activities: InitServices registers the Android implementations of the
 * platform services with the DependencyService and the custom renderers, and reads App.config, InitApplication sets up the
 * libraries the pages use, GetAppConfigStream opens the App.config asset.
 */
using System.IO;
using Android.App;
using Android.OS;
using PCLAppConfig;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZenriDex.Controls;
using ZenriDex.Droid.DependencyClasses;
using ZenriDex.Droid.Lib.CustomRenderers;
using ZenriDex.Droid.Lib.GeoFence;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.Lib.Helper
{
    /// <summary>
    /// Both entry points go through InitServices: InitApplication calls it and then sets up each UI
    /// library with the activity and its saved state, while InitServices can also run on its own
    /// with no activity. Interfaces are bound to their Android classes in the DependencyService,
    /// some renderers are bound through the Registrar, and App.config is loaded into
    /// ConfigurationManager only while its AppSettings are still null.
    /// </summary>
    public static class AndroidHelper
    {
        /// <summary>
        /// Opens a new stream on each call; the only caller here passes it straight to
        /// ConfigurationManager.Initialise.
        /// </summary>
        public static Stream GetAppConfigStream() => Android.App.Application.Context.Assets.Open("App.config");

        public static void InitServices()
        {
            DependencyService.Register<ILogManager, NLogManager>();
            DependencyService.Register<ISimpleStorage, SimpleStorage>();
            DependencyService.Register<ISecureStorage, DependencyClasses.SecureStorage>();
            // The notification channel is created in this class's constructor, so it exists once
            // the DependencyService first builds an instance.
            DependencyService.Register<INotificationManager, AndroidNotificationManager>();
            DependencyService.Register<IGetApplicationState, GetApplicationState>();
            DependencyService.Register<IForceKeyboardDismissalService, ForceKeyboardDismissalService>();
            DependencyService.Register<IAppVersion, AppVersion>();
            DependencyService.Register<IAppAssembly, AppAssembly>();
            DependencyService.Register<IKeyboardManager, KeyboardManager>();
            DependencyService.Register<IInAppReview, InAppReview>();
            DependencyService.Register<IPermissionRationale, PermissionRationale>();
            DependencyService.Register<ILocalize, Localize>();
            DependencyService.Register<IPlatformInfo, PlatformInfo>();
            DependencyService.Register<IEncryptionManager, EncryptionManager>();
            DependencyService.Register<IFileSystemManager, FileSystemManager>();
            // OAuthWebViewRenderer resolves this each time a page finishes, to read the sign-in
            // cookie.
            DependencyService.Register<ICookieManager, CookieManager>();
            Registrar.Registered.Register(typeof(AsciiKeyboardEntry), typeof(AsciiKeyboardEntryRenderer));
            Registrar.Registered.Register(typeof(NumericKeyboardEntry), typeof(NumericKeyboardEntryRenderer));
            Registrar.Registered.Register(typeof(Editor), typeof(CustomEditorRenderer));
            // This renderer applies only to entries whose Visual is Material; other entries keep
            // their default renderer.
            Registrar.Registered.Register(typeof(Entry), typeof(CustomMaterialEntryRenderer), new[] { typeof(VisualMarker.MaterialVisual) });
            // WebRTCVideoViewRenderer has no ExportRenderer attribute, so this call is what ties
            // it to WebRTCVideoView.
            Registrar.Registered.Register(typeof(WebRTCVideoView), typeof(WebRTCVideoViewRenderer));

            // Keeps a repeated call from re-reading App.config into settings that are already
            // loaded.
            if (ConfigurationManager.AppSettings == null)
            {
                ConfigurationManager.Initialise(GetAppConfigStream());
            }
        }

        public static void InitApplication(Activity activity, Bundle savedInstanceState)
        {
            // Runs first so the services and App.config settings are in place before the libraries
            // below are set up.
            InitServices();
            LibVLCSharp.Forms.Shared.LibVLCSharpFormsRenderer.Init();
            Rg.Plugins.Popup.Popup.Init(activity);
            FormsMaterial.Init(activity, savedInstanceState);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
            OxyPlot.Xamarin.Forms.Platform.Android.PlotViewRenderer.Init();
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            Xamarin.Essentials.Platform.Init(activity, savedInstanceState);
            Xamarin.FormsMaps.Init(activity, savedInstanceState);
        }
    }
}
