// Stands in for the cloud backend (which can't be had here): the HTTP side (login page, token refresh,
// logout, phone status) and the WebSocket upgrade at /glient.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Backend
{
    public sealed class BackendServer : IDisposable
    {
        public const string AccessCookie = "access_token", RefreshCookie = "refresh_token";

        public Store Store { get; } = new Store();
        public Tokens Tokens { get; } = new Tokens();
        public string Url { get; private set; }
        internal readonly ConcurrentDictionary<string, Session> Sessions = new ConcurrentDictionary<string, Session>();
        internal readonly System.Threading.CancellationTokenSource Stopping = new System.Threading.CancellationTokenSource();
        readonly bool log;
        WebApplication app;

        BackendServer(bool log) { this.log = log; Store.Server = this; }

        /// <summary>Starts the stand-in on url (port 0 picks a free port); Url then holds the bound address.</summary>
        public static async Task<BackendServer> StartAsync(string url, bool log = false)
        {
            var server = new BackendServer(log);
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls(url);
            if (!log) builder.Logging.ClearProviders();
            server.app = builder.Build();
            server.Map(server.app);
            await server.app.StartAsync();
            server.Url = server.app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            server.Store.StartClock();
            return server;
        }

        public Task WaitForShutdownAsync() => app.WaitForShutdownAsync();

        public void Dispose()
        {
            Store.StopClock();
            Stopping.Cancel();
            app.StopAsync().Wait(5000);
            ((IDisposable)app).Dispose();
        }

        internal void Log(string text) { if (log) Console.WriteLine(text); }

        void Map(WebApplication web)
        {
            web.UseWebSockets(new WebSocketOptions { KeepAliveInterval = TimeSpan.FromSeconds(30) });
            web.Use(async (ctx, next) =>
            {
                if (!ctx.Request.Path.StartsWithSegments("/glient")) { await next(); return; }
                var user = UserFromCookies(ctx.Request);
                if (user == null || !ctx.WebSockets.IsWebSocketRequest) { ctx.Response.StatusCode = user == null ? 401 : 400; return; }
                var session = new Session(this, user, await ctx.WebSockets.AcceptWebSocketAsync());
                Sessions[session.Id] = session;
                try { await session.RunAsync(); } finally { Sessions.TryRemove(session.Id, out _); }
            });
            web.MapGet("/oauth/authorize", Authorize);
            web.MapGet("/account", Authorize); // the account page: its sign-in first (the web view signs in anew), as the web sign-in
            web.MapPost("/oauth/login", Login);
            web.MapGet("/oauth/logout", Logout);
            web.MapPost("/phone/status", (Func<HttpContext, Task<IResult>>)PhoneStatus);
            web.MapPost("/admin/attribute", (Func<HttpContext, Task<IResult>>)Admin);
            web.MapPost("/admin/gateway", (Func<HttpContext, Task<IResult>>)Admin);
        }

        UserAccount UserFromCookies(HttpRequest request)
        {
            foreach (var value in new[] { request.Cookies[AccessCookie] }.Concat(request.Cookies.Select(c => c.Value)))
            {
                var claims = Tokens.Read(value, "access");
                if (claims != null) return Store.UserBySub(Ctx.Str(claims["sub"]));
            }
            return null;
        }

        /// <summary>The login page and the refresh: a valid refresh cookie rotates both tokens, a bad one is 401.</summary>
        IResult Authorize(HttpContext ctx)
        {
            var refresh = ctx.Request.Cookies[RefreshCookie];
            if (refresh == null) return Page(200, LoginForm(ctx.Request.Query["state"], ctx.Request.Query["channel"], null));
            var claims = Tokens.Read(refresh, "refresh");
            var user = claims == null ? null : Store.UserBySub(Ctx.Str(claims["sub"]));
            if (user == null)
            {
                ExpireCookies(ctx.Response);
                return Page(401, LoginForm(ctx.Request.Query["state"], ctx.Request.Query["channel"], "Your session has ended."));
            }
            Tokens.Revoke(refresh, "refresh");
            SetCookies(ctx.Response, user);
            return Page(200, "<p>Signed in.</p>");
        }

        IResult Login(HttpContext ctx)
        {
            var form = ctx.Request.Form;
            var user = Store.UserByName(form["username"]);
            if (user == null || user.Password != form["password"])
                return Page(401, LoginForm(form["state"], form["channel"], "Wrong username or password."));
            SetCookies(ctx.Response, user);
            return Page(200, "<p>Signed in.</p>");
        }

        IResult Logout(HttpContext ctx)
        {
            Tokens.Revoke(ctx.Request.Cookies[RefreshCookie], "refresh");
            Tokens.Revoke(ctx.Request.Cookies[AccessCookie], "access");
            ExpireCookies(ctx.Response);
            return Page(200, "<p>Signed out.</p>");
        }

        /// <summary>{id, loc, ts, gwId} with the access token in Authorization; loc "home" or "away" is stored on the
        /// phone's FFAD 0002 as the number the app reads (0 until the phone reports, 1 home, 2 away).</summary>
        async Task<IResult> PhoneStatus(HttpContext ctx)
        {
            var token = ctx.Request.Headers.Authorization.ToString();
            if (token.StartsWith("Bearer ")) token = token.Substring(7);
            var claims = Tokens.Read(token, "access");
            if (claims == null) return Results.StatusCode(401);
            var body = await JsonNode.ParseAsync(ctx.Request.Body) as JsonObject;
            lock (Store)
            {
                var gw = Store.Gateway(Ctx.Str(body?["gwId"]));
                var user = Store.UserBySub(Ctx.Str(claims["sub"]));
                var phone = gw?.Device(Ctx.Str(body["id"]));
                if (phone == null || !gw.Members.ContainsKey(user.Username)) return Results.NotFound();
                var status = Array.IndexOf(new[] { "home", "away" }, Ctx.Str(body["loc"])) + 1;
                if (status == 0) return Results.BadRequest();
                Store.SetAttribute(gw, phone, "01", "FFAD", "0002", status);
                Store.Flush();
            }
            return Results.Ok();
        }

        /// <summary>Test hooks: /admin/attribute {gatewayId,deviceId,endpoint,clusterId,attributeId,value} reports a device
        /// attribute (e.g. motion); /admin/gateway {gatewayId,status} sets a gateway's status (e.g. unreachable).</summary>
        async Task<IResult> Admin(HttpContext ctx)
        {
            var body = await JsonNode.ParseAsync(ctx.Request.Body) as JsonObject ?? new JsonObject();
            lock (Store)
            {
                var gw = Store.Gateway(Ctx.Str(body["gatewayId"]));
                if (gw == null) return Results.NotFound();
                if (ctx.Request.Path == "/admin/gateway")
                {
                    gw.Info["status"] = Ctx.Str(body["status"]);
                    Store.BroadcastGatewayInfo(gw);
                }
                else
                {
                    var device = gw.Device(Ctx.Str(body["deviceId"]));
                    if (device == null) return Results.NotFound();
                    Store.SetAttribute(gw, device, Ctx.Str(body["endpoint"]) ?? "01", Ctx.Str(body["clusterId"]), Ctx.Str(body["attributeId"]), body["value"]?.DeepClone());
                }
                Store.Flush();
            }
            return Results.Ok();
        }

        void SetCookies(HttpResponse response, UserAccount user)
        {
            response.Cookies.Append(AccessCookie, Tokens.Issue(user, "access"), new CookieOptions { Path = "/", Expires = DateTimeOffset.UtcNow + Tokens.AccessLifetime });
            response.Cookies.Append(RefreshCookie, Tokens.Issue(user, "refresh"), new CookieOptions { Path = "/", Expires = DateTimeOffset.UtcNow + Tokens.RefreshLifetime });
        }

        static void ExpireCookies(HttpResponse response)
        {
            response.Cookies.Delete(AccessCookie, new CookieOptions { Path = "/" });
            response.Cookies.Delete(RefreshCookie, new CookieOptions { Path = "/" });
        }

        static string LoginForm(string state, string channel, string error) =>
            "<h3>Sign in</h3>" + (error == null ? "" : $"<p style=\"color:red\">{error}</p>") +
            "<form method=\"post\" action=\"/oauth/login\">" +
            $"<input type=\"hidden\" name=\"state\" value=\"{WebUtility.HtmlEncode(state)}\"><input type=\"hidden\" name=\"channel\" value=\"{WebUtility.HtmlEncode(channel)}\">" +
            "<p><input name=\"username\" placeholder=\"User name\" autocomplete=\"username\"></p>" +
            "<p><input name=\"password\" type=\"password\" placeholder=\"Password\"></p>" +
            "<p><button type=\"submit\">Sign in</button></p></form>";

        static IResult Page(int status, string body) => Results.Content(
            "<!DOCTYPE html><html><head><meta name=\"viewport\" content=\"width=device-width\"><title>Sign in</title></head><body>" + body + "</body></html>",
            "text/html; charset=utf-8", null, status);
    }
}
