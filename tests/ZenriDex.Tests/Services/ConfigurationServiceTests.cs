/*
 * Tests ConfigurationService over an in-memory storage. Favourites and room orders are kept per
 * gateway, and a chosen environment index selects which prefixed URL settings are read. The
 * constructor swaps in its own process-wide settings and Dispose restores the app's, so each test
 * runs against the same known values.
 */
using System.Collections.Generic;
using System.Linq;
using PCLAppConfig;
using PCLAppConfig.Infrastructure;
using Xunit;
using ZenriDex.Data;
using ZenriDex.Data.Configuration;
using ZenriDex.Models.Device;
using ZenriDex.Models.Scenes;

namespace ZenriDex.Tests.Services
{
    /// <summary>
    /// Being in the app's collection keeps these tests from running while app tests read the same
    /// process-wide settings.
    /// </summary>
    [Collection("App settings")]
    public class ConfigurationServiceTests : System.IDisposable
    {
        // The app started by SignedInApp reads the same process-wide settings: they are swapped only while a test runs.
        readonly NameValueCollection<Setting> appSettings = ConfigurationManager.AppSettings;

        /// <summary>
        /// Puts the app's settings back after each test, since xUnit builds a new instance and
        /// disposes it for every test.
        /// </summary>
        public void Dispose() => ConfigurationManager.AppSettings = appSettings;

        public ConfigurationServiceTests()
        {
            var settings = new NameValueCollection<Setting>();
            // Each key is added once. Keys this test sets are skipped when the app's settings are
            // copied in below.
            void Add(string key, string value) => settings.Add(new Setting { Key = key, Value = value });
            Add("default_environment", "dev");
            // Environment keys are listed in order, so index 0 is dev and index 1 is eu, and each
            // key prefixes its own URL settings.
            Add("environments", "dev;eu");
            Add("channel_name", "brivalia");
            Add("dev_glient_ws_url", "ws://127.0.0.1:5000/glient?channel={0}");
            Add("eu_glient_ws_url", "ws://eu.example/glient?channel={0}");
            Add("dev_oauth_source_url", "http://127.0.0.1:5000/oauth?state={0}&channel={1}");
            Add("oauth_cookie_name", "at_{0}");
            Add("reconnect_retry_delay", "1500");
            // The app's other settings stay: it keeps running beside these tests and reads them (its pages' colours).
            foreach (var setting in appSettings.Where(a => settings.All(s => s.Key != a.Key)))
                settings.Add(setting);
            // The swap is process-wide, so the running app reads these values too until Dispose.
            ConfigurationManager.AppSettings = settings;
        }

        [Fact]
        public void FavouriteDevicesRoundTripPerGateway()
        {
            // Each test uses a fresh storage, so no saved value carries over between tests.
            var service = new ConfigurationService(new InMemorySimpleStorage());
            service.SaveFavouriteDevices(new List<FavouriteDevice> { new FavouriteDevice() }, "gw1");

            Assert.Single(service.GetFavouriteDevices("gw1", null));
            // Nothing was saved for gw2, so the result is null rather than an empty list.
            Assert.Null(service.GetFavouriteDevices("gw2", null));
        }

        [Fact]
        public void FavouriteScenesFallBackToSourceGateway()
        {
            var service = new ConfigurationService(new InMemorySimpleStorage());
            service.SaveFavouriteScenes(new List<FavoriteScene> { new FavoriteScene(), new FavoriteScene() }, "physical");

            // Nothing was saved under virtual, so the scenes saved under physical, the second
            // argument, are returned.
            Assert.Equal(2, service.GetFavouriteScenes("virtual", "physical").Count);
        }

        [Fact]
        public void RoomOrdersAreKeptPerRoomAndGateway()
        {
            var service = new ConfigurationService(new InMemorySimpleStorage());
            service.SaveAllRoomsForGateway(new List<string> { "r2", "r1" }, "gw");
            service.SaveDevicesForRoom(new List<string> { "d1" }, "r1", "gw");

            Assert.Equal(new[] { "r2", "r1" }, service.GetAllRoomsForGateway("gw", null));
            Assert.Equal(new[] { "d1" }, service.GetDevicesForRoom("r1", "gw", null));
            // Devices are kept per room, so r2 has none even though it is listed among the
            // gateway's rooms.
            Assert.Null(service.GetDevicesForRoom("r2", "gw", null));
        }

        [Fact]
        public void EnvironmentChoiceSelectsItsUrls()
        {
            var service = new ConfigurationService(new InMemorySimpleStorage());

            // Placeholder {0} takes the channel name, so dev's URL ends with channel=brivalia.
            Assert.Equal("ws://127.0.0.1:5000/glient?channel=brivalia", service.GetCurrentEnvironmentGlientWSURL());
            // The OAuth URL fills state with native and channel with brivalia.
            Assert.Equal("http://127.0.0.1:5000/oauth?state=native&channel=brivalia", new AuthenticationSettings(service).UrlToken);
            Assert.Equal("at_brivalia", new AuthenticationSettings(service).CookieNameToken);
            // The reconnect delay setting of "1500" is read as milliseconds.
            Assert.Equal(1500, new AuthenticationSettings(service).RetryDelay.TotalMilliseconds);

            // Index 1 selects eu, the second entry of environments.
            service.SetEnvironment(1);
            Assert.Equal("eu", service.GetCurrentEnvironmentKey());
            // The segmented control index follows the chosen environment.
            Assert.Equal(1, service.SetSegmentedControlIndex());
            Assert.Equal("ws://eu.example/glient?channel=brivalia", service.GetCurrentEnvironmentGlientWSURL());
        }
    }
}
