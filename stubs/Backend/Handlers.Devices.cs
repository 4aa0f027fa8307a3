// Stands in for the cloud backend (which can't be had here): device commands, device edits, groups,
// rooms (gatewayAction rooms/*) and phones (gatewayAction geofence/*_phone).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Backend
{
    public static partial class Handlers
    {
        static void RegisterDevices(Dictionary<string, Action<Ctx>> t)
        {
            t["getDeviceReports"] = c => c.Data = new JsonArray(c.Gw.Devices.Select(d => Reported(c.Gw, d)).ToArray());
            t["sendActionCmd"] = t["sendGeneralCmd"] = c =>
            {
                c.Data = Command(c.Store, c.Gw, c.Req, 0);
                c.Top("clusterId", c.S("clusterId")); c.Top("cmdId", c.S("cmdId"));
                c.Top("sourceAction", SourceAction(c));
            };
            t["writeAttributes"] = c =>
            {
                var device = DeviceOf(c);
                string ep = c.S("endpoint") ?? "01", cluster = c.S("clusterId");
                // A client cluster the device has only as an outcap (the OTA cluster 0019) keeps its attributes there; the device reports itself anew.
                var outcap = Store.Incap(device, ep, cluster) == null ? Outcap(device, ep, cluster) : null;
                foreach (var v in Values(c.Req)) // values in hex, as their ZCL data type (10 boolean, 42 string)
                {
                    var value = Ctx.Str(v["datatype"]) == "10" ? JsonValue.Create(Ctx.Str(v["value"]) is not ("00" or "false")) : Ctx.Str(v["datatype"]) == "42" ? v["value"] : Hex(v["value"]) ?? v["value"];
                    if (outcap != null) outcap[Ctx.Str(v["id"])] = value?.DeepClone();
                    else c.Store.SetAttribute(c.Gw, device, ep, cluster, Ctx.Str(v["id"]), value);
                }
                if (outcap != null) DeviceReport(c.Store, c.Gw, device);
                c.Data = new JsonObject { ["status"] = 0 };
            };
            t["extendDelayedAction"] = c => { Delayed(c.Store, c.Gw, c.Req, 0); c.Top("sourceAction", SourceAction(c)); };
            t["updateDevice"] = c =>
            {
                var p = c.Req["device"] as JsonObject ?? c.P;
                var device = c.Gw.Device(Ctx.Str(p["id"])) ?? throw new BackendError("unknown_device");
                var ep = Endpoint(device, Ctx.Str(p["endpointId"]) ?? Ctx.Str(p["endpoint"]));
                if (p["name"] != null) { if (ep != null && p["endpointId"] != null) ep["endpointName"] = Ctx.Str(p["name"]); else device["name"] = Ctx.Str(p["name"]); }
                if (p["groups"] != null && ep != null) // membership is per cluster; a group lists its members
                {
                    foreach (var incap in (ep["incaps"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()) incap["groups"] = p["groups"].DeepClone();
                    foreach (var g in ((JsonArray)p["groups"]).Select(id => c.Gw.Device(Ctx.Str(id))).Where(g => g?["children"] is JsonArray))
                        if (!((JsonArray)g["children"]).Any(ch => Ctx.Str(ch?["deviceId"]) == Ctx.Str(device["id"]) && Ctx.Str(ch?["endpoint"]) == Ctx.Str(ep["endpoint"])))
                            ((JsonArray)g["children"]).Add(new JsonObject { ["deviceId"] = Ctx.Str(device["id"]), ["endpoint"] = Ctx.Str(ep["endpoint"]) });
                }
                c.Data = new JsonObject { ["id"] = Ctx.Str(device["id"]), ["name"] = Ctx.Str(device["name"]) };
                DeviceReport(c.Store, c.Gw, device);
            };
            t["deleteDevice"] = t["zwaveRemoveFailing"] = c =>
            {
                var id = c.S("deviceId") ?? Ctx.Str((c.Req["device"] as JsonObject)?["id"]);
                RemoveDevice(c.Store, c.Gw, id);
                c.Top("deviceId", id);
                c.Data = new JsonObject { ["deviceId"] = id };
            };
            t["zwaveReplaceFailing"] = c => DeviceOf(c);
            t["refreshDevice"] = c =>
            {
                var incap = Store.Incap(DeviceOf(c), c.S("endpoint") ?? "01", c.S("clusterId")) ?? throw new BackendError("unknown_cluster");
                var data = (JsonObject)incap.DeepClone();
                data.Remove("cluster_id");
                foreach (var k in new[] { "deviceId", "endpoint", "clusterId", "cmdId", "caps" }) c.Top(k, c.S(k));
                c.Data = data;
            };
            t["zwaveRepK"] = c =>
            {
                c.Gw.Info["zwaveGrantedKeys"] = (c.Req["keys"] ?? c.P["keys"])?.DeepClone();
                c.Store.Broadcast(c.Gw.Id, "zwaveRepdK", new JsonObject { ["gatewayId"] = c.Gw.Id, ["status"] = "ok" });
            };
            t["zwaveReportDsk"] = c =>
            {
                c.Gw.Info["zwaveDsk"] = c.S("dskCode");
                c.Store.Broadcast(c.Gw.Id, "zwaveReportedDsk", new JsonObject { ["gatewayId"] = c.Gw.Id, ["dsk"] = c.S("dskCode") });
            };
            t["createGroup"] = c =>
            {
                var children = (c.Req["children"] ?? c.P["children"]) as JsonArray ?? new JsonArray();
                if (children.Count == 0) throw new BackendError("no_children");
                var group = Seed.Device(c.Gw.NextId("group"), c.S("name") ?? "Group", "DALROFEN0005", "group", null, Seed.Cap("0006", ("0000", false)), Seed.Cap("0008", ("0000", 254)));
                group["IsGroup"] = true;
                group["children"] = children.DeepClone();
                c.Gw.Devices.Add(group);
                c.Top("id", Ctx.Str(group["id"]));
                DeviceReport(c.Store, c.Gw, group);
            };
            t["getSnapshotMediaUrl"] = c =>
            {
                var media = c.Store.Server.Url + "/media/" + c.S("deviceId") + "/";
                c.Data = new JsonObject { ["video"] = media + Ctx.Str((c.Req["data"] as JsonObject)?["video"]), ["thumbnail"] = media + Ctx.Str((c.Req["data"] as JsonObject)?["thumbnail"]) };
            };

            t["rooms/get_rooms"] = c => c.Data = Clone(c.Gw.Rooms);
            t["rooms/create_room"] = c =>
            {
                var room = new JsonObject { ["room_id"] = c.Gw.NextId("r"), ["name"] = c.S("name"), ["icon_id"] = c.S("icon_id") };
                c.Gw.Rooms.Add(room);
                MoveDevices(c, Ctx.Str(room["room_id"]), Ctx.Str(room["room_id"]));
                c.Data = new JsonObject { ["room_id"] = Ctx.Str(room["room_id"]), ["room"] = room.DeepClone() };
                RoomsChanged(c);
            };
            t["rooms/edit_room"] = c =>
            {
                var room = Room(c);
                if (c.P["name"] != null) room["name"] = c.S("name");
                if (c.P["icon_id"] != null) room["icon_id"] = c.S("icon_id");
                c.Data = new JsonObject { ["name"] = Ctx.Str(room["name"]), ["icon_id"] = Ctx.Str(room["icon_id"]) };
                RoomsChanged(c);
            };
            t["rooms/delete_room"] = c =>
            {
                var room = Room(c);
                c.Gw.Rooms.Remove(room);
                foreach (var d in c.Gw.Devices.Where(d => Endpoints(d).Any(e => Ctx.Str(e["room_id"]) == Ctx.Str(room["room_id"]))).ToList())
                {
                    foreach (var e in Endpoints(d).Where(e => Ctx.Str(e["room_id"]) == Ctx.Str(room["room_id"]))) e["room_id"] = null;
                    DeviceReport(c.Store, c.Gw, d);
                }
                c.Data = new JsonObject { ["room_id"] = Ctx.Str(room["room_id"]) };
                RoomsChanged(c);
            };
            t["rooms/add_room_devices"] = c => c.Data = MoveDevices(c, (string)Room(c)["room_id"], (string)Room(c)["room_id"]);
            t["rooms/remove_room_devices"] = c => c.Data = MoveDevices(c, (string)Room(c)["room_id"], null);

            t["geofence/create_phone"] = c =>
            {
                var id = c.S("id") ?? throw new BackendError("missing_id");
                foreach (var gw in c.GatewayId != null ? new[] { c.Gw } : c.Store.GatewaysOf(c.User).ToArray()) // no gatewayId: every home
                {
                    var phone = gw.Device(id);
                    if (phone == null)
                        gw.Devices.Add(phone = Seed.Device(id, c.S("name") ?? "Phone", "DALROFEN0003", "phone", null,
                            Seed.Cap("FFAD", ("0000", c.S("enabled") != "false"), ("0001", int.Parse(c.S("mode") ?? "0")), ("0002", 0))));
                    else phone["name"] = c.S("name") ?? Ctx.Str(phone["name"]);
                    DeviceReport(c.Store, gw, phone);
                }
                c.Data = id;
            };
            t["geofence/enable_phone"] = c => { c.Store.SetAttribute(c.Gw, Phone(c), "01", "FFAD", "0000", true); c.Data = c.S("id"); };
            t["geofence/disable_phone"] = c => { c.Store.SetAttribute(c.Gw, Phone(c), "01", "FFAD", "0000", false); c.Data = c.S("id"); };
            t["geofence/delete_phone"] = c =>
            {
                RemoveDevice(c.Store, c.Gw, c.S("deviceId"));
                c.Data = new JsonArray(new JsonObject { ["deviceId"] = c.S("deviceId") });
            };
        }

        /// <summary>Apply a device command (also a rule/scene action); returns the answer's data ("ok" or a stream URL).</summary>
        public static string Command(Store s, Gw gw, JsonObject a, int depth)
        {
            var device = gw.Device(Ctx.Str(a["deviceId"])) ?? throw new BackendError("unknown_device");
            string ep = Ctx.Str(a["endpoint"]) ?? "01", cluster = Ctx.Str(a["clusterId"]), cmd = Ctx.Str(a["cmdId"] ?? a["cmdid"]);
            JsonNode value = a["value"]?.DeepClone();
            if ((bool?)device["IsGroup"] == true)
            {
                foreach (var child in (device["children"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    var each = (JsonObject)a.DeepClone();
                    each["deviceId"] = Ctx.Str(child["deviceId"]); each["endpoint"] = Ctx.Str(child["endpoint"]) ?? "01";
                    if (gw.Device(Ctx.Str(each["deviceId"])) != null) Command(s, gw, each, depth);
                }
            }
            var values = Values(a).ToList();
            if (values.Count > 0)
            {
                foreach (var v in values) s.SetAttribute(gw, device, ep, cluster, Ctx.Str(v["id"]), v["value"], depth);
                return "ok";
            }
            var current = Store.Incap(device, ep, cluster);
            switch (cluster)
            {
                case "0006":
                    s.SetAttribute(gw, device, ep, cluster, "0000", cmd == "02" ? Ctx.Str(current?["0000"]) != "true" : cmd == "01", depth);
                    break;
                case "0101": // lock state "01" locked, "02" unlocked
                    s.SetAttribute(gw, device, ep, cluster, "0000", cmd == "00" ? "01" : "02", depth);
                    break;
                case "FF83": // motion settings: command 00..03 writes attribute 0001..0004 (hex value)
                    s.SetAttribute(gw, device, ep, cluster, "000" + (int.Parse(cmd) + 1), Hex(value), depth);
                    break;
                case "FF80": // 00 mode (hex), 01 set-point (1/100 °C)
                    s.SetAttribute(gw, device, ep, cluster, cmd == "00" ? "0000" : "0001", cmd == "00" ? Hex(value) ?? value : int.TryParse(Ctx.Str(value), out var centi) ? JsonValue.Create(centi) : value, depth);
                    break;
                case "0201":
                    s.SetAttribute(gw, device, ep, cluster, cmd == "00" ? "0000" : "0012", value, depth);
                    break;
                case "FFAD": // phone mode: the mode number in hex, reported when it changes
                    if (Ctx.Str(current?["0001"]) != Ctx.Str(Hex(value) ?? value))
                        s.SetAttribute(gw, device, ep, cluster, "0001", Hex(value) ?? value, depth);
                    break;
                case "F200": // IR hub (Handlers.IR.cs)
                    return IrHub(s, gw, device, ep, cmd, value, depth);
                case "FF9B": // Tuya smart lock (Handlers.Lock.cs)
                    return TuyaLock(s, gw, device, ep, cmd, value, depth);
                case "C38A":
                    return Ctx.Str(value) == "03" ? s.Server.Url + "/media/" + device["id"] + "/stream.m3u8" : "rtsp://127.0.0.1:8554/" + device["id"];
                case "0008": // move to level (with on/off): the level in hex
                    s.SetAttribute(gw, device, ep, cluster, "0000", Hex(value) ?? value, depth);
                    break;
                case "0300": // 07 move to colour "xxxx,yyyy", 0A move to colour temperature (hex)
                    var parts = Ctx.Str(value)?.Split(',') ?? new string[0];
                    if (cmd == "07" && parts.Length == 2) { s.SetAttribute(gw, device, ep, cluster, "0003", Hex(parts[0]), depth); s.SetAttribute(gw, device, ep, cluster, "0004", Hex(parts[1]), depth); }
                    else s.SetAttribute(gw, device, ep, cluster, cmd == "0A" ? "0007" : cmd, Hex(value) ?? value, depth);
                    break;
                default:
                    s.SetAttribute(gw, device, ep, cluster, cmd ?? "0000", value ?? true, depth);
                    break;
            }
            return "ok";
        }

        /// <summary>extendDelayedAction: run cmdId after delayed ms; a newer request for the same target replaces the older, and delayed 0 cancels it.</summary>
        public static void Delayed(Store s, Gw gw, JsonObject a, int depth)
        {
            if (gw.Device(Ctx.Str(a["deviceId"])) == null) throw new BackendError("unknown_device");
            var key = $"{a["deviceId"]}/{a["endpoint"]}/{a["clusterId"]}";
            var version = gw.Timers[key] = gw.Timers.GetValueOrDefault(key) + 1;
            var command = new JsonObject { ["deviceId"] = Ctx.Str(a["deviceId"]), ["endpoint"] = Ctx.Str(a["endpoint"]), ["clusterId"] = Ctx.Str(a["clusterId"]), ["cmdId"] = Ctx.Str(a["cmdId"]) };
            int.TryParse(Ctx.Str(a["delayed"]), out var ms);
            if (ms <= 0) return;
            s.Later(ms, () => { if (gw.Timers[key] == version) Command(s, gw, command, depth); });
        }

        static JsonObject SourceAction(Ctx c) => new JsonObject
        {
            ["deviceId"] = c.S("deviceId"), ["gatewayId"] = c.GatewayId, ["cmdId"] = c.S("cmdId"), ["clusterId"] = c.S("clusterId"), ["endpoint"] = c.S("endpoint"),
            ["values"] = c.Req["values"]?.DeepClone() ?? new JsonArray(), ["delayed"] = c.Req["delayed"]?.DeepClone(), ["action"] = c.Action,
            ["requestId"] = c.S("requestId"), ["source"] = "glient", ["username"] = c.User.Username, ["glientId"] = c.Session.Id
        };

        static JsonNode Hex(JsonNode v) => int.TryParse(Ctx.Str(v), System.Globalization.NumberStyles.HexNumber, null, out var n) ? JsonValue.Create(n) : null;
        static IEnumerable<JsonObject> Values(JsonObject a) => (a["values"] as JsonArray ?? new JsonArray()).OfType<JsonObject>();
        static JsonObject DeviceOf(Ctx c) => c.Gw.Device(c.S("deviceId")) ?? throw new BackendError("unknown_device");
        static JsonObject Phone(Ctx c) => c.Gw.Device(c.S("id")) ?? throw new BackendError("unknown_device");
        static IEnumerable<JsonObject> Endpoints(JsonObject d) => (d["endpoints"] as JsonArray ?? new JsonArray()).OfType<JsonObject>();
        static JsonObject Outcap(JsonObject d, string ep, string cluster) =>
            (Endpoint(d, ep)?["outcaps"] as JsonArray)?.OfType<JsonObject>().FirstOrDefault(o => Ctx.Str(o["cluster_id"]) == cluster);
        static JsonObject Endpoint(JsonObject d, string ep) => Endpoints(d).FirstOrDefault(e => ep == null || Ctx.Str(e["endpoint"]) == ep);
        static JsonObject Room(Ctx c) => c.Gw.Rooms.FirstOrDefault(r => Ctx.Str(r["room_id"]) == c.S("room_id")) ?? throw new BackendError("unknown_room");

        /// <summary>Put the request's devices into toRoom (null = out of fromRoom); answers {room_id, devices}.</summary>
        static JsonObject MoveDevices(Ctx c, string fromRoom, string toRoom)
        {
            var moved = new JsonArray();
            foreach (var d in (c.P["devices"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                var device = c.Gw.Device(Ctx.Str(d["deviceId"]));
                var ep = device == null ? null : Endpoint(device, Ctx.Str(d["endpointId"]));
                if (ep == null || (toRoom == null && Ctx.Str(ep["room_id"]) != fromRoom)) continue;
                ep["room_id"] = toRoom;
                moved.Add(d.DeepClone());
                DeviceReport(c.Store, c.Gw, device);
            }
            return new JsonObject { ["room_id"] = fromRoom, ["devices"] = moved };
        }

        /// <summary>The gateway's report that its rooms changed (a gateway doc tagged "rooms").</summary>
        static void RoomsChanged(Ctx c) => c.Store.Broadcast(c.Gw.Id, "attributeReport", new JsonObject
        {
            ["gatewayId"] = c.Gw.Id, ["deviceId"] = c.Gw.DocId, ["cluster_id"] = "0000", ["endpoint"] = "00", ["tags"] = new JsonArray("rooms"),
            ["id"] = Guid.NewGuid().ToString("N"), ["_gagent_ts"] = Store.Ts(c.Store.Now())
        });

        /// <summary>The device's report of its whole state (a device's own report, e.g. its firmware, too).</summary>
        public static void DeviceReport(Store s, Gw gw, JsonObject device) =>
            s.Broadcast(gw.Id, "deviceReport", new JsonObject { ["gatewayId"] = gw.Id, ["data"] = Reported(gw, device), ["status"] = "ok" });

        /// <summary>A device as its gateway reports it: with the gateway's id.</summary>
        static JsonNode Reported(Gw gw, JsonObject device)
        {
            var d = (JsonObject)device.DeepClone();
            d["gatewayId"] = gw.Id;
            return d;
        }

        static void RemoveDevice(Store s, Gw gw, string id)
        {
            var device = gw.Device(id) ?? throw new BackendError("unknown_device");
            gw.Devices.Remove(device);
            foreach (var g in gw.Devices.Where(d => d["children"] is JsonArray))
                foreach (var child in ((JsonArray)g["children"]).Where(ch => Ctx.Str(ch?["deviceId"]) == id).ToList()) ((JsonArray)g["children"]).Remove(child);
            s.Broadcast(gw.Id, "deleteDevice", new JsonObject { ["gatewayId"] = gw.Id, ["deviceId"] = id, ["data"] = new JsonObject { ["deviceId"] = id }, ["status"] = "ok" });
        }

        static JsonArray Clone(IEnumerable<JsonObject> items) => new JsonArray(items.Select(i => i.DeepClone()).ToArray());
    }
}
