/*
 * Startup and lifecycle hooks: bootstrapping, picking the startup page, loading themes, event and
 * push subscriptions, and reacting to start, background, foreground and app-link URIs.
 */
namespace ZenriDex.Core
{
    using System.Threading.Tasks;

    public interface IBootstrapAppService
    {
        Task BootstrapAppAsync();

        Task GetStartupPage();

        Task SubscribeToEventsAsync();

        Task LoadBaseThemeAsync();

        Task LoadThemesAsync();

        Task OnAppStartAsync();

        Task OnAppBackgroundAsync();

        Task OnAppForegroundAsync();

        Task OnAppLinkRequestReceived(System.Uri uri);

        void UnsubscribeToPushNotifications();

        void SubscribeToPushNotifications();
    }
}
