// Stands in for the cloud backend (which can't be had here): one WebSocket connection at /glient,
// the request envelope and the dispatch of an action to its handler.
using System;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace Backend
{
    public class BackendError : Exception
    {
        public BackendError(string data) : base(data) { }
    }

    internal class Session
    {
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        public readonly string Id = Guid.NewGuid().ToString("N");
        public readonly UserAccount User;
        public bool LoggedIn;
        readonly BackendServer server;
        readonly WebSocket socket;
        readonly Channel<string> outbox = Channel.CreateUnbounded<string>();

        public Session(BackendServer server, UserAccount user, WebSocket socket)
        {
            this.server = server; User = user; this.socket = socket;
        }

        public void Send(JsonObject message) => outbox.Writer.TryWrite(message.ToJsonString(Json));

        public async Task RunAsync()
        {
            var writer = Task.Run(async () =>
            {
                await foreach (var text in outbox.Reader.ReadAllAsync())
                {
                    server.Log("<< " + text);
                    try { await socket.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, CancellationToken.None); }
                    catch (Exception) { return; }
                }
            });
            var buffer = new byte[16384];
            using var message = new MemoryStream();
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    var result = await socket.ReceiveAsync(buffer, server.Stopping.Token);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                        break;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (!result.EndOfMessage) continue;
                    if (result.MessageType == WebSocketMessageType.Text) Handle(Encoding.UTF8.GetString(message.ToArray()));
                    message.SetLength(0);
                }
            }
            catch (Exception e) when (e is WebSocketException || e is IOException || e is OperationCanceledException) { }
            outbox.Writer.TryComplete();
            await writer;
        }

        void Handle(string text)
        {
            server.Log(">> " + text);
            JsonObject request;
            try { request = JsonNode.Parse(text) as JsonObject; } catch (JsonException) { return; }
            if (request == null) return;
            var c = new Ctx(server.Store, this, request);
            lock (server.Store)
            {
                try
                {
                    if (!LoggedIn && c.Action != "login") throw new BackendError("not_logged_in");
                    var handler = Handlers.Find(c.Action, c.Module, c.Function) ?? throw new BackendError("unknown_action");
                    c.CheckAccess();
                    if (server.Store.Fails(c)) throw new BackendError("internal_error");
                    handler(c);
                }
                catch (Exception e)
                {
                    if (e is not BackendError) server.Log(e.ToString());
                    c.Status = "error"; c.Data = e is BackendError ? e.Message : "internal_error";
                }
                Send(c.Reply());
                server.Store.Flush();
            }
        }
    }

    /// <summary>One request: its fields, and the reply being built (status is always written last).</summary>
    public class Ctx
    {
        public readonly Store Store;
        public readonly JsonObject Req;
        public readonly string Action, Module, Function;
        internal readonly Session Session;
        public JsonNode Data;
        public string Status = "ok";
        readonly JsonObject top = new JsonObject();
        Gw gw;

        internal Ctx(Store store, Session session, JsonObject req)
        {
            Store = store; Session = session; Req = req;
            Action = Str(req["action"]) ?? (session.LoggedIn ? "ping" : "login"); // the app's LoginRequest/KeepAliveRequest may lack action
            Module = Str(req["module"]); Function = Str(req["function"]);
        }

        public UserAccount User => Session.User;
        public string GatewayId => Str(Req["gatewayId"]) ?? Str(P["gatewayId"]);
        public Gw Gw => gw ??= Store.Gateway(GatewayId) ?? throw new BackendError("unknown_gateway");

        /// <summary>The first entry of params (an array in most requests, an object in a few).</summary>
        public JsonObject P => Req["params"] is JsonArray a ? a.FirstOrDefault() as JsonObject ?? new JsonObject()
            : Req["params"] as JsonObject ?? new JsonObject();

        /// <summary>A field of the request, or else of its first param.</summary>
        public string S(string key) => Str(Req[key]) ?? Str(P[key]);

        public void Top(string key, JsonNode value) => top[key] = value;

        public void CheckAccess()
        {
            var id = GatewayId;
            if (id == null || Store.Gateway(id) == null) return;
            if (!Gw.Members.ContainsKey(User.Username)) throw new BackendError("access_denied");
            if (Gw.Offline && Action != "gatewayInfo") throw new BackendError("gateway_offline");
        }

        public JsonObject Reply()
        {
            var reply = new JsonObject { ["responseId"] = Str(Req["requestId"]), ["info"] = Action };
            if (Module != null) { reply["module"] = Module; reply["function"] = Function; }
            if (GatewayId != null) reply["gatewayId"] = GatewayId;
            reply["glientId"] = Session.Id;
            foreach (var kv in top.ToList()) { top.Remove(kv.Key); reply[kv.Key] = kv.Value; }
            if (Data != null) reply["data"] = Data;
            reply["status"] = Status;
            return reply;
        }

        public static string Str(JsonNode node) => node is JsonValue v ? v.ToString() : null;
    }
}
