// Stands in for the cloud backend (which can't be had here): the dispatcher table, login, keep-alive,
// meta tables, home members and invitations, gateway activation, virtual homes and integrations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Backend
{
    public static partial class Handlers
    {
        static readonly Dictionary<string, Action<Ctx>> Table = Build();

        static Dictionary<string, Action<Ctx>> Build()
        {
            var t = new Dictionary<string, Action<Ctx>>();
            RegisterAccount(t); RegisterGateway(t); RegisterDevices(t); RegisterRules(t);
            return t;
        }

        /// <summary>By action; for gatewayAction/cloudAction (or an unknown action) by module/function, else */function.</summary>
        public static Action<Ctx> Find(string action, string module, string function)
        {
            if (action != "gatewayAction" && action != "cloudAction" && Table.TryGetValue(action, out var h)) return h;
            if (function != null && (Table.TryGetValue(module + "/" + function, out h) || Table.TryGetValue("*/" + function, out h))) return h;
            return null;
        }

        static void RegisterAccount(Dictionary<string, Action<Ctx>> t)
        {
            t["login"] = c =>
            {
                c.User.Registrations.RemoveAll(r => Ctx.Str(r["token"]) == c.S("token"));
                if (c.S("token") != null)
                    c.User.Registrations.Add(new JsonObject { ["token"] = c.S("token"), ["platform"] = c.S("platform"), ["agent"] = c.S("agent"), ["channel"] = c.S("channel") });
                c.Session.LoggedIn = true;
                c.Data = new JsonObject
                {
                    ["channelInfo"] = ChannelInfo(c.Store, c.S("channel") ?? "brivalia"),
                    ["gateways"] = new JsonArray(c.Store.GatewaysOf(c.User).Select(g => (JsonNode)c.Store.GatewayForUser(g, c.User)).ToArray()),
                    ["tableVersions"] = new JsonObject(c.Store.Tables.Keys.Select(k => KeyValuePair.Create(k, (JsonNode)c.Store.TableVersions.GetValueOrDefault(k, 1)))),
                    ["user"] = new JsonObject
                    {
                        ["email"] = Email(c.User), ["sub"] = c.User.Sub, ["name"] = c.User.Name, ["given_name"] = c.User.GivenName,
                        ["family_name"] = c.User.FamilyName, ["extension_customerId"] = c.User.CustomerId
                    }
                };
            };
            t["ping"] = c => { };
            t["getTable"] = c =>
            {
                c.Top("tableName", c.S("tableName"));
                c.Data = c.Store.Tables.TryGetValue(c.S("tableName") ?? "", out var rows) ? rows.DeepClone() : new JsonArray();
            };
            t["getUserList"] = c => c.Data = new JsonArray(c.Gw.Members.Select(m => (JsonNode)UserData(c.Store, c.Store.UserByName(m.Key), m.Value))
                .Concat(c.Gw.Invites.Select(i => (JsonNode)new JsonObject { ["id"] = Ctx.Str(i["username"]), ["username"] = Ctx.Str(i["username"]), ["level"] = "pending", ["created"] = (long)i["since"] }))
                .ToArray());
            t["invite"] = c =>
            {
                Owner(c);
                var name = c.S("username") ?? throw new BackendError("missing_username");
                if (c.Gw.Members.ContainsKey(c.Store.UserByName(name)?.Username ?? name) || c.Gw.Invites.Any(i => Ctx.Str(i["username"]) == name)) throw new BackendError("already_invited");
                var since = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                c.Gw.Invites.Add(new JsonObject { ["username"] = name, ["since"] = since, ["rsaKey"] = Guid.NewGuid().ToString("N") });
                c.Store.Broadcast(c.Gw.Id, "userInvite", new JsonObject { ["gatewayId"] = c.Gw.Id, ["data"] = new JsonObject { ["username"] = name, ["since"] = since } });
                c.Data = name;
            };
            t["disinvite"] = c =>
            {
                var name = c.S("username");
                var member = c.Store.UserByName(name)?.Username ?? name;
                if (member != c.User.Username) Owner(c);
                if (c.Gw.Members.GetValueOrDefault(member) == "owner") throw new BackendError("cannot_remove_owner");
                if (!c.Gw.Members.Remove(member) && c.Gw.Invites.RemoveAll(i => Ctx.Str(i["username"]) == name) == 0) throw new BackendError("unknown_user");
                c.Store.Broadcast(c.Gw.Id, "userRemove", new JsonObject { ["gatewayId"] = c.Gw.Id, ["data"] = new JsonObject { ["username"] = name } });
                c.Store.Broadcast(c.Gw.Id, "userRemove", new JsonObject { ["gatewayId"] = c.Gw.Id, ["data"] = new JsonObject { ["username"] = name } }, member);
                c.Data = name;
            };
            t["checkInvitation"] = c => { Invitation(c); c.Data = "confirm"; };
            t["acceptInvitation"] = c =>
            {
                var (gw, invite) = Invitation(c);
                gw.Invites.Remove(invite);
                gw.Members[c.User.Username] = "user";
                c.Store.Broadcast(gw.Id, "userAdd", new JsonObject { ["gatewayId"] = gw.Id, ["data"] = UserData(c.Store, c.User, "user") });
                // all the user's gateways, as at login: the app takes the list as its new one
                c.Data = new JsonObject { ["gateways"] = new JsonArray(c.Store.GatewaysOf(c.User).Select(g => (JsonNode)c.Store.GatewayForUser(g, c.User)).ToArray()) };
            };
            t["checkGateway"] = c => Unclaimed(c);
            t["activateGateway"] = c =>
            {
                var gw = Unclaimed(c);
                gw.Members[c.User.Username] = "owner";
                if (c.S("name") != null) gw.Info["name"] = c.S("name");
                c.Top("gatewayId", gw.Id);
                c.Data = new JsonObject { ["gateways"] = new JsonArray(c.Store.GatewayForUser(gw, c.User)) };
                c.Store.Broadcast(gw.Id, "gatewayActivated", new JsonObject { ["gatewayId"] = gw.Id, ["data"] = c.Store.GatewayForUser(gw, c.User), ["status"] = "ok" });
            };
            t["userFeedback"] = c => { c.Store.Feedback.Add((JsonObject)c.Req.DeepClone()); c.Data = "ok"; };
            t["selfDestruct"] = c =>
            {
                foreach (var gw in c.Store.GatewaysOf(c.User).ToList()) gw.Members.Remove(c.User.Username);
                c.Store.Users.Remove(c.User);
                c.Data = "ok";
            };

            t["activeIntegrations"] = c => c.Data = Clone(c.Store.Integrations.Where(i => Ctx.Str(i["username"]) == c.User.Username));
            t["getOauthIntegrations"] = c => c.Data = new JsonArray(c.Store.OAuthIntegrations.Select(i =>
            {
                var o = (JsonObject)i.DeepClone(); o["url"] = c.Store.Server.Url + Ctx.Str(o["url"]); return (JsonNode)o;
            }).ToArray());
            t["removeIntegration"] = c =>
            {
                if (c.Store.Integrations.RemoveAll(i => Ctx.Str(i["id"]) == c.S("data") && Ctx.Str(i["username"]) == c.User.Username) == 0) throw new BackendError("unknown_integration");
            };
            t["cloud2cloud/refresh_devices"] = c =>
            {
                if (!c.Store.Integrations.Any(i => Ctx.Str(i["id"]) == c.S("id"))) throw new BackendError("unknown_integration");
                c.Data = "ok";
            };
            t["getIntegrationForObrobexCar"] = c =>
            {
                c.Top("rapp", c.S("rapp"));
                c.Top("integrations", new JsonArray(c.Store.Integrations.Where(i => Ctx.Str(i["partnerId"]) == c.S("rapp") && Ctx.Str(i["username"]) == c.User.Username)
                    .Select(i => (JsonNode)new JsonObject { ["id"] = Ctx.Str(i["id"]), ["partnerId"] = Ctx.Str(i["partnerId"]), ["vendor"] = Ctx.Str(i["partnerId"]), ["gatewayId"] = c.GatewayId }).ToArray()));
            };
            t["tuya/get_pair_token"] = c => c.Data = Random(8);
            t["ecron_gw_offline/enableCheck"] = c => { c.Gw.OfflineCheck = new JsonObject { ["online"] = c.S("online"), ["offline"] = c.S("offline") }; c.Data = "ok"; };
            t["ecron_gw_offline/disableCheck"] = c => { c.Gw.OfflineCheck = null; c.Data = "ok"; };
            t["ecron_gw_offline/readCheck"] = c => c.Data = c.Gw.OfflineCheck?.DeepClone();

            t["virtual_gateway/create"] = c =>
            {
                var gw = NewHome(c, c.S("name") ?? "Home");
                foreach (var key in new[] { "location", "tempUnit", "tz_iana" }) if (c.S(key) != null) gw.Info[key] = c.S(key);
                if (c.P["geolocation"] is JsonObject geo) { gw.Info["latitude"] = geo["latitude"]?.DeepClone(); gw.Info["longitude"] = geo["longitude"]?.DeepClone(); }
                foreach (var room in (c.P["rooms"] as JsonArray ?? new JsonArray()))
                    gw.Rooms.Add(new JsonObject { ["room_id"] = gw.NextId("r"), ["name"] = Ctx.Str(room) ?? Ctx.Str((room as JsonObject)?["name"]), ["icon_id"] = Ctx.Str((room as JsonObject)?["icon_id"]) });
                c.Top("gatewayId", gw.Id);
                c.Data = c.Store.GatewayForUser(gw, c.User);
            };
            t["virtual_gateway/migrate"] = c =>
            {
                var source = c.Store.Gateway(c.S("source")) ?? throw new BackendError("unknown_gateway");
                if (source.Members.GetValueOrDefault(c.User.Username) != "owner") throw new BackendError("not_owner");
                var target = c.S("destination") != null ? c.Store.Gateway(c.S("destination")) ?? throw new BackendError("unknown_gateway") : NewHome(c, Ctx.Str(source.Info["name"]));
                target.Devices.AddRange(source.Devices.Select(d => (JsonObject)d.DeepClone()));
                target.Rooms.AddRange(source.Rooms.Select(d => (JsonObject)d.DeepClone()));
                target.Rules.AddRange(source.Rules.Select(d => (JsonObject)d.DeepClone()));
                target.Scenes.AddRange(source.Scenes.Select(d => (JsonObject)d.DeepClone()));
                c.Store.BroadcastGatewayInfo(target);
                c.Data = target.Id;
            };
            t["virtual_gateway/delete"] = c =>
            {
                var gw = c.Store.Gateway(c.S("id")) ?? throw new BackendError("unknown_gateway");
                if (Ctx.Str(gw.Info["kind"]) != "virtual_gateway" || gw.Members.GetValueOrDefault(c.User.Username) != "owner") throw new BackendError("not_allowed");
                foreach (var member in gw.Members.Keys)
                    c.Store.Broadcast(gw.Id, "gatewayDeactivated", new JsonObject { ["gatewayId"] = gw.Id, ["data"] = gw.Info.DeepClone(), ["status"] = "ok" }, member);
                c.Store.Gateways.Remove(gw.Id);
                c.Data = gw.Id;
            };
        }

        static Gw NewHome(Ctx c, string name)
        {
            var n = c.Store.Gateways.Count + 1;
            while (c.Store.Gateways.ContainsKey($"ee:ee:ee:00:00:{n:x2}")) n++;
            var gw = new Gw { Info = (JsonObject)c.Store.Gateway(Seed.Holiday)?.Info.DeepClone() ?? new JsonObject() };
            gw.Info["id"] = $"ee:ee:ee:00:00:{n:x2}"; gw.Info["mac"] = gw.Id;
            gw.Info["name"] = name; gw.Info["kind"] = "virtual_gateway"; gw.Info["status"] = "ready"; gw.Info["mode"] = "home";
            gw.Members[c.User.Username] = "owner";
            c.Store.Gateways[gw.Id] = gw;
            c.Store.Broadcast(gw.Id, "gatewayActivated", new JsonObject { ["gatewayId"] = gw.Id, ["data"] = c.Store.GatewayForUser(gw, c.User), ["status"] = "ok" });
            return gw;
        }

        static void Owner(Ctx c)
        {
            if (c.Gw.Members.GetValueOrDefault(c.User.Username) != "owner") throw new BackendError("not_owner");
        }

        static (Gw, JsonObject) Invitation(Ctx c)
        {
            foreach (var gw in c.Store.Gateways.Values)
                foreach (var invite in gw.Invites)
                    if (Ctx.Str(invite["rsaKey"]) == c.S("rsaKey")) return (gw, invite);
            throw new BackendError("invalid_invitation");
        }

        static Gw Unclaimed(Ctx c)
        {
            string Norm(string code) => new string((code ?? "").Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
            var code = Norm(c.S("code"));
            return c.Store.Gateways.Values.FirstOrDefault(g => g.Code != null && g.Members.Count == 0 && Norm(g.Code) == code && code.Length > 0)
                ?? throw new BackendError("invalid_code");
        }

        static string Email(UserAccount u) => u.Username.Contains('@') ? u.Username : u.Username + "@example.com";

        static JsonObject UserData(Store s, UserAccount u, string level) => new JsonObject
        {
            ["id"] = u.Sub, ["username"] = u.Username, ["name"] = u.Name, ["level"] = level, ["emails"] = new JsonArray(Email(u)),
            ["created"] = 1700000000000, ["country"] = "DE", ["gateways"] = new JsonArray(s.GatewaysOf(u).Select(g => (JsonNode)g.Id).ToArray())
        };

        static JsonObject ChannelInfo(Store s, string channel) => new JsonObject
        {
            ["channel"] = channel,
            ["hubs"] = new JsonArray(new JsonObject { ["id"] = "hub", ["name"] = "Gateway", ["defaultName"] = "Gateway", ["icon"] = "hub", ["help"] = "" }),
            ["services"] = new JsonArray(),
            ["webHost"] = "http://127.0.0.1", ["webRootPath"] = "/",
            ["webPaths"] = new JsonObject { ["faq"] = "faq", ["imprint"] = "imprint", ["user-terms"] = "terms", ["alerts"] = "alerts", ["support"] = "support", ["whats-new"] = "whats-new" },
            ["reportClusterIds"] = new JsonArray("0006", "0008", "0406", "0402", "0201", "FF80"),
            ["separateAlerts"] = false, ["useDalrofenIdColors"] = false, ["darkMode"] = false,
            ["pairingCategories"] = new JsonObject { ["manufacturer"] = new JsonArray(new JsonObject { ["id"] = "dalrofen", ["name"] = "Dalrofen", ["defaultName"] = "Dalrofen", ["items"] = new JsonArray("light", "plug", "motion") },
                new JsonObject { ["id"] = "tuya", ["name"] = "Tuya", ["defaultName"] = "Tuya", ["items"] = new JsonArray("tuya_plug") }), ["type"] = new JsonArray() },
            ["pairingDevices"] = new JsonArray(
                new JsonObject { ["id"] = "light", ["name"] = "Light", ["category"] = "zigbee", ["icon"] = "light", ["help"] = "pairing/light.html", ["model"] = "DALROFEN0101" },
                new JsonObject { ["id"] = "plug", ["name"] = "Smart plug", ["category"] = "zigbee", ["icon"] = "plug", ["help"] = "pairing/plug.html", ["model"] = "DALROFEN0401" },
                new JsonObject { ["id"] = "motion", ["name"] = "Motion sensor", ["category"] = "zigbee", ["icon"] = "motion", ["help"] = "pairing/motion.html", ["model"] = "DALROFEN0301" },
                new JsonObject { ["id"] = "tuya_plug", ["name"] = "Wi-Fi plug", ["category"] = "tuya", ["icon"] = "plug", ["help"] = "pairing/tuya_plug.html", ["model"] = "tuya" }),
            ["features"] = JsonNode.Parse(@"{""homes"":{""enabled"":true},""gateway"":{""ota"":{""enabled"":true},""backup"":{""enabled"":true},""notificationAsMailOption"":{""enabled"":true}},
                ""advancedRules"":{""enabled"":true},""account"":{""edit"":{""enabled"":true}},""alerts"":{""showUnreadAlerts"":true},""news"":{""enabled"":false},
                ""migration"":{""migrateHub"":{""enabled"":true}},""inAppReviews"":{""enabled"":false,""inAppReviewFeatures"":[]},""whatsNew"":{""enabled"":false,""versions"":[]}}"),
            ["versioningPolicy"] = new JsonArray(s.VersioningPolicies.Select(p => p.DeepClone()).ToArray())
        };
    }
}
