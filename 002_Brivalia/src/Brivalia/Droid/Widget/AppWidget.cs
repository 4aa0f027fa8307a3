/*
 * Runs a home-screen widget that shows the selected gateway's state and lets the user switch its
 * smart mode. Each click on the widget sends a broadcast back to this receiver carrying an action
 * string, and OnReceive routes it to a handler. Handlers first paint the widget from cached
 * preferences through SetViewFromCache. When tokens and a cached gateway id exist, they then ask
 * the backend for live gateway info, and the response callback rewrites the cache and repaints. A
 * failed request is retried once after a token refresh; the retry passes refreshOnError as false,
 * so a second failure only shows a localized status message.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZalsaTor.Widget.Backend;
using Xamarin.Forms.Platform.Android;

namespace Brivalia.Droid.Widget
{
    /// <summary>
    /// Registered for APPWIDGET_UPDATE, with provider metadata taken from the appwidgetprovider
    /// XML. The custom click actions arrive as explicit intents built by GetPendingSelfIntent, so
    /// they need no entry in the intent filter.
    /// </summary>
    [BroadcastReceiver(Label = "SMART HOME by brivalia")]
    [IntentFilter(new[] { "android.appwidget.action.APPWIDGET_UPDATE" })]
    [MetaData("android.appwidget.provider", Resource = "@xml/appwidgetprovider")]
    public class AppWidget : AppWidgetProvider
    {
        private ZenriDex.Models.Gateway.GatewayModel gatewayInfo;

        // The culture is read once here, and every localized string this instance looks up uses
        // it.
        public AppWidget()
        {
            BackendClient = new BackendClient();
            Localize = new Localize();
            CurrentCulture = Localize.GetCurrentCultureInfo();
        }

        public Localize Localize { get; set; }

        protected BackendClient BackendClient { get; }

        protected CultureInfo CurrentCulture { get; set; }

        // GetMyMemoryState fills the passed object with this process's state. Any importance other
        // than Foreground counts as background, including states where the app is visible but not
        // focused.
        private bool IsApplicationInBackground()
        {
            var app = new ActivityManager.RunningAppProcessInfo();
            ActivityManager.GetMyMemoryState(app);
            return app.Importance != Importance.Foreground;
        }

        // The base call comes first so that AppWidgetProvider still dispatches the system update
        // action to OnUpdate. The switch then handles only the custom actions sent by
        // RegisterClicks; any other action is ignored here.
        public override void OnReceive(Context context, Intent intent)
        {
            base.OnReceive(context, intent);

            switch (intent.Action)
            {
                case "off":
                case "home":
                case "night":
                case "away":
                    HandleSetSmartModeRequest(context, intent.Action);
                    break;
                case "update":
                    HandleUpdateRequest(context);
                    break;
                case "launch":
                    HandleLaunchRequest(context);
                    break;
            }
        }

        // appWidgetIds is not used: every instance of this provider is updated through its
        // ComponentName. The cached state is painted synchronously, and the live fetch is started
        // without being awaited, so OnUpdate returns before any network result arrives.
        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
            var widgetView = new RemoteViews(context.PackageName, Resource.Layout.appwidget);
            var configuration = GetConfiguration(context);
            var cachedGatewayData = GetCachedGatewayData(context);
            SetViewFromCache(widgetView, configuration, cachedGatewayData);
            RegisterClicks(context, widgetView);
            LoadLocalizations(widgetView);
            appWidgetManager.UpdateAppWidget(new ComponentName(context, Java.Lang.Class.FromType(typeof(AppWidget)).Name), widgetView);
            // The live fetch happens only when the app is not in the foreground.
            if(IsApplicationInBackground())
            {
                CallGetGatewayInfoIfPossibleAsync(context, configuration, cachedGatewayData);
            }
            
        }

        // Uses the application's package name, so this opens the app's own default launch
        // activity.
        protected static void HandleLaunchRequest(Context context)
        {
            var packageName = Android.App.Application.Context.PackageName;
            var intent = context.PackageManager.GetLaunchIntentForPackage(packageName);
            context.StartActivity(intent);
        }

        // Shows the row of mode buttons and hides the message label. ShowStatusLabel does the
        // reverse, so only one of the two panels is visible at a time.
        protected static void ShowSmartModes(RemoteViews widgetView)
        {
            widgetView.SetViewVisibility(Resource.Id.widget_message, ViewStates.Gone);
            widgetView.SetViewVisibility(Resource.Id.widget_smartmodes, ViewStates.Visible);
        }

        protected static void ShowStatusLabel(RemoteViews widgetView)
        {
            widgetView.SetViewVisibility(Resource.Id.widget_message, ViewStates.Visible);
            widgetView.SetViewVisibility(Resource.Id.widget_smartmodes, ViewStates.Gone);
        }

        // The requested mode is written to the cache before the backend call, so the next paint
        // from cache already shows it. refreshOnError is true, which allows one retry after a
        // token refresh.
        protected Task CallChangeSmartModeAsync(Context context, string smartMode)
        {
            WidgetSettings.Set("selected_gateway_smart_mode", smartMode);
            return SetModeAsync(context, GetCachedGatewayData(context).Id, smartMode, true);
        }

        // default(string) is null, so this needs at least one non-null token and a non-empty
        // cached gateway id. Otherwise no request is made and an already completed task is
        // returned.
        protected Task CallGetGatewayInfoIfPossibleAsync(Context context, ZalsaTor.Widget.Configuration configuration, ZalsaTor.Widget.CachedGatewayData cachedGatewayData)
        {
            if((configuration.AccessToken != default(string) || configuration.RefreshToken != default(string)) && !string.IsNullOrEmpty(cachedGatewayData.Id))
            {
                return GetGatewayInfoAsync(context, cachedGatewayData.Id, true);
            }
            else
            {
                return Task.CompletedTask;
            }
        }

        protected ZalsaTor.Widget.CachedGatewayData GetCachedGatewayData(Context context)
        {
            return WidgetSettings.GetCachedGatewayData();
        }

        protected ZalsaTor.Widget.Configuration GetConfiguration(Context context)
        {
            return new WidgetSettings(context).GetConfiguration();
        }

        // Turns the backend's callback API into a Task through a TaskCompletionSource. The error
        // callback either refreshes tokens and retries with refreshOnError false, or shows the
        // error status. The success callback repaints from the response. The result is always
        // true: failures show up only in the widget, never as a faulted task.
        protected Task GetGatewayInfoAsync(Context context, string gatewayId, bool refreshOnError)
        {
            var taskCompletionSource = new TaskCompletionSource<bool>();
            BackendClient.GetGatewayInfoAsync(
                GetConfiguration(context), 
                gatewayId, 
                async widgetStatus => {
                    if(refreshOnError)
                    {
                        await RefreshTokensWithRefreshTokenAndGetGatewayInfoAsync(context, gatewayId);
                    }
                    else
                    {
                        HandleRequestException(context, widgetStatus);
                    }
                    // The task is completed only after the refresh-and-retry chain has finished,
                    // so an awaiting caller sees the whole chain.
                    taskCompletionSource.TrySetResult(true);
                },
                (request, response) => {
                    HandleGatewayInfoResponse(context, request, response);
                    taskCompletionSource.TrySetResult(true);
                });

            return taskCompletionSource.Task;
        }

        // All pending intents share request code 0. They stay distinct because Android compares
        // intent actions when matching PendingIntents. Each intent targets this receiver
        // explicitly.
        protected PendingIntent GetPendingSelfIntent(Context context, string action)
        {
            var intent = new Intent(context, typeof(AppWidget));
            intent.SetAction(action);
            return PendingIntent.GetBroadcast(context, 0, intent, PendingIntentFlags.Immutable);
        }

        // Parses the response with regexes instead of a JSON parser. It takes the first quoted
        // "status" key, with single or double quotes and any whitespace around the colon. The
        // value may contain only letters, digits and + - , . characters. The last group is capture
        // group 1. Example: {"status": "ready", "mode": "home"} gives status "ready", and later
        // mode "home". First() throws when no such field matches.
        protected void HandleGatewayInfoResponse(Context context, string request, string response)
        {
            var widgetView = new RemoteViews(context.PackageName, Resource.Layout.appwidget);
            var status = Regex.Matches(response, @"(?:\""|\')status(?:\""|\')[\s]*:[\s]*(?:\""|\')([0-9a-zA-Z\+\-\,\.]*)(?:\""|\')").Cast<Match>().First().Groups.Cast<Group>().Last().Value;
            // The comparison ignores case, so "ready" and "READY" both select the mode-button
            // panel.
            if(status.ToUpper() == "READY")
            {
                var smartMode = Regex.Matches(
                    response, 
                    @"(?:\""|\')mode(?:\""|\')[\s]*:[\s]*(?:\""|\')([0-9a-zA-Z\+\-\,\.]*)(?:\""|\')")
                        .Cast<Match>()
                        .First()
                        .Groups
                        .Cast<Group>()
                        .Last()
                        .Value;

                WidgetSettings.Set("selected_gateway_status", status);
                WidgetSettings.Set("selected_gateway_smart_mode", smartMode);

                SetButtonToActive(widgetView, smartMode);
                ShowSmartModes(widgetView);
            }
            else
            {
                // For any status other than READY, the stored mode is removed, so the cache holds
                // no mode while the gateway is unreachable.
                WidgetSettings.Set("selected_gateway_status", status);
                WidgetSettings.Unset("selected_gateway_smart_mode");

                widgetView.SetTextViewText(Resource.Id.widget_message,
                    Localize.GetLocalizedString("widget_gateway_unreachable", CurrentCulture));
                ShowStatusLabel(widgetView);
            }

            // UpdateAppWidget replaces the previous view state with this fresh RemoteViews, so
            // click targets and button captions have to be applied again.
            RegisterClicks(context, widgetView);
            LoadLocalizations(widgetView);
            AppWidgetManager.GetInstance(context).UpdateAppWidget(new ComponentName(context, Java.Lang.Class.FromType(typeof(AppWidget)).Name), widgetView);
        }

        // The message key is built from the enum member name. For example,
        // WidgetStatus.not_logged_in becomes "widget_not_logged_in", the same key SetViewFromCache
        // uses.
        protected void HandleRequestException(Context context, ZalsaTor.Widget.WidgetStatus widgetStatus)
        {
            var widgetView = new RemoteViews(context.PackageName, Resource.Layout.appwidget);
            widgetView.SetTextViewText(Resource.Id.widget_message, Localize.GetLocalizedString($"widget_{widgetStatus}", CurrentCulture));
            ShowStatusLabel(widgetView);
            AppWidgetManager.GetInstance(context).UpdateAppWidget(new ComponentName(context, Java.Lang.Class.FromType(typeof(AppWidget)).Name), widgetView);
        }

        // Paints from cache, then fetches live info, then highlights the tapped mode and sends the
        // change. ContinueWith runs whether the fetch succeeded or failed. The fetch may already
        // have repainted with the previous mode, and the continuation then lights the tapped
        // button.
        protected void HandleSetSmartModeRequest(Context context, string smartMode)
        {
            var configuration = GetConfiguration(context);
            var cachedGatewayData = GetCachedGatewayData(context);
            UpdateWidgetFromCache(context, configuration, cachedGatewayData);
            CallGetGatewayInfoIfPossibleAsync(context, configuration, cachedGatewayData).ContinueWith(t => {
                var widgetView = new RemoteViews(context.PackageName, Resource.Layout.appwidget);
                SetButtonToActive(widgetView, smartMode);
                AppWidgetManager.GetInstance(context).UpdateAppWidget(new ComponentName(context, Java.Lang.Class.FromType(typeof(AppWidget)).Name), widgetView);
                // The mode change is started without being awaited.
                CallChangeSmartModeAsync(context, smartMode);
            });
        }

        // Handles the refresh button. Unlike OnUpdate, it fetches live info whether or not the app
        // is in the foreground.
        protected void HandleUpdateRequest(Context context)
        {
            var configuration = GetConfiguration(context);
            var cachedGatewayData = GetCachedGatewayData(context);
            UpdateWidgetFromCache(context, configuration, cachedGatewayData);
            CallGetGatewayInfoIfPossibleAsync(context, configuration, cachedGatewayData);
        }

        // The retry passes refreshOnError as false, so a second failure cannot start another
        // refresh. Any status other than success is shown as a message.
        protected async Task RefreshTokensWithRefreshTokenAndGetGatewayInfoAsync(Context context, string gatewayId)
        {
            var widgetStatus = await RefreshTokensWithRefreshTokenAsync(context);
            switch (widgetStatus)
            {
                case ZalsaTor.Widget.WidgetStatus.success:
                    await GetGatewayInfoAsync(context, gatewayId, false);
                    break;
                default:
                    HandleRequestException(context, widgetStatus);
                    break;
            }
        }

        // Works the same way as the gateway-info variant, but retries the mode change instead.
        protected async Task RefreshTokensWithRefreshTokenAndSetModeAsync(Context context, string gatewayId, string smartMode)
        {
            var widgetStatus = await RefreshTokensWithRefreshTokenAsync(context);
            switch (widgetStatus)
            {
                case ZalsaTor.Widget.WidgetStatus.success:
                    await SetModeAsync(context, gatewayId, smartMode, false);
                    break;
                default:
                    HandleRequestException(context, widgetStatus);
                    break;
            }
        }

        // Returns not_logged_in without a network call when there is no refresh token. New tokens
        // are saved to secure storage only when both are returned. The retry then picks them up,
        // because GetConfiguration reads secure storage on every call. The backend's status is
        // returned as it came.
        protected async Task<ZalsaTor.Widget.WidgetStatus> RefreshTokensWithRefreshTokenAsync(Context context)
        {
            var configuration = GetConfiguration(context);
            if (configuration.RefreshToken == null)
            {
                return ZalsaTor.Widget.WidgetStatus.not_logged_in;
            }
            (var accessToken, var refreshToken, var widgetStatus) = await BackendClient.RefreshTokensWithRefreshTokenAsync(configuration);
            if(accessToken != null && refreshToken != null)
            {
                var tokenStore = new ZenriDex.Authentication.TokenStore(new ZenriDex.Droid.Lib.DependencyClasses.SecureStorage());
                await tokenStore.SetTokenAsync(accessToken);
                await tokenStore.SetRefreshTokenAsync(refreshToken);
            }
            return widgetStatus;
        }

        // The view ids and the action names differ: button_smartmode_active sends "home" and
        // button_smartmode_armed sends "away". SetButtonToActive and OnReceive use the action
        // names.
        protected void RegisterClicks(Context context, RemoteViews widgetView)
        {
            widgetView.SetOnClickPendingIntent(Resource.Id.widget_title, GetPendingSelfIntent(context, "launch"));

            widgetView.SetOnClickPendingIntent(Resource.Id.button_smartmode_update, GetPendingSelfIntent(context, "update"));
            widgetView.SetOnClickPendingIntent(Resource.Id.button_smartmode_off, GetPendingSelfIntent(context, "off"));
            widgetView.SetOnClickPendingIntent(Resource.Id.button_smartmode_active, GetPendingSelfIntent(context, "home"));
            widgetView.SetOnClickPendingIntent(Resource.Id.button_smartmode_night, GetPendingSelfIntent(context, "night"));
            widgetView.SetOnClickPendingIntent(Resource.Id.button_smartmode_armed, GetPendingSelfIntent(context, "away"));
        }

        // Each of the four buttons gets its active icon only when smartMode equals its action
        // string. An empty or unknown mode leaves all four inactive. Both color strings hold the
        // same value, so only the icon marks the active mode.
        protected void SetButtonToActive(RemoteViews widgetView, string smartMode)
        {
            var activeColor = "#FFFFFF";
            var inactiveColor = "#FFFFFF";

            widgetView.SetTextViewCompoundDrawables(Resource.Id.button_smartmode_off, 0, smartMode == "off" ? Resource.Mipmap.ic_off_active : Resource.Mipmap.ic_off, 0, 0);
            widgetView.SetTextColor(Resource.Id.button_smartmode_off, smartMode == "off" ? Xamarin.Forms.Color.FromHex(activeColor).ToAndroid() : Xamarin.Forms.Color.FromHex(inactiveColor).ToAndroid());
            widgetView.SetTextViewCompoundDrawables(Resource.Id.button_smartmode_active, 0, smartMode == "home" ? Resource.Mipmap.ic_home_active : Resource.Mipmap.ic_home, 0, 0);
            widgetView.SetTextColor(Resource.Id.button_smartmode_active, smartMode == "home" ? Xamarin.Forms.Color.FromHex(activeColor).ToAndroid() : Xamarin.Forms.Color.FromHex(inactiveColor).ToAndroid());
            widgetView.SetTextViewCompoundDrawables(Resource.Id.button_smartmode_night, 0, smartMode == "night" ? Resource.Mipmap.ic_night_active : Resource.Mipmap.ic_night, 0, 0);
            widgetView.SetTextColor(Resource.Id.button_smartmode_night, smartMode == "night" ? Xamarin.Forms.Color.FromHex(activeColor).ToAndroid() : Xamarin.Forms.Color.FromHex(inactiveColor).ToAndroid());
            widgetView.SetTextViewCompoundDrawables(Resource.Id.button_smartmode_armed, 0, smartMode == "away" ? Resource.Mipmap.ic_armed_active : Resource.Mipmap.ic_armed, 0, 0);
            widgetView.SetTextColor(Resource.Id.button_smartmode_armed, smartMode == "away" ? Xamarin.Forms.Color.FromHex(activeColor).ToAndroid() : Xamarin.Forms.Color.FromHex(inactiveColor).ToAndroid());
        }

        // Returns the backend task directly, with no TaskCompletionSource. The success callback
        // does nothing, because the caller has already highlighted the chosen button.
        protected Task SetModeAsync(Context context, string gatewayId, string smartMode, bool refreshOnError)
        {
            return BackendClient.SetModeAsync(GetConfiguration(context), gatewayId, smartMode, 
                async widgetStatus =>
                {
                    if(refreshOnError)
                    {
                        await RefreshTokensWithRefreshTokenAndSetModeAsync(context, gatewayId, smartMode);
                    }
                    else
                    {
                        HandleRequestException(context, widgetStatus);
                    }
                },
                (request, response) => { return; });
        }


        // Checks conditions in this order: no tokens gives "not logged in"; no gateway id gives
        // "no gateways"; a non-empty kind other than GATEWAY gives "not a physical gateway"; a
        // status other than READY shows the gateway name with "unreachable"; otherwise the name is
        // shown with the mode buttons. An empty kind counts as a gateway, and an empty status
        // counts as unreachable.
        protected void SetViewFromCache(RemoteViews widgetView, ZalsaTor.Widget.Configuration configuration, ZalsaTor.Widget.CachedGatewayData cachedGatewayData)
        {
            if (configuration.AccessToken == null && configuration.RefreshToken == null)
            {
                widgetView.SetTextViewText(Resource.Id.widget_text, Localize.GetLocalizedString("widget_default_title", CurrentCulture));
                widgetView.SetTextViewText(Resource.Id.widget_message, Localize.GetLocalizedString("widget_not_logged_in", CurrentCulture));
                ShowStatusLabel(widgetView);
            }
            else
            {
                if(string.IsNullOrEmpty(cachedGatewayData.Id))
                {
                    widgetView.SetTextViewText(Resource.Id.widget_text, Localize.GetLocalizedString("widget_default_title", CurrentCulture));
                    widgetView.SetTextViewText(Resource.Id.widget_message, Localize.GetLocalizedString("widget_no_gateways", CurrentCulture));
                    ShowStatusLabel(widgetView);
                }
                else
                {
                    if (!string.IsNullOrEmpty(cachedGatewayData.Kind) && cachedGatewayData.Kind.ToUpper() != "GATEWAY")
                    {
                        widgetView.SetTextViewText(Resource.Id.widget_text, Localize.GetLocalizedString("widget_default_title", CurrentCulture));
                        widgetView.SetTextViewText(Resource.Id.widget_message, Localize.GetLocalizedString("widget_not_a_physical_gateway", CurrentCulture));
                        ShowStatusLabel(widgetView);
                    }
                    else
                    {
                        if (cachedGatewayData.Status.ToUpper() != "READY")
                        {
                            widgetView.SetTextViewText(Resource.Id.widget_text, cachedGatewayData.Name);
                            widgetView.SetTextViewText(Resource.Id.widget_message, Localize.GetLocalizedString("widget_gateway_unreachable", CurrentCulture));
                            ShowStatusLabel(widgetView);
                        }
                        else
                        {
                            widgetView.SetTextViewText(Resource.Id.widget_text, cachedGatewayData.Name);
                            SetButtonToActive(widgetView, cachedGatewayData.SmartMode);
                            ShowSmartModes(widgetView);
                        }
                    }
                }
            }
        }

        // Builds a full fresh view from cache and pushes it to every widget instance.
        protected void UpdateWidgetFromCache(Context context, ZalsaTor.Widget.Configuration configuration, ZalsaTor.Widget.CachedGatewayData cachedGatewayData)
        {
            var widgetView = new RemoteViews(context.PackageName, Resource.Layout.appwidget);
            SetViewFromCache(widgetView, configuration, cachedGatewayData);
            RegisterClicks(context, widgetView);
            LoadLocalizations(widgetView);
            AppWidgetManager.GetInstance(context).UpdateAppWidget(new ComponentName(context, Java.Lang.Class.FromType(typeof(AppWidget)).Name), widgetView);
        }

        // The caption keys follow the view names ("mode_active", "mode_armed"), not the action
        // strings.
        private void LoadLocalizations(RemoteViews widgetView)
        {
            widgetView.SetTextViewText(Resource.Id.button_smartmode_off, Localize.GetLocalizedString("mode_off", CurrentCulture));
            widgetView.SetTextViewText(Resource.Id.button_smartmode_active, Localize.GetLocalizedString("mode_active", CurrentCulture));
            widgetView.SetTextViewText(Resource.Id.button_smartmode_night, Localize.GetLocalizedString("mode_night", CurrentCulture));
            widgetView.SetTextViewText(Resource.Id.button_smartmode_armed, Localize.GetLocalizedString("mode_armed", CurrentCulture));
        }
    }
}
