/*
 * Runs the app's startup and lifecycle work on top of Xamarin.Forms services. BootstrapAppAsync
 * registers the backend factory and sets App.State and BackendHandlerRunner, which
 * ClearCacheIfRequired and OnAppStartAsync then use, so it runs before them. Push notifications
 * are recorded by OnPushNotificationOpened in static App fields. These fields are consumed right
 * away when the app is active or in the background, and otherwise later by OpenStoredNotification
 * on connect or resume. The Launch* methods clear them once a page opens. The version that
 * LaunchWhatsNewPage stores as last_acknowledged_version is what ClearCacheIfRequired compares on
 * the next bootstrap.
 */
namespace ZenriDex.Core
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using global::ZenriDex.Analytics;
    using global::ZenriDex.Data;
    using global::ZenriDex.Data.Configuration;
    using global::ZenriDex.Data.Gateway;
    using global::ZenriDex.Data.Rules;
    using global::ZenriDex.Helper;
    using global::ZenriDex.Manager.Theme;
    using global::ZenriDex.Manager.Theme.Models;
    using global::ZenriDex.Models.Gateway;
    using global::ZenriDex.Models.Responses;
    using global::ZenriDex.PlatformInterfaces;
    using global::ZenriDex.State;
    using global::ZenriDex.ThemeResources;
    using global::ZenriDex.Views;
    using global::ZenriDex.Views.Launch;
    using Plugin.FirebasePushNotification;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Application = Xamarin.Forms.Application;
    using Device = Xamarin.Forms.Device;

    /// <summary>
    /// Implementation of bootstrap application service
    /// </summary>
    public class BootstrapAppService : IBootstrapAppService
    {
        /// <summary>
        /// Logger resolved once in the constructor from ILogManager and used by the lifecycle, push
        /// and link handlers.
        /// </summary>
        private ILogger _logger;

        private ISimpleStorage simpleStorage;

        private IConfigurationService _configurationService;

        /// <summary>
        /// Guards the check-and-clear of App.OpenedFromNotification in LaunchDeviceDetailsPage and
        /// LaunchAlertDetailsPage. A push can start both an alert and a device open from different
        /// threads; only the first to take the lock finds the flag set and navigates.
        /// </summary>
        private readonly object objLock = new object();

        /// <summary>
        /// All three services come from DependencyService at construction, so they must be
        /// registered before this service is created.
        /// </summary>
        public BootstrapAppService()
        {
            _logger = DependencyService.Get<ILogManager>().GetLog();
            simpleStorage = DependencyService.Get<ISimpleStorage>();
            _configurationService = DependencyService.Get<IConfigurationService>();
        }

        /// <summary>
        /// Clears cached lists when the app version has moved past the version last acknowledged
        /// through the what's new page. If last_acknowledged_version was never stored, nothing is
        /// removed.
        /// </summary>
        private void ClearCacheIfRequired()
        {
            if (simpleStorage.HasKey("last_acknowledged_version"))
            {
                var appVersion = DependencyService.Get<IPlatformInfo>().GetVersion().Split('.');
                var lastAcknowledgedVersion = simpleStorage.Get("last_acknowledged_version").Split('.');

                // Parts are compared position by position, and any app part larger than the stored
                // part at the same index triggers the reset. Missing stored parts count as 0.
                // Example: app 2.4.1 against stored 2.4 gives index 2 as 1 > 0, so a reset. A
                // non-numeric part makes int.Parse throw, and nothing in this method catches it.
                var needsCacheReset = appVersion.Select((value, index) => new { value = int.Parse(value), index })
                    .Any(item => int.Parse(lastAcknowledgedVersion.ElementAtOrDefault(item.index) ?? "0") < item.value);

                // Each RemoveAsync task is started but not awaited, so removal may still be
                // running when BootstrapAppAsync continues.
                if(needsCacheReset)
                {
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.RULE_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.DEVICE_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.ALL_HISTORY_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.EVENTS_HISTORY_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.RULES_HISTORY_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.ALERTS_HISTORY_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.REPORTS_HISTORY_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.ROOMS_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.SMART_WIDGET_LIST);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.QUICKVIEW_WIDGETS);
                    ((App)Application.Current).State.StorageService.RemoveAsync(global::ZalsaTor.Storage.StorageKey.GROUPED_DEVICE_LIST);
                }
            }
        }

        /// <summary>
        /// Wires the backend factory, app state, locale and analytics fallback, and clears caches
        /// when the version has changed.
        /// </summary>
        public async Task BootstrapAppAsync()
        {
            Helper.Log($"{new string('-',80)}>> BootstrapAppAsync");
            Helper.Log($"Getting SimpleStorage--");

            // Registration has to come before the Get calls below that read BackendHandler and
            // BackendHandlerRunner from the factory.
            DependencyService.Register<BackendServicesFactory>();
            App.WebsocketManager = DependencyService.Get<BackendServicesFactory>().BackendHandler;
            ((App)Application.Current).State = (DALROFENState)DependencyService.Get<IROCState>();

            ClearCacheIfRequired();

            // Locale is taken from the platform and applied only on iOS and Android; other
            // platforms keep the default culture.
            if (Device.RuntimePlatform == "iOS" || Device.RuntimePlatform == "Android")
            {
                Helper.Log($"Setting Locale--");
                CultureInfo ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
                DependencyService.Get<ILocalize>().SetLocale(ci);
                Helper.Log("Done setting Locale--");
            }

            // A failure here is only logged, so BackendHandlerRunner is not set by this call,
            // while OnAppStartAsync and the AuthenticatedEvent handler later call StartAsync on
            // it.
            try
            {
                ((App)Application.Current).BackendHandlerRunner = DependencyService.Get<BackendServicesFactory>().BackendHandlerRunner;
            }
            catch (Exception ex)
            {
                Helper.Log($"Exception while setting BackendHandlerRunner: " + ex);
            }

            // Registers NullAnalytics only when no IAnalytics is available, so later
            // Get<IAnalytics>() calls, such as those in the gateway-switch error paths, receive an
            // instance.
            if (DependencyService.Get<IAnalytics>() == null)
            {
                DependencyService.Register<IAnalytics, NullAnalytics>();
            }
            Helper.Log($"{new string('-', 80)}>> Finished BootstrapAppAsync");
        }

        /// <summary>
        /// Shows AppInitScreen on the UI thread. The CONNECTED_EVENT handler treats this page as a
        /// first-start state and replaces it with LandingPage.
        /// </summary>
        public Task GetStartupPage()
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                Helper.Log($"{new string('-', 80)}>> GetStartupPage");
                ((App)Application.Current).MainPage = new AppInitScreen();
                Helper.Log($"{new string('-', 80)}>> Finished GetStartupPage");
            });
        }

        /// <summary>
        /// Only logs and completes at once.
        /// </summary>
        public Task LoadBaseThemeAsync()
        {
            Helper.Log($"{new string('-', 80)}>> LoadBaseThemeAsync");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds the style dictionary on a worker thread, then assigns it and loads the theme on
        /// the main thread. With no stored theme, Themes.System is loaded with true; otherwise the
        /// stored value is cast to Themes and loaded with false.
        /// </summary>
        public Task LoadThemesAsync()
        {
            return Task.Run(async () =>
            {
                Helper.Log($"{new string('-', 80)}>> LoadThemesAsync");
                var resources = new DALROFENStyles();
                await Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(() =>
                {
                    Application.Current.Resources = resources;
                    var currentTheme = _configurationService.GetCurrentAppTheme();
                    if (currentTheme is null)
                    {
                        DependencyService.Get<IThemeManager>().LoadTheme(Themes.System, true);
                    }
                    else
                    {
                        DependencyService.Get<IThemeManager>().LoadTheme((Themes)currentTheme, false);
                    }
                });
                Helper.Log($"{new string('-', 80)}>> Finished LoadThemesAsync");
            });
        }

        /// <summary>
        /// Registers handlers for backend connection, authentication and authentication requests on
        /// the messaging center.
        /// </summary>
        public Task SubscribeToEventsAsync()
        {
            return Task.Run(() =>
            {
                // Unsubscribing this instance first means repeated calls leave one handler per
                // message instead of stacking duplicates.
                MessagingCenter.Unsubscribe<object>(this, Constants.BackendConnection.CONNECTED_EVENT);
                MessagingCenter.Unsubscribe<object>(this, "AuthenticatedEvent");
                MessagingCenter.Unsubscribe<object>(this, "RequestAuthenticationEvent");
                Helper.Log($"{new string('-', 80)}>> SubscribeToEventsAsync");

                // Runs on each backend connection: checks the document number, moves first-start
                // screens to LandingPage, acts on any stored push, and checks for app updates.
                MessagingCenter.Subscribe<object>(this, Constants.BackendConnection.CONNECTED_EVENT, async sender =>
                {
                    // The result is kept in App.IsExtensionDocumentNumberInvalid. The update
                    // prompt is shown only when LandingPage is already the main page.
                    App.IsExtensionDocumentNumberInvalid = DependencyService.Get<IDniCheckService>().DoesUserHasInvalidDocumentNumber();
                    if (App.IsExtensionDocumentNumberInvalid && ((App)Application.Current).MainPage is LandingPage)
                    {
                        DependencyService.Get<IDniCheckService>().AskUserToUpdateExtensionNumber();
                    }
                    
                    // Only on first login after app download
                    if (((App)Application.Current).MainPage is NavigationPage {CurrentPage: OAuthPage2} || ((App)Application.Current).MainPage is OAuthPage2 || ((App)Application.Current).MainPage is AppInitScreen || (((App)Application.Current).MainPage.Navigation.ModalStack.FirstOrDefault() as NavigationPage)?.CurrentPage is OAuthPage2)
                    {
                        Helper.Log($"Simple Storage for First use");
                        DependencyService.Get<ISimpleStorage>().Put("first_time_login", "true");
                        Helper.Log($"Done putting info for first time use----");
                    }

                    // This repeats the four first-start cases above: OAuthPage2 directly, wrapped
                    // in a NavigationPage or as the first modal, or AppInitScreen.
                    // OpenStoredNotification runs only after LandingPage has been assigned,
                    // because it requires the main page to be a FlyoutPage.
                    if (((App)Application.Current).MainPage is NavigationPage {CurrentPage: OAuthPage2} || ((App)Application.Current).MainPage is OAuthPage2 || ((App)Application.Current).MainPage is AppInitScreen || (((App)Application.Current).MainPage.Navigation.ModalStack.FirstOrDefault() as NavigationPage)?.CurrentPage is OAuthPage2)
                    {
                        await MainThread.InvokeOnMainThreadAsync(() =>
                        {
                            Helper.Log("About to open login page---");
                            ((App)Application.Current).MainPage = new LandingPage();
                            Helper.Log("Opend Login page---");
                        });
                        OpenStoredNotification();
                    }

                    // Runs on every connection, whatever page is showing.
                    DependencyService.Get<IAppUpdate>().CheckForUpdate();
                });

                // The StartAsync task is not awaited; the handler returns at once.
                MessagingCenter.Subscribe<object>(this, "AuthenticatedEvent", (sender) =>
                {
                    ((App)Application.Current).BackendHandlerRunner.StartAsync();
                });

                // Swaps the main page for a login page unless an OAuth or login page is already
                // showing.
                MessagingCenter.Subscribe<object>(this, "RequestAuthenticationEvent", async sender =>
                {
                    // Returning early when a login or OAuth page is current keeps repeated
                    // requests from rebuilding the login page.
                    if (((App)Application.Current).MainPage is NavigationPage {CurrentPage: OAuthPage2} || ((App)Application.Current).MainPage is OAuthPage2 || ((App)Application.Current).MainPage is NavigationPage {CurrentPage: LoginPage} || ((App)Application.Current).MainPage is NavigationPage {CurrentPage: LoginPageV2} || (((App)Application.Current).MainPage.Navigation.ModalStack.FirstOrDefault() as NavigationPage)?.CurrentPage is OAuthPage2)
                    {
                        return;
                    }

                    await MainThread.InvokeOnMainThreadAsync(() =>
                    {
                        Helper.Log($"Before RequestAuthontication");
                        // Both choices are wrapped in a NavigationPage, which is the shape the
                        // early-return check above matches. Lazy.Value is read at once, so
                        // LoginPage is built immediately.
                        if (DependencyService.Get<IConfigurationService>().ShouldShowLoginPageV2())
                        {
                            ((App)Application.Current).MainPage = new NavigationPage(new LoginPageV2());
                        }
                        else
                        {
                            ((App)Application.Current).MainPage = new NavigationPage(new Lazy<LoginPage>(() => new LoginPage()).Value);
                        }
                        Helper.Log($"AFTER RequestAuthontication---");
                    });
                });
                Helper.Log($"{new string('-', 80)}>> Finished SubscribeToEventsAsync");
            });
        }

        /// <summary>
        /// Marks the first load, then starts the backend runner only when the app is not in the
        /// background.
        /// </summary>
        public async Task OnAppStartAsync()
        {
            ((App)Application.Current).State.FirstLoad = true;

            Helper.Log($"{new string('-', 80)}>> OnAppStartAsync");
            _logger.Debug("DalrofenCoreApp.OnStart");

            if (!App.IsBackground)
            {
                _logger.Debug($"{new string('-', 80)}>> StartAsync");
                await ((App)Application.Current).BackendHandlerRunner.StartAsync();
                _logger.Debug($"{new string('-', 80)}>> StartAsync finished");
            }
            Helper.Log($"{new string('-',80)}>> Finished OnAppStartAsync");
        }

        /// <summary>
        /// Asks for an in-app review through REQUEST_IN_APP_REVIEW, sending at most one message.
        /// Devices are checked before rules.
        /// </summary>
        private async Task CheckForAppReview()
        {
            var inAppReviewService = DependencyService.Get<IInAppReview>();
            // Any missing link from App to the device data yields 0 devices rather than throwing.
            var deviceCount = ((App)Application.Current)?.State?.Devices?.data?.Count ?? 0;

            // Rules are fetched even when the device check below already succeeds.
            IReadOnlyCollection<GetRulesDatum> rules = await DependencyService.Get<IRuleService>().GetRulesReadOnly();

            // Example: with 5 devices and 12 rules, if the "devices" check fails but the "rules"
            // check passes for 12, the message carries ("rules", 12).
            if (inAppReviewService.IsAppReviewEnabled("devices", deviceCount))
            {
                MessagingCenter.Send<object, Tuple<string, int>>(this, "REQUEST_IN_APP_REVIEW",
                    new Tuple<string, int>("devices", deviceCount));
            }
            else if (rules != null && inAppReviewService.IsAppReviewEnabled("rules", rules.Count))
            {
                MessagingCenter.Send<object, Tuple<string, int>>(this, "REQUEST_IN_APP_REVIEW",
                    new Tuple<string, int>("rules", rules.Count));
            }
        }

        /// <summary>
        /// On Android only, announces ONSLEEP and stops the backend runner, without awaiting it,
        /// and the device timer. Other platforms do nothing here.
        /// </summary>
        public Task OnAppBackgroundAsync()
        {
            Helper.Log($"{new string('-', 80)}>> OnAppBackgroundAsync");
            if (Device.RuntimePlatform == "Android")
            {
                MessagingCenter.Send<object, bool>(this, "ONSLEEP", true);
                ((App)Application.Current).BackendHandlerRunner?.StopAsync();
                ((App)Application.Current).DeviceTimer?.Stop();
            }
            Helper.Log($"{new string('-', 80)}>> Finished OnAppBackgroundAsync");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Restores platform resume work, acts on any stored push, resumes the gateway service and
        /// backend, then awaits the review check.
        /// </summary>
        public async Task OnAppForegroundAsync()
        {
            Helper.Log($"{new string('-', 80)}>> OnAppForegroundAsync");
            if (Device.RuntimePlatform == "iOS")
            {
                ((App)Application.Current)?.OnResumeHandler?.Invoke(this, EventArgs.Empty);
            }

            // Restarts the timer that OnAppBackgroundAsync stopped on Android.
            if (Device.RuntimePlatform == "Android")
            {
                if (((App)Application.Current)?.DeviceTimer != null)
                {
                    ((App)Application.Current)?.DeviceTimer.Start();
                }
            }

            // A push opened while the app was not active is handled here, provided a FlyoutPage is
            // showing.
            OpenStoredNotification();

            var gatewayService = DependencyService.Get<IGatewayService>();
            gatewayService.OnApplicationResume();
            ((App)Application.Current)?.BackendHandlerRunner?.StartAsync();

            await CheckForAppReview();

            Helper.Log($"{new string('-', 80)}>> Finished OnAppForegroundAsync");
        }

        /// <summary>
        /// Keeps the latest token in App.FCMToken on each refresh.
        /// </summary>
        void OnTokenRefresh(object source, FirebasePushNotificationTokenEventArgs e)
        {
            App.FCMToken = e.Token;
            _logger.Info("Refreshed FCM token");
        }

        /// <summary>
        /// Records what an opened push points to in static App fields, and opens it right away only
        /// when the app state is Inactive or Background and a FlyoutPage is showing. Otherwise
        /// OpenStoredNotification picks it up later.
        /// </summary>
        void OnPushNotificationOpened(object source, FirebasePushNotificationResponseEventArgs e)
        {
            _logger.Debug("On Push Notification opened");
            var appStateService = DependencyService.Get<IGetApplicationState>();

            // A what's new push sets both flags and returns, so its data never reaches the
            // gateway, device or alert handling below.
            if (e.Data.ContainsKey("type") && e.Data["type"].ToString() == "whats_new")
            {
                App.OpenedFromNotification = true;
                App.ShowWhatsNewFromNotification = true;

                if (!App.IsBackground && Application.Current.MainPage is FlyoutPage)
                {
                    // Otherwise kept for OpenStoredNotification, which opens it on resume.
                    if (appStateService.GetState() == ApplicationState.Inactive || appStateService.GetState() == ApplicationState.Background)
                    {
                        App.OpenedFromNotification = false;
                        App.ShowWhatsNewFromNotification = false;
                        LaunchWhatsNewPage();
                    }
                }
                return;
            }

            // Alert ids already handled are remembered for the process lifetime. A second open
            // with the same aId returns before any flag changes, and the list is never cleared in
            // this file.
            if (e.Data.ContainsKey("aId") && e.Data["aId"] != null)
            {
                var alertId = e.Data["aId"].ToString();
                if (App.AlreadyNavigatedAlert == null)
                {
                    App.AlreadyNavigatedAlert = new System.Collections.Generic.List<string>();
                }

                if (App.AlreadyNavigatedAlert.Contains(alertId))
                {
                    return;
                }

                App.AlreadyNavigatedAlert.Add(alertId);
            }

            // The flag is set only when a gateway id comes with an alert id or a device id. Every
            // other push sets it to false, which also drops any earlier pending open.
            if (e.Data.ContainsKey("gId") && e.Data["gId"] != null && e.Data.ContainsKey("aId") && e.Data["aId"] != null)
            {
                App.OpenedFromNotification = true;
            }
            else if (e.Data.ContainsKey("gId") && e.Data["gId"] != null && e.Data.ContainsKey("deviceId") && e.Data["deviceId"] != null)
            {
                App.OpenedFromNotification = true;
            }
            else
            {
                App.OpenedFromNotification = false;
            }

            // Ids are copied only when present. An absent key leaves the value from an earlier
            // push in place.
            if (e.Data.ContainsKey("gId") && e.Data["gId"] != null)
            {
                App.GatewayIdFromNotification = e.Data["gId"].ToString();
            }

            if (e.Data.ContainsKey("deviceId") && e.Data["deviceId"] != null)
            {
                App.DeviceIdFromNotification = e.Data["deviceId"].ToString();
            }

            if (e.Data.ContainsKey("endpointId") && e.Data["endpointId"] != null)
            {
                App.EndpointIdFromNotification = e.Data["endpointId"].ToString();
            }

            // When both the device and alert blocks below start an open for one push, the first
            // Launch* call to take objLock clears OpenedFromNotification, so the other does not
            // navigate.
            if (!string.IsNullOrEmpty(App.DeviceIdFromNotification) && !string.IsNullOrEmpty(App.GatewayIdFromNotification))
            {
                if (appStateService.GetState() == ApplicationState.Inactive || appStateService.GetState() == ApplicationState.Background)
                {
                    if (Application.Current.MainPage is FlyoutPage)
                    {
                        _ = Task.Run(OpenDeviceFromNotificationAsync);
                    }
                }
            }

            // The alert id is stored only together with a gateway id, which OpenStoredNotification
            // and LaunchAlertDetailsPage also need.
            if (e.Data.ContainsKey("aId") && e.Data["aId"] != null && !string.IsNullOrEmpty(App.GatewayIdFromNotification))
            {
                App.AlertIdFromNotification = e.Data["aId"].ToString();

                if (appStateService.GetState() == ApplicationState.Inactive || appStateService.GetState() == ApplicationState.Background)
                {
                    if (Application.Current.MainPage is FlyoutPage)
                    {
                        _ = Task.Run(OpenAlertFromNotificationAsync);
                    }
                }
            }
        }

        /// <summary>
        /// Attached in SubscribeToPushNotifications, but received notifications take no action
        /// here.
        /// </summary>
        void OnPushNotificationReceived(object source, FirebasePushNotificationDataEventArgs e)
        {
        }

        /// <summary>
        /// A null uri is ignored. An outdated link opens the store page and, if a processed uri is
        /// returned, is still processed. Any exception is only logged.
        /// </summary>
        public async Task OnAppLinkRequestReceived(Uri uri)
        {
            if (uri != null)
            {
                try
                {
                    var (processedUri, isOutdated) = await DependencyService.Get<IPlatformInfo>().GetDynamicLinkAsync(uri);

                    if (isOutdated)
                    {
                        await Helper.LaunchExternalBrowser(DependencyService.Get<IPlatformInfo>().GetAppStoreUrl());
                    }

                    if (processedUri != null)
                    {
                        App.DeepLinkURL = processedUri.ToString();
                        DependencyService.Get<IDynamicLinkProcessorFactory>().ProcessDynamicLink(processedUri);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error($"Error in {nameof(App)}.{nameof(OnAppLinkRequestReceived)}: {ex}");
                }
            }
        }

        /// <summary>
        /// Acts on the push OnPushNotificationOpened stored for later, once the landing page is up (after a start and on
        /// resume), as the handling of a push opened in the background does: what's new, or the push's home and then its
        /// alert or device.
        /// </summary>
        private void OpenStoredNotification()
        {
            // A FlyoutPage main page is required because the Launch* methods navigate inside its
            // detail page. Order of precedence: what's new, then alert, then device.
            if (!App.OpenedFromNotification || !(Application.Current.MainPage is FlyoutPage))
            {
                return;
            }

            if (App.ShowWhatsNewFromNotification)
            {
                App.OpenedFromNotification = false;
                App.ShowWhatsNewFromNotification = false;
                LaunchWhatsNewPage();
            }
            else if (!string.IsNullOrEmpty(App.AlertIdFromNotification) && !string.IsNullOrEmpty(App.GatewayIdFromNotification))
            {
                _ = OpenAlertFromNotificationAsync();
            }
            else if (!string.IsNullOrEmpty(App.DeviceIdFromNotification) && !string.IsNullOrEmpty(App.GatewayIdFromNotification))
            {
                _ = OpenDeviceFromNotificationAsync();
            }
        }

        /// <summary>
        /// Switches to the push's home unless it is the selected one, waits for its devices and opens the push's device.
        /// </summary>
        private async Task OpenDeviceFromNotificationAsync()
        {
            // Switches gateways only when one is selected and it differs from the push's. With no
            // selected gateway, the device page is opened without a switch.
            var gatewayService = DependencyService.Get<IGatewayService>();
            if (gatewayService.GetSelectedGateway() != null &&
                gatewayService.GetSelectedGateway().gatewayId != App.GatewayIdFromNotification)
            {
                try
                {
                    // Listening before the switch, which loads the home's devices.
                    var gatewayChangeListener = new TaskCompletionSource<bool>();

                    // The handler completes the wait once and removes itself; TrySetResult
                    // tolerates a second call. The await below completes only once DEVICES_CHANGED
                    // is sent.
                    MessagingCenter.Subscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED, (x, y) =>
                    {
                        gatewayChangeListener.TrySetResult(true);
                        MessagingCenter.Unsubscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED);
                    });

                    // The stored selected_gateway_id is written before SelectGatewayAsync is
                    // called.
                    simpleStorage.Put("selected_gateway_id", App.GatewayIdFromNotification);
                    await DependencyService.Get<IGatewayService>().SelectGatewayAsync(App.GatewayIdFromNotification, true);

                    await gatewayChangeListener.Task;
                }
                catch (Exception ex)
                {
                    // Logging and tracking run on a worker thread and a toast is shown. The device
                    // page is still attempted afterwards.
                    _ = Task.Run(() =>
                    {
                        DependencyService.Get<ILogManager>().GetLog().Error(ex.ToString(), groups: LogsToWrite.DataLogs);
                        DependencyService.Get<IAnalytics>().TrackError(Helper.GetLocalizedString("msg_select_gateway_error"));
                    });
                    Helper.ShowToast("msg_select_gateway_error");
                }
            }


            // In the background no page opens and OpenedFromNotification stays set, so
            // OpenStoredNotification retries on the next foreground.
            if (!App.IsBackground)
            {
                LaunchDeviceDetailsPage(App.DeviceIdFromNotification);
            }
        }

        /// <summary>
        /// Switches to the push's home unless it is the selected one and opens the push's alert.
        /// </summary>
        private async Task OpenAlertFromNotificationAsync()
        {
            // Same switch as the device path, but it does not wait for DEVICES_CHANGED before
            // opening the alert.
            var gatewayService = DependencyService.Get<IGatewayService>();
            if (gatewayService.GetSelectedGateway() != null &&
                gatewayService.GetSelectedGateway().gatewayId != App.GatewayIdFromNotification)
            {
                try
                {
                    simpleStorage.Put("selected_gateway_id", App.GatewayIdFromNotification);
                    await DependencyService.Get<IGatewayService>().SelectGatewayAsync(App.GatewayIdFromNotification, true);
                }
                catch (Exception ex)
                {
                    _ = Task.Run(() =>
                    {
                        DependencyService.Get<ILogManager>().GetLog().Error(ex.ToString(), groups: LogsToWrite.DataLogs);
                        DependencyService.Get<IAnalytics>().TrackError(Helper.GetLocalizedString("msg_select_gateway_error"));
                    });
                    Helper.ShowToast("msg_select_gateway_error");
                }
            }


            if (!App.IsBackground)
            {
                LaunchAlertDetailsPage();
            }
        }

        /// <summary>
        /// Pushes WhatsNewPage modally on the flyout's detail navigation, then records the current
        /// version as last_acknowledged_version. If the main page is not a FlyoutPage with a
        /// NavigationPage detail, nothing happens, although callers have already cleared the flags.
        /// </summary>
        private void LaunchWhatsNewPage()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (Application.Current.MainPage is FlyoutPage flyoutPage &&
                    flyoutPage.Detail is NavigationPage detailPage)
                {
                    await detailPage.Navigation.PushModalAsync(new WhatsNewPage(true));

                    DependencyService.Get<ISimpleStorage>().Put("last_acknowledged_version",
                        DependencyService.Get<IPlatformInfo>().GetVersion());
                }
            });
        }

        /// <summary>
        /// Clears OpenedFromNotification under objLock, then navigates on the main thread. The
        /// gateway, endpoint and device ids are cleared only when the gateway is in the list and
        /// the page opens; otherwise they stay while the flag is already cleared.
        /// </summary>
        private void LaunchDeviceDetailsPage(string deviceId)
        {
            var gatewayService = DependencyService.Get<IGatewayService>();

            lock (objLock)
            {
                if (App.OpenedFromNotification)
                {
                    App.OpenedFromNotification = false;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (Application.Current.MainPage is FlyoutPage flyoutPage &&
                            flyoutPage.Detail is NavigationPage detailPage)
                        {
                            if (gatewayService.HasGatewayIdInList(App.GatewayIdFromNotification))
                            {
                                Helper.NavigatePage(new DeviceDetailsPage(deviceId));
                                App.GatewayIdFromNotification = null;
                                App.EndpointIdFromNotification = null;
                                App.DeviceIdFromNotification = null;
                            }
                        }

                    });
                }
            }
        }

        /// <summary>
        /// For a gateway that IsObrobexCarGateway accepts, pushes OzomeCarPage for the selected
        /// gateway and alert and keeps GatewayIdFromNotification. Otherwise it opens
        /// AlertDetailsPage and clears the gateway id. The alert id is cleared in both cases, but
        /// only when the gateway is in the list.
        /// </summary>
        private void LaunchAlertDetailsPage()
        {
            var gatewayService = DependencyService.Get<IGatewayService>();
            lock (objLock)
            {
                if (App.OpenedFromNotification)
                {
                    App.OpenedFromNotification = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (Application.Current.MainPage is FlyoutPage flyoutPage && flyoutPage.Detail is NavigationPage detailPage
                            && gatewayService.HasGatewayIdInList(App.GatewayIdFromNotification))
                        {
                            var selectedGateway = gatewayService.GetSelectedGateway();
                            if (selectedGateway != null && gatewayService.IsObrobexCarGateway(selectedGateway.gatewayId))
                            {
                                await detailPage.Navigation.PushAsync(new OzomeCarPage(selectedGateway.gatewayId,
                                    App.AlertIdFromNotification));
                            }
                            else
                            {
                                Helper.NavigatePage(new AlertDetailsPage(App.AlertIdFromNotification, "alert",
                                    App.GatewayIdFromNotification));
                                App.GatewayIdFromNotification = null;
                            }
                            App.AlertIdFromNotification = null;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Unsubscribe to push notifications
        /// </summary>
        public void UnsubscribeToPushNotifications()
        {
            // Removes the three handlers attached by SubscribeToPushNotifications. Removing a
            // handler that is not attached leaves the event unchanged.
            Helper.Log($"{new string('-', 80)}>> UnsubscribeToPushNotifications");
            CrossFirebasePushNotification.Current.OnNotificationReceived -= OnPushNotificationReceived;
            CrossFirebasePushNotification.Current.OnNotificationOpened -= OnPushNotificationOpened;
            CrossFirebasePushNotification.Current.OnTokenRefresh -= OnTokenRefresh;
        }

        /// <summary>
        /// Subscribe to push notifications
        /// </summary>
        public void SubscribeToPushNotifications()
        {
            // Each call attaches another copy of every handler, so two calls without an
            // unsubscribe between them run each handler twice per event.
            Helper.Log($"{new string('-', 80)}>> SubscribeToPushNotifications");

            CrossFirebasePushNotification.Current.OnNotificationReceived += OnPushNotificationReceived;
            CrossFirebasePushNotification.Current.OnNotificationOpened += OnPushNotificationOpened;
            CrossFirebasePushNotification.Current.OnTokenRefresh += OnTokenRefresh;
        }
    }
}
