// Drives the widget's BackendClient against the backend stand-in (stubs/Backend) on a free loopback port.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Backend;
using Xunit;
using ZalsaTor.Widget;
using ZalsaTor.Widget.Backend;

namespace ZenriDex.Tests.Widget
{
    public class WidgetJobsTests
    {
        /// <summary>
        /// Every URL and both cookie paths point at the running server, and the cookie names are
        /// the server's own constants, so the client sends the tokens under the names the server
        /// reads.
        /// </summary>
        static Configuration Config(BackendServer server, string access, string refresh) => new Configuration
        {
            AccessToken = access, AccessTokenCookieName = BackendServer.AccessCookie, AccessTokenCookiePath = server.Url + "/",
            RefreshToken = refresh, RefreshTokenCookieName = BackendServer.RefreshCookie, RefreshTokenCookiePath = server.Url + "/",
            Channel = "brivalia", Referrer = server.Url + "/", RefreshTokenUrl = server.Url + "/oauth/authorize?state=native&channel=brivalia",
            // By name: WebSocket4Net's SuperSocket.ClientEngine 0.9.0 drops a connect to an IP address that completes at once
            // (a loopback connect may), and the widget hears nothing for its 15 s; by name a lookup comes first.
            WebSocketUrl = "ws://localhost:" + new Uri(server.Url).Port + "/glient?channel=brivalia"
        };

        /// <summary>
        /// Both tokens are issued for the seeded demo user; accessLifetime goes to Issue as given,
        /// and a negative value such as minus five seconds gives an access token that has already
        /// expired.
        /// </summary>
        static Configuration Config(BackendServer server, TimeSpan? accessLifetime = null)
        {
            var demo = server.Store.UserByName("demo");
            return Config(server, server.Tokens.Issue(demo, "access", accessLifetime), server.Tokens.Issue(demo, "refresh"));
        }

        /// <summary>Runs one widget request; the answer is the message, or "error:&lt;status&gt;".</summary>
        static async Task<string> Run(Func<Action<WidgetStatus>, Action<string, string>, Task> call)
        {
            // Awaiting call only starts the request, and the result arrives through one of the two
            // callbacks. TrySetResult lets the first callback win and ignores any later one, and
            // WaitAsync throws a TimeoutException if neither fires within 20 seconds.
            var answer = new TaskCompletionSource<string>();
            await call(e => answer.TrySetResult("error:" + e), (request, message) => answer.TrySetResult(message));
            return await answer.Task.WaitAsync(TimeSpan.FromSeconds(20));
        }

        /// <summary>
        /// Returns the first quoted value of the key, or an empty string when nothing matches. For
        /// {"status":"ready","mode":"home"} and key mode the result is home. Only letters, digits
        /// and + - , . may appear inside the quotes.
        /// </summary>
        static string First(string message, string key) =>
            Regex.Match(message, "\"" + key + "\"\\s*:\\s*\"([0-9a-zA-Z+\\-,.]*)\"").Groups[1].Value;

        [Fact]
        public async Task RefreshToken_ReturnsNewValidTokens()
        {
            // Port 0 lets the system pick a free port, and server.Url then carries the port
            // actually bound.
            using var server = await BackendServer.StartAsync("http://127.0.0.1:0");
            var (access, refresh, status) = await BackendClient.RefreshTokensWithRefreshTokenAsync(Config(server));
            Assert.Equal(WidgetStatus.success, status);
            // Read returns non-null only for a token the server accepts as the given kind.
            Assert.NotNull(server.Tokens.Read(access, "access"));
            Assert.NotNull(server.Tokens.Read(refresh, "refresh"));
        }

        [Fact]
        public async Task RefreshToken_UsedTwice_IsNotLoggedIn()
        {
            using var server = await BackendServer.StartAsync("http://127.0.0.1:0");
            var config = Config(server);
            // The tuple with the new tokens is discarded and config still holds the first refresh
            // token, so the second call reuses a token that has already been used.
            await BackendClient.RefreshTokensWithRefreshTokenAsync(config);
            var (_, _, status) = await BackendClient.RefreshTokensWithRefreshTokenAsync(config);
            Assert.Equal(WidgetStatus.not_logged_in, status);
        }

        [Fact]
        public async Task GatewayInfo_ShowsReadyAndMode()
        {
            using var server = await BackendServer.StartAsync("http://127.0.0.1:0");
            var config = Config(server);
            // Seed.Home names the seeded gateway whose info the server returns.
            var message = await Run((err, ok) => new BackendClient().GetGatewayInfoAsync(config, Seed.Home, err, ok));
            Assert.Equal("ready", First(message, "status"));
            Assert.Equal("home", First(message, "mode"));
        }

        [Fact]
        public async Task SetMode_ChangesTheMode()
        {
            using var server = await BackendServer.StartAsync("http://127.0.0.1:0");
            var config = Config(server);
            var client = new BackendClient();
            var reply = await Run((err, ok) => client.SetModeAsync(config, Seed.Home, "night", err, ok));
            // The reply can hold more than one status field, and the test requires the last one to
            // be ok.
            Assert.Equal("ok", Regex.Matches(reply, "\"status\":\"(\\w+)\"").Last().Groups[1].Value);
            // A second request through the same client and configuration reads back the mode that
            // was just set.
            var info = await Run((err, ok) => client.GetGatewayInfoAsync(config, Seed.Home, err, ok));
            Assert.Equal("night", First(info, "mode"));
        }

        [Fact]
        public async Task ExpiredAccessToken_IsRefused()
        {
            using var server = await BackendServer.StartAsync("http://127.0.0.1:0");
            var config = Config(server, TimeSpan.FromSeconds(-5));
            var answer = await Run((err, ok) => new BackendClient().GetGatewayInfoAsync(config, Seed.Home, err, ok));
            // An expired access token reaches the error callback as unknown_error, and the success
            // callback never fires.
            Assert.Equal("error:" + WidgetStatus.unknown_error, answer);
        }

        [Fact]
        public async Task OfflineGateway_ShowsUnreachable()
        {
            using var server = await BackendServer.StartAsync("http://127.0.0.1:0");
            // The seeded gateway's status is changed under a lock on the store before the request
            // is made, so the answer must report unreachable.
            lock (server.Store) server.Store.Gateway(Seed.Home).Info["status"] = "unreachable";
            var message = await Run((err, ok) => new BackendClient().GetGatewayInfoAsync(Config(server), Seed.Home, err, ok));
            Assert.Equal("unreachable", First(message, "status"));
        }
    }
}
