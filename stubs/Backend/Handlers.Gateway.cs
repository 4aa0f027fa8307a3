// Stands in for the cloud backend (which can't be had here): gateway (home) settings, pairing, Z-Wave,
// bridges, radio channels, OTA, backups, geofence and Tuya tokens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Backend
{
    public static partial class Handlers
    {
        static readonly string[] Modes = { "off", "home", "night", "away" };

        static void RegisterGateway(Dictionary<string, Action<Ctx>> t)
        {
            t["gatewayInfo"] = c => { c.Top("cached", "false"); c.Data = c.Store.GatewayInfo(c.Gw); };
            t["setMode"] = t["gateway/setMode"] = c =>
            {
                var mode = c.S("mode");
                if (!Modes.Contains(mode)) throw new BackendError("invalid_mode");
                c.Store.SetGatewayAttribute(c.Gw, "mode", "FFF1", mode);
                c.Data = mode;
            };
            t["setTempUnit"] = t["gateway/setTempUnit"] = c =>
            {
                var unit = c.S("unit");
                if (unit != "c" && unit != "f") throw new BackendError("invalid_unit");
                c.Store.SetGatewayAttribute(c.Gw, "tempUnit", "FFF3", unit);
                c.Top("unit", unit);
                c.Data = new JsonObject { ["unit"] = unit };
            };
            t["setTimezone"] = t["gateway/setTimezone"] = c =>
            {
                var zone = c.S("timezone") ?? c.S("tz_iana") ?? throw new BackendError("invalid_timezone");
                c.Gw.Info["tz_iana"] = zone;
                if (c.S("tz") != null) c.Gw.Info["tz"] = c.S("tz");
                c.Store.SetGatewayAttribute(c.Gw, "timezone", "FFF2", zone);
                c.Top("timezone", zone);
                c.Data = new JsonObject { ["timezone"] = zone };
            };
            t["updateGateway"] = c =>
            {
                if (c.S("name") != null) c.Gw.Info["name"] = c.S("name");
                if (c.S("location") != null) c.Gw.Info["location"] = c.S("location");
                c.Store.BroadcastGatewayInfo(c.Gw);
            };
            t["gateway/set_sun_offsets"] = c => { Set(c, "sun_rise_offset", Int(c, "sun_rise_offset")); Set(c, "sun_set_offset", Int(c, "sun_set_offset")); c.Data = "ok"; };
            t["gateway/get_sun_offsets"] = c => c.Data = Fields(c.Gw, "sun_rise_offset", "sun_set_offset");
            t["pair"] = c => { Pair(c.Store, c.Gw); c.Data = "pairing"; };
            t["zwaveLearnMode"] = c => ZWave(c, "zwaveLearnMode");
            t["zwaveExclusionMode"] = c => ZWave(c, "zwaveExclusionMode");
            t["zwaveControllerReset"] = c => { c.Gw.Info["zwaveLearnMode"] = false; c.Gw.Info["zwaveExclusionMode"] = false; ZWave(c, null); };

            t["hue/bridgeList"] = c => c.Data = Clone(c.Gw.Bridges);
            t["hue/bridgeDiscover"] = c =>
            {
                if (!c.Gw.Bridges.Any(b => (bool?)b["paired"] == false))
                    c.Gw.Bridges.Add(new JsonObject { ["id"] = c.Gw.NextId("hue-"), ["model"] = "BSB002", ["name"] = "Hue bridge", ["paired"] = false });
                c.Data = Clone(c.Gw.Bridges);
            };
            t["hue/bridgeRemove"] = c =>
            {
                if (c.Gw.Bridges.RemoveAll(b => Ctx.Str(b["id"]) == c.S("bridgeId")) == 0) throw new BackendError("unknown_bridge");
            };
            t["coulisse/pair"] = c =>
            {
                c.Gw.Bridges.Add(new JsonObject { ["id"] = c.S("bridgeMac"), ["model"] = "coulisse", ["name"] = "Coulisse bridge", ["paired"] = true });
                c.Data = c.S("bridgeMac");
            };
            t["hikvision/pair"] = c =>
            {
                var device = c.Gw.Device(c.S("deviceId")) ?? throw new BackendError("unknown_device");
                var attempts = (int?)device["attributes"]["failedAttempt"] ?? 0;
                c.Top("deviceId", c.S("deviceId"));
                if (string.IsNullOrEmpty(c.S("code")) || c.S("code").Length != 6) { device["attributes"]["failedAttempt"] = ++attempts; c.Top("failedAttempt", attempts); throw new BackendError("wrong_code"); }
                device["attributes"]["verification_code"] = c.S("code");
                c.Top("failedAttempt", attempts);
                c.Data = "ok";
            };
            t["wifi/get_channel"] = c => c.Data = Ctx.Str(c.Gw.Info["wifi_channel"]);
            t["wifi/set_channel"] = c => c.Data = Set(c, "wifi_channel", c.S("channel"));
            t["wifi/available_channels"] = c => c.Data = new JsonArray(Enumerable.Range(1, 13).Select(i => (JsonNode)i.ToString()).ToArray());
            t["zigbee/get_channel"] = c => c.Data = Ctx.Str(c.Gw.Info["zigbee_channel"]);
            t["zigbee/set_channel"] = c => c.Data = Set(c, "zigbee_channel", c.S("channel"));
            t["*/wifiPower"] = c => c.Data = Set(c, "wireless", c.S("status") == "true");
            t["*/zigbeePower"] = c => c.Data = Set(c, "zigbee", c.S("status") == "true");
            t["ota/get_auto_upgrade"] = c => c.Data = Ctx.Str(c.Gw.Info["otaAutoUpgrade"]) == "true";
            t["ota/set_auto_upgrade"] = c => c.Data = Set(c, "otaAutoUpgrade", c.S("status")) == "true";
            t["ota/check_device_firmware"] = c =>
            {
                var device = c.Gw.Device(c.S("id")) ?? throw new BackendError("unknown_device");
                // The check finds a newer firmware for a device with an OTA cluster (0019): its status (FF00) becomes 2 (upgrade
                // available) and the device reports itself anew, as after a scheduled update; 0 (unknown) without one.
                var ota = Outcap(device, null, "0019");
                if (ota != null) { ota["FF00"] = 2; DeviceReport(c.Store, c.Gw, device); }
                c.Data = new JsonObject { ["deviceId"] = Ctx.Str(device["id"]), ["status"] = ota == null ? 0 : 2 };
            };

            t["gateway_backup/export_cloud"] = c =>
            {
                var gw = c.Gw;
                var file = $"backup-{gw.DocId}-{gw.Backups.Count + 1}.bak";
                gw.Backups.Add(new JsonObject
                {
                    ["backup"] = file, ["date"] = c.Store.Now().ToString("o"), ["description"] = Ctx.Str(gw.Info["name"]), ["devices"] = gw.Devices.Count,
                    ["mac"] = gw.Id, ["name"] = Ctx.Str(gw.Info["name"]), ["rules"] = gw.Rules.Count, ["passphrase"] = c.S("passphrase"),
                    ["snapshot"] = new JsonObject { ["devices"] = Clone(gw.Devices), ["rooms"] = Clone(gw.Rooms), ["rules"] = Clone(gw.Rules), ["scenes"] = Clone(gw.Scenes) }
                });
                c.Data = file;
            };
            t["gateway_backup/list_backups_metadata"] = c => c.Data = new JsonArray(c.Gw.Backups.Select(b =>
            {
                var m = (JsonObject)b.DeepClone(); m.Remove("passphrase"); m.Remove("snapshot"); return (JsonNode)m;
            }).ToArray());
            t["gateway_backup/restore_cloud"] = c =>
            {
                var backup = c.Store.Gateways.Values.SelectMany(g => g.Backups).FirstOrDefault(b => Ctx.Str(b["backup"]) == c.S("file")) ?? throw new BackendError("unknown_backup");
                if (Ctx.Str(backup["passphrase"]) != c.S("passphrase")) throw new BackendError("wrong_passphrase");
                var snap = backup["snapshot"];
                List<JsonObject> Items(string key) => ((JsonArray)snap[key]).Select(n => (JsonObject)n.DeepClone()).ToList();
                c.Gw.Devices = Items("devices"); c.Gw.Rooms = Items("rooms"); c.Gw.Rules = Items("rules"); c.Gw.Scenes = Items("scenes");
                c.Store.BroadcastGatewayInfo(c.Gw);
                c.Store.Broadcast(c.Gw.Id, "rules", new JsonObject { ["gatewayId"] = c.Gw.Id, ["data"] = Clone(c.Gw.Rules) });
                c.Data = c.S("file");
            };
            t["*/get_pairing_history"] = c => c.Data = Clone(c.Gw.PairingLog);

            t["geofence/get_status"] = c => c.Data = (bool)c.Gw.Info["geofence_status"] ? "on" : "off";
            t["geofence/set_status"] = c =>
            {
                var on = c.S("status") == "true" || c.S("status") == "on";
                c.Gw.Info["geofence_status"] = on; // a bool in the gateway info, as the app's GatewayModel reads it
                c.Store.BroadcastGatewayInfo(c.Gw);
                c.Data = on ? "on" : "off";
            };
            t["geofence/get_radius"] = c => c.Data = (int)c.Gw.Info["geofence_radius"];
            t["geofence/set_radius"] = c => { c.Gw.Info["geofence_radius"] = Int(c, "radius"); c.Data = Int(c, "radius"); };
            t["geofence/get_location"] = c => c.Data = c.Gw.Info["latitude"] == null ? null : Fields(c.Gw, "latitude", "longitude");
            t["geofence/set_location"] = c =>
            {
                c.Gw.Info["latitude"] = double.Parse(c.S("latitude"), System.Globalization.CultureInfo.InvariantCulture);
                c.Gw.Info["longitude"] = double.Parse(c.S("longitude"), System.Globalization.CultureInfo.InvariantCulture);
                c.Data = "ok";
            };
            t["geofence/remove_location"] = c => { c.Gw.Info["latitude"] = null; c.Gw.Info["longitude"] = null; c.Data = "ok"; };

            t["tuya/get_token"] = t["tuya/get_key_and_random"] = c => c.Data = new JsonObject
            {
                ["region"] = "EU", ["token"] = Random(8), ["secret"] = Random(4), ["expire_time"] = 600,
                ["extension"] = new JsonObject { ["encrypt_key"] = Random(16), ["random"] = Random(16) }
            };
        }

        /// <summary>Opens the pairing window: progress 0..100 in newDeviceJoining, then the found device joins (deviceReport).</summary>
        static void Pair(Store s, Gw gw)
        {
            if ((bool?)gw.Info["pairing"] == true) return;
            gw.Info["pairing"] = true;
            s.BroadcastGatewayInfo(gw);
            var found = Seed.Joinable[gw.PairingLog.Count % Seed.Joinable.Count];
            var id = "000d6f00000" + RandomNumberGenerator.GetHexString(5, true);
            for (var step = 0; step <= 2; step++)
            {
                var percent = step * 50;
                s.Later(400 * (step + 1), () =>
                {
                    // The joining devices are Zigbee: no Z-Wave security level (-1); the rocid names the device type the app shows.
                    var joining = new JsonObject
                    {
                        ["gatewayId"] = gw.Id, ["id"] = id, ["pairState"] = percent.ToString(), ["status"] = "ok", ["zwaveSecurityLevel"] = -1,
                        ["ts"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), ["rocid"] = found.rocid
                    };
                    if (percent == 100) gw.PairingLog.Add((JsonObject)joining.DeepClone());
                    s.Broadcast(gw.Id, "newDeviceJoining", joining);
                    if (percent < 100) return;
                    var device = Seed.Device(id, found.name, found.rocid, found.type, null, found.caps.Select(cap => (JsonObject)cap.DeepClone()).ToArray());
                    gw.Devices.Add(device);
                    DeviceReport(s, gw, device);
                    gw.Info["pairing"] = false;
                    s.BroadcastGatewayInfo(gw);
                });
            }
        }

        static void ZWave(Ctx c, string flag)
        {
            if (flag != null) c.Gw.Info[flag] = true;
            c.Store.BroadcastGatewayInfo(c.Gw);
            c.Top("errorCode", 0);
            c.Top("dsk", "");
        }

        static string Set(Ctx c, string field, string value)
        {
            if (value == null) throw new BackendError("missing_value");
            c.Gw.Info[field] = value;
            c.Store.BroadcastGatewayInfo(c.Gw);
            return value;
        }

        static void Set(Ctx c, string field, int value) => c.Gw.Info[field] = value;

        static string Set(Ctx c, string field, bool value)
        {
            c.Gw.Info[field] = value;
            c.Store.BroadcastGatewayInfo(c.Gw);
            return value ? "true" : "false";
        }

        static int Int(Ctx c, string key) => int.TryParse(c.S(key), out var i) ? i : throw new BackendError("invalid_" + key);

        static JsonObject Fields(Gw gw, params string[] keys) => new JsonObject(keys.Select(k => KeyValuePair.Create(k, gw.Info[k]?.DeepClone())));

        static string Random(int bytes) => RandomNumberGenerator.GetHexString(bytes * 2, true);
    }
}
