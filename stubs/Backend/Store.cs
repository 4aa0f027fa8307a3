// Stands in for the cloud backend (which can't be had here): the in-memory state (users, homes, devices,
// rooms, rules, scenes, history, versioning policies) and the effects of a change (history doc, broadcast, rules).
// All access holds lock(Store); broadcasts queue up and go out on Flush().
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;

namespace Backend
{
    public class Gw
    {
        public JsonObject Info;
        public string Code;
        public Dictionary<string, string> Members = new Dictionary<string, string>();
        public List<JsonObject> Invites = new List<JsonObject>(), Devices = new List<JsonObject>(), Rooms = new List<JsonObject>(),
            Rules = new List<JsonObject>(), Scenes = new List<JsonObject>(), History = new List<JsonObject>(), Backups = new List<JsonObject>(),
            Bridges = new List<JsonObject>(), PairingLog = new List<JsonObject>();
        public JsonObject OfflineCheck;
        public Dictionary<string, int> Timers = new Dictionary<string, int>();
        public int Seq;

        public string Id => Ctx.Str(Info["id"]);
        public string DocId => Id.Replace(":", "");
        public bool Offline => Ctx.Str(Info["status"]) is "unreachable" or "gateway_offline";
        public JsonObject Device(string id) => Devices.FirstOrDefault(d => Ctx.Str(d["id"]) == id);
        public string NextId(string prefix) => prefix + (++Seq);
    }

    public class Store
    {
        public readonly List<UserAccount> Users = new List<UserAccount>();
        public readonly Dictionary<string, Gw> Gateways = new Dictionary<string, Gw>();
        public readonly Dictionary<string, JsonArray> Tables = new Dictionary<string, JsonArray>();
        /// <summary>The tables' versions the login names (1 where none is set; a test may raise one).</summary>
        public readonly Dictionary<string, int> TableVersions = new Dictionary<string, int>();
        /// <summary>The requests the backend fails, answered with an error (none by default; a test may set it).</summary>
        public Func<Ctx, bool> Fails = c => false;
        public readonly List<JsonObject> Integrations = new List<JsonObject>(), OAuthIntegrations = new List<JsonObject>(), Feedback = new List<JsonObject>();
        /// <summary>The versioning policies the login's channel info carries (none by default), in the app's form.</summary>
        public readonly List<JsonObject> VersioningPolicies = new List<JsonObject>();
        /// <summary>The clock rules see (a test may set it).</summary>
        public Func<DateTime> Now = () => DateTime.UtcNow;
        internal BackendServer Server;
        readonly List<(string gatewayId, string username, JsonObject message)> pending = new List<(string, string, JsonObject)>();
        Timer clock;
        string lastMinute;

        public Store() => Seed.Fill(this);

        public UserAccount UserBySub(string sub) => Users.FirstOrDefault(u => u.Sub == sub);
        public UserAccount UserByName(string name) => Users.FirstOrDefault(u => string.Equals(u.Username, name, StringComparison.OrdinalIgnoreCase));
        public Gw Gateway(string id) => id != null && Gateways.TryGetValue(id, out var gw) ? gw : null;
        public IEnumerable<Gw> GatewaysOf(UserAccount user) => Gateways.Values.Where(g => g.Members.ContainsKey(user.Username));

        public static string Ts(DateTime t) => t.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);

        /// <summary>Queue a push to every logged-in connection with access to the gateway (or to one user).</summary>
        public void Broadcast(string gatewayId, string info, JsonObject message, string username = null)
        {
            var m = new JsonObject { ["info"] = info };
            foreach (var kv in message.ToList()) { message.Remove(kv.Key); m[kv.Key] = kv.Value; }
            pending.Add((gatewayId, username, m));
        }

        public void Flush()
        {
            foreach (var (gatewayId, username, message) in pending)
                foreach (var s in Server.Sessions.Values.Where(s => s.LoggedIn))
                    if (username != null ? s.User.Username == username : Gateway(gatewayId)?.Members.ContainsKey(s.User.Username) == true)
                        s.Send((JsonObject)message.DeepClone());
            pending.Clear();
        }

        /// <summary>GatewayInfoData: status and mode first (the widget takes the first of each).</summary>
        public JsonObject GatewayInfo(Gw gw)
        {
            var data = new JsonObject { ["status"] = gw.Info["status"]?.DeepClone(), ["mode"] = gw.Info["mode"]?.DeepClone() };
            foreach (var kv in gw.Info) if (!data.ContainsKey(kv.Key)) data[kv.Key] = kv.Value?.DeepClone();
            return data;
        }

        public void BroadcastGatewayInfo(Gw gw) =>
            Broadcast(gw.Id, "gatewayInfo", new JsonObject { ["gatewayId"] = gw.Id, ["cached"] = "false", ["data"] = GatewayInfo(gw) });

        public JsonObject GatewayForUser(Gw gw, UserAccount user)
        {
            var g = (JsonObject)gw.Info.DeepClone();
            g["level"] = gw.Members.TryGetValue(user.Username, out var level) ? level : null;
            return g;
        }

        public JsonObject AddDoc(Gw gw, JsonObject doc)
        {
            doc["id"] = Guid.NewGuid().ToString("N");
            doc["_gagent_ts"] = Ts(Now());
            doc["gatewayId"] = gw.Id;
            gw.History.Add(doc);
            Broadcast(gw.Id, "attributeReport", (JsonObject)doc.DeepClone());
            return doc;
        }

        static JsonObject Child(string attr, JsonNode value)
        {
            var child = new JsonObject { ["id"] = attr };
            var key = value is JsonValue v && v.TryGetValue(out bool _) ? "val_bool"
                : value is JsonValue n && n.GetValueKind() == System.Text.Json.JsonValueKind.Number ? "val_int" : value is JsonValue ? "val_string" : "val_json";
            child[key] = value?.DeepClone();
            return child;
        }

        public static JsonObject Incap(JsonObject device, string endpoint, string cluster) =>
            (device["endpoints"] as JsonArray)?.OfType<JsonObject>().Where(e => Ctx.Str(e["endpoint"]) == endpoint)
                .SelectMany(e => ((JsonArray)e["incaps"]).OfType<JsonObject>()).FirstOrDefault(i => Ctx.Str(i["cluster_id"]) == cluster);

        /// <summary>A device attribute changed: store it, add an event doc, push attributeReport, run matching rules.</summary>
        public void SetAttribute(Gw gw, JsonObject device, string endpoint, string cluster, string attr, JsonNode value, int depth = 0)
        {
            var incap = Incap(device, endpoint, cluster);
            if (incap == null)
            {
                var ep = (device["endpoints"] as JsonArray)?.OfType<JsonObject>().FirstOrDefault(e => Ctx.Str(e["endpoint"]) == endpoint);
                if (ep == null) return;
                ((JsonArray)ep["incaps"]).Add(incap = new JsonObject { ["cluster_id"] = cluster, ["groups"] = new JsonArray() });
            }
            incap[attr] = value?.DeepClone();
            AddDoc(gw, new JsonObject
            {
                ["tags"] = new JsonArray("event"), ["deviceId"] = Ctx.Str(device["id"]), ["deviceName"] = Ctx.Str(device["name"]),
                ["endpoint"] = endpoint, ["cluster_id"] = cluster, ["rocid"] = Ctx.Str(device["dalrofenId"]),
                ["defaultText"] = "{DEVICENAME} changed", ["defaultTextKey"] = "attribute_" + cluster + "_" + attr,
                ["_childDocuments_"] = new JsonArray(Child(attr, value))
            });
            Rules.OnChange(this, gw, Ctx.Str(device["id"]), cluster, attr, depth);
        }

        /// <summary>A gateway attribute (FFF1 mode, FFF2 time zone, FFF3 unit) changed.</summary>
        public void SetGatewayAttribute(Gw gw, string field, string attr, string value, int depth = 0)
        {
            gw.Info[field] = value;
            AddDoc(gw, new JsonObject
            {
                ["tags"] = new JsonArray("gateway"), ["deviceId"] = gw.DocId, ["deviceName"] = Ctx.Str(gw.Info["name"]), ["endpoint"] = "00",
                ["cluster_id"] = "0000", ["smart_mode"] = Ctx.Str(gw.Info["mode"]), ["status"] = Ctx.Str(gw.Info["status"]),
                ["defaultText"] = "{DEVICENAME} changed", ["defaultTextKey"] = "gateway_" + field, ["_childDocuments_"] = new JsonArray(Child(attr, value))
            });
            BroadcastGatewayInfo(gw);
            Rules.OnChange(this, gw, gw.DocId, "0000", attr, depth);
        }

        public void StartClock() => clock = new Timer(_ => Tick(), null, 1000, 15000);
        public void StopClock() => clock?.Dispose();

        /// <summary>Once a minute: run the rules whose checks are about the time of day.</summary>
        public void Tick()
        {
            lock (this)
            {
                var minute = Now().ToString("yyyyMMddHHmm");
                if (minute == lastMinute) return;
                lastMinute = minute;
                foreach (var gw in Gateways.Values.ToList()) Rules.OnChange(this, gw, "TIME", "0000", null, 0);
                Flush();
            }
        }

        /// <summary>Run later, under the lock, then flush (delayed actions, pairing progress).</summary>
        public void Later(int ms, Action action) =>
            System.Threading.Tasks.Task.Delay(ms).ContinueWith(_ => { lock (this) { action(); Flush(); } });
    }
}
