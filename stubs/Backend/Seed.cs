// Stands in for the cloud backend (which can't be had here): the starting state - users demo/demo and
// anna/anna, two homes with devices, rooms, a rule and a scene, an unactivated gateway (codes ABC DEF)
// and the meta tables.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Backend
{
    public static class Seed
    {
        public const string Home = "aa:bb:cc:00:00:01", Holiday = "aa:bb:cc:00:00:02", Spare = "aa:bb:cc:00:00:03";

        public static void Fill(Store s)
        {
            s.Users.Add(new UserAccount { Sub = "u-demo", Username = "demo", Password = "demo", Name = "Demo User", GivenName = "Demo", FamilyName = "User", CustomerId = "c-1001" });
            s.Users.Add(new UserAccount { Sub = "u-anna", Username = "anna", Password = "anna", Name = "Anna Berg", GivenName = "Anna", FamilyName = "Berg", CustomerId = "c-1002" });

            var home = Gateway(Home, "Home", "Main street 1", "ready", "home", "gateway");
            home.Members["demo"] = "owner"; home.Members["anna"] = "user";
            home.Rooms.Add(new JsonObject { ["room_id"] = "r1", ["name"] = "Living room", ["icon_id"] = "living" });
            home.Rooms.Add(new JsonObject { ["room_id"] = "r2", ["name"] = "Bedroom", ["icon_id"] = "bed" });
            home.Seq = 2;
            home.Devices.Add(Device("000d6f0000000001", "Ceiling light", "DALROFEN0101", "0100", "r1", Cap("0006", ("0000", false))));
            home.Devices.Add(Device("000d6f0000000002", "Dimmer", "DALROFEN0102", "0101", "r2", Cap("0006", ("0000", true)), Cap("0008", ("0000", 128))));
            home.Devices.Add(Device("000d6f0000000003", "Thermostat", "DALROFEN0201", "0301", "r1",
                Cap("0201", ("0000", 2150), ("0012", 2100)), Cap("FF80", ("0000", 1), ("0001", 2100), ("0002", 7)))); // FF80: mode 1 heating, 21.00 °C, modes off|heat|cool
            home.Devices.Add(Device("000d6f0000000004", "Motion sensor", "DALROFEN0301", "0402", "r1",
                Cap("0406", ("0000", false)), Cap("0402", ("0000", 2100)), Cap("0001", ("0021", 200))));
            home.Devices.Add(Device("000d6f0000000005", "Smart plug", "DALROFEN0401", "0051", null, Cap("0006", ("0000", false)), Cap("0702", ("0400", 0))));
            home.Devices.Add(Device("000d6f0000000006", "Front door camera", "DALROFEN0501", "0000", null, Cap("C38A", ("0000", false))));
            var doorLock = Device("000d6f0000000007", "Door lock", "DALROFEN0601", "000A", null, Cap("0101", ("0000", "01")));
            doorLock["attributes"]["0006"] = "1.0.0"; // firmware version; the OTA cluster reports an upgrade available (FF00 = 2)
            doorLock["endpoints"][0]["outcaps"].AsArray().Add(new JsonObject { ["cluster_id"] = "0019", ["FF00"] = 2 });
            home.Devices.Add(doorLock);
            home.Devices.Add(Device("000d6f0000000008", "Hall motion detector", "DALROFEN0301", "0402", null,
                Cap("0406", ("0000", false)), Cap("FF83", ("0001", 20), ("0002", 60), ("0003", 300), ("0004", 50))));
            home.Devices.Add(Device("000d6f0000000009", "Pet feeder", "DALROFEN0701", "0000", null, Cap("FF96", ("0000", 2), ("0001", 10))));
            home.Devices.Add(Device("000d6f000000000a", "Robot vacuum", "DALROFEN0702", "0000", null, Cap("FF97", ("0000", false), ("0002", 0), ("0004", 1))));
            // IR hub with one air-conditioner remote (Handlers.IR.cs): the hub's F200 0000 lists its remotes.
            var irHub = Device("000d6f0000000301", "IR hub", "DALROFEN0801", "0000", null, Cap("F200", ("0001", false)));
            irHub["endpoints"][0]["incaps"][0]["0000"] = new JsonArray("000d6f0000000302");
            home.Devices.Add(irHub);
            home.Devices.Add(Device("000d6f0000000302", "Bedroom AC", "DALROFEN0802", "0000", null,
                Cap("F204", ("0000", "000d6f0000000301"), ("0001", "1021"), ("0002", "Coolwave"), ("0003", "2051"), ("00B0", "23"))));
            // A Tuya smart lock (cluster FF9B, Handlers.Lock.cs): locked, dynamic and offline passwords, no remote unlock asked for.
            home.Devices.Add(Device("000d6f0000000201", "Smart lock", "DALROFEN0601", "000A", null, Cap("FF9B", ("0000", "01"), ("0001", 6), ("0002", false), ("0003", 0))));
            home.Rules.Add(JsonNode.Parse(@"{""id"":""rule1"",""name"":""Motion turns on the ceiling light"",""type"":""template"",""templateId"":""motion_light"",
                ""enabled"":true,""state"":""idle"",""linkId"":null,""timezone"":""Europe/Berlin"",
                ""checks"":[{""templateParamId"":""sensor"",""deviceId"":""000d6f0000000004"",""clusterId"":""0406"",""endpoint"":""01"",""attributeId"":""0000"",""value"":[""is"",true]}],
                ""actions"":[{""templateParamId"":""light"",""action"":""sendActionCmd"",""deviceId"":""000d6f0000000001"",""gatewayId"":""aa:bb:cc:00:00:01"",""clusterId"":""0006"",""endpoint"":""01"",""cmdId"":""01""}]}").AsObject());
            // The scene as the scene wizard saves it: each action made from a building block of gadvancedrules (below).
            home.Scenes.Add(JsonNode.Parse(@"{""id"":""scene1"",""name"":""Good night"",""icon_id"":""night"",""actions"":[
                {""advancedParamCategory"":""device"",""advancedParamId"":""switch_off"",""paramId"":""off"",""action"":""sendActionCmd"",""deviceId"":""000d6f0000000001"",""clusterId"":""0006"",""endpoint"":""01"",""cmdId"":""00""},
                {""advancedParamCategory"":""device"",""advancedParamId"":""switch_off"",""paramId"":""off"",""action"":""sendActionCmd"",""deviceId"":""000d6f0000000005"",""clusterId"":""0006"",""endpoint"":""01"",""cmdId"":""00""},
                {""advancedParamCategory"":""gateway"",""advancedParamId"":""set_mode"",""paramId"":""mode"",""action"":""gatewayAction"",""module"":""gateway"",""function"":""setMode"",""params"":[{""mode"":""night""}],""value"":""night""}]}").AsObject());
            home.Bridges.Add(new JsonObject { ["id"] = "hue-1", ["model"] = "BSB002", ["name"] = "Hue bridge", ["paired"] = true });

            var holiday = Gateway(Holiday, "Holiday house", "Lake road 7", "ready", "away", "virtual_gateway");
            holiday.Members["demo"] = "owner";
            holiday.Rooms.Add(new JsonObject { ["room_id"] = "r1", ["name"] = "Kitchen", ["icon_id"] = "kitchen" });
            holiday.Seq = 1;
            holiday.Devices.Add(Device("000d6f0000000101", "Kitchen light", "DALROFEN0101", "0100", "r1", Cap("0006", ("0000", false))));
            holiday.Devices.Add(Device("000d6f0000000102", "Temperature sensor", "DALROFEN0302", "0302", "r1", Cap("0402", ("0000", 1850))));

            var spare = Gateway(Spare, "New gateway", "", "ready", "home", "gateway");
            spare.Code = "ABC-DEF";

            foreach (var gw in new[] { home, holiday, spare }) s.Gateways[gw.Id] = gw;

            s.Tables["rocid_dict"] = new JsonArray(new[]
            {
                Rocid("DALROFEN0101", "dc_lights", "light", "light"), Rocid("DALROFEN0102", "dc_lights", "dimmer", "light_dimmable"),
                Rocid("DALROFEN0201", "dc_comfort", "thermostat", "thermostat"), Rocid("DALROFEN0301", "dc_access", "motion_sensor", "motion"),
                Rocid("DALROFEN0302", "dc_comfort", "temperature_sensor", "temperature"), Rocid("DALROFEN0401", "dc_smart_plugs", "plug", "plug"),
                Rocid("DALROFEN0501", "dc_cameras", "camera", "camera"), Rocid("DALROFEN0003", "dc_pom", "phone", "phone"),
                Rocid("DALROFEN0005", "dc_groups", "group", "group"), Rocid("DALROFEN0601", "dc_access", "door_lock", "lock"),
                Rocid("DALROFEN0701", "dc_appliances", "pet_feeder", "pet_feeder"), Rocid("DALROFEN0702", "dc_appliances", "robot_vacuum", "robot_vacuum")
            });
            ((JsonObject)s.Tables["rocid_dict"][8]["data"])["is_group"] = true;
            ((JsonObject)s.Tables["rocid_dict"][9]["data"])["endpoint"] = "01";
            // IR hub and its remotes (TV, air conditioner, fan); a remote opens on its endpoint 01.
            s.Tables["rocid_dict"].Add(Rocid("DALROFEN0801", "dc_appliances", "ir_hub", "ir_hub"));
            foreach (var (rocid, type) in new[] { ("DALROFEN0802", "ir_ac"), ("DALROFEN0803", "ir_tv"), ("DALROFEN0804", "ir_fan") })
            {
                var remote = Rocid(rocid, "dc_appliances", type, type);
                ((JsonObject)remote["data"])["endpoint"] = "01";
                s.Tables["rocid_dict"].Add(remote);
            }
            // A roller shutter in the bedroom (window covering 0102: 0011 auto configuration running, 0017 mode, FF00 direction).
            home.Devices.Add(Device("000d6f0000000401", "Roller shutter", "DALROFEN0901", "0202", "r2", Cap("0102", ("0011", 0), ("0017", 0), ("FF00", false))));
            s.Tables["rocid_dict"].Add(Rocid("DALROFEN0901", "dc_shade", "roller_shutter", "shutter"));
            // A colour light in the living room (colour control 0300: 0003 and 0004 CIE x and y in 1/65536, 0007 colour temperature in mireds).
            home.Devices.Add(Device("000d6f0000000402", "Colour light", "DALROFEN0103", "0102", "r1", Cap("0006", ("0000", false)), Cap("0300", ("0003", 30000), ("0004", 26900), ("0007", 370))));
            s.Tables["rocid_dict"].Add(Rocid("DALROFEN0103", "dc_lights", "color_light", "light_color"));
            // A template: its body names each parameter as {id;placeholder}; a device parameter lists the device types it takes (config)
            // and the check or action it makes (ruleJson, tagged with the parameter's id). The duration's config names the device
            // parameter whose device its action (the delayed off) takes; the mode's action sets the gateway's mode.
            s.Tables["grules"] = new JsonArray(JsonNode.Parse(@"{""id"":""motion_light"",""data"":{""id"":""motion_light"",""title"":""Light on motion"",
                ""body"":""When {sensor;a motion sensor} sees motion, turn on {light;a light}, off after {off;a time} and switch to {mode;a mode}"",""defaultTitle"":""Light on motion"",
                ""defaultBody"":""When {sensor;a motion sensor} sees motion, turn on {light;a light}, off after {off;a time} and switch to {mode;a mode}"",
                ""category"":""comfort"",""categoryIcon"":""comfort"",""params"":[
                {""id"":""sensor"",""category"":""device"",""type"":""check"",""config"":""DALROFEN0301"",""ruleJson"":{""templateParamId"":""sensor"",""clusterId"":""0406"",""attributeId"":""0000"",""value"":[""is"",true]}},
                {""id"":""light"",""category"":""device"",""type"":""action"",""config"":""DALROFEN0101;DALROFEN0102;DALROFEN0401"",""ruleJson"":{""templateParamId"":""light"",""action"":""sendActionCmd"",""deviceId"":""{MAC}"",""endpoint"":""{EP}"",""clusterId"":""0006"",""cmdId"":""01""}},
                {""id"":""off"",""category"":""duration"",""type"":""action"",""config"":""light"",""ruleJson"":{""templateParamId"":""off"",""action"":""extendDelayedAction"",""clusterId"":""0006"",""cmdId"":""00""}},
                {""id"":""mode"",""category"":""mode"",""type"":""action"",""ruleJson"":{""templateParamId"":""mode"",""action"":""gatewayAction"",""module"":""gateway"",""function"":""setMode"",""params"":[{""mode"":null}]}}]}}"));
            // Building blocks of advanced rules and scenes: time checks (the hour and minute, the weekdays, sunrise and sunset: the
            // TIME attribute 0008 names the sun's event of the minute at the home's location), the gateway's mode command
            // and the on/off commands and checks (switched on, switched off) of a device with the on/off cluster. Each body names its
            // parameters as {placeholder;param id}; each parameter's ruleJson is the check or action it makes, tagged with its item
            // (advancedParamCategory/advancedParamId); "{VALUE}" takes the value the user picks, "{MAC}" and "{EP}" the device and endpoint.
            s.Tables["gadvancedrules"] = new JsonArray(JsonNode.Parse(@"{""id"":{},""data"":{""checks"":[
                {""id"":""time_is"",""body"":""advanced_rule_time_is"",""defaultBody"":""the time is {a time;hour}"",""params"":[
                 {""id"":""hour"",""category"":""time"",""ruleJson"":{""advancedParamCategory"":""time"",""advancedParamId"":""time_is"",""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0004"",""value"":[""is"",""{VALUE}""],""paramValue"":""{VALUE}""}},
                 {""id"":""minute"",""category"":""predefined"",""ruleJson"":{""advancedParamCategory"":""time"",""advancedParamId"":""time_is"",""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0005"",""value"":[""is"",""{VALUE}""],""paramValue"":""{VALUE}""}}]},
                {""id"":""weekdays"",""body"":""advanced_rule_weekdays"",""defaultBody"":""the day is {a weekday;dow}"",""params"":[
                 {""id"":""dow"",""category"":""dow"",""ruleJson"":{""advancedParamCategory"":""time"",""advancedParamId"":""weekdays"",""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0007""}}]},
                {""id"":""sunrise"",""body"":""advanced_rule_sunrise"",""defaultBody"":""at sunrise"",""params"":[
                 {""id"":""sunrise"",""category"":""predefined"",""ruleJson"":{""advancedParamCategory"":""time"",""advancedParamId"":""sunrise"",""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0008"",""value"":[""is"",""sunrise""]}}]},
                {""id"":""sunset"",""body"":""advanced_rule_sunset"",""defaultBody"":""at sunset"",""params"":[
                 {""id"":""sunset"",""category"":""predefined"",""ruleJson"":{""advancedParamCategory"":""time"",""advancedParamId"":""sunset"",""deviceId"":""TIME"",""clusterId"":""0000"",""endpoint"":""00"",""attributeId"":""0008"",""value"":[""is"",""sunset""]}}]}]}}"),
                JsonNode.Parse(@"{""id"":{},""data"":{""actions"":[
                {""id"":""set_mode"",""body"":""advanced_rule_set_mode"",""defaultBody"":""set the mode to {a mode;mode}"",""params"":[
                 {""id"":""mode"",""category"":""mode"",""ruleJson"":{""advancedParamCategory"":""gateway"",""advancedParamId"":""set_mode"",""action"":""gatewayAction"",""module"":""gateway"",""function"":""setMode"",""params"":[{""mode"":""{VALUE}""}],""value"":""{VALUE}""}}]}]}}"),
                JsonNode.Parse(@"{""id"":{""clusterId"":""0006""},""data"":{""actions"":[
                {""id"":""switch_on"",""body"":""advanced_rule_switch_on"",""defaultBody"":""switch on"",""params"":[
                 {""id"":""on"",""category"":""predefined"",""ruleJson"":{""advancedParamCategory"":""device"",""advancedParamId"":""switch_on"",""action"":""sendActionCmd"",""deviceId"":""{MAC}"",""endpoint"":""{EP}"",""clusterId"":""0006"",""cmdId"":""01""}}]},
                {""id"":""switch_off"",""body"":""advanced_rule_switch_off"",""defaultBody"":""switch off"",""params"":[
                 {""id"":""off"",""category"":""predefined"",""ruleJson"":{""advancedParamCategory"":""device"",""advancedParamId"":""switch_off"",""action"":""sendActionCmd"",""deviceId"":""{MAC}"",""endpoint"":""{EP}"",""clusterId"":""0006"",""cmdId"":""00""}}]}],""checks"":[
                {""id"":""is_switched_on"",""body"":""advanced_rule_is_switched_on"",""defaultBody"":""is switched on"",""params"":[
                 {""id"":""on"",""category"":""predefined"",""ruleJson"":{""advancedParamCategory"":""device"",""advancedParamId"":""is_switched_on"",""deviceId"":""{MAC}"",""endpoint"":""{EP}"",""clusterId"":""0006"",""attributeId"":""0000"",""value"":[""is"",true]}}]},
                {""id"":""is_switched_off"",""body"":""advanced_rule_is_switched_off"",""defaultBody"":""is switched off"",""params"":[
                 {""id"":""off"",""category"":""predefined"",""ruleJson"":{""advancedParamCategory"":""device"",""advancedParamId"":""is_switched_off"",""deviceId"":""{MAC}"",""endpoint"":""{EP}"",""clusterId"":""0006"",""attributeId"":""0000"",""value"":[""is"",false]}}]}]}}"));
            // The level command of a device with the level control cluster: move to level with on/off, the level (0..255) in hex.
            s.Tables["gadvancedrules"].Add(JsonNode.Parse(@"{""id"":{""clusterId"":""0008""},""data"":{""actions"":[
                {""id"":""set_level"",""body"":""advanced_rule_set_level"",""defaultBody"":""set the level to {a level;level}"",""params"":[
                 {""id"":""level"",""category"":""dim_level"",""ruleJson"":{""advancedParamCategory"":""device"",""advancedParamId"":""set_level"",""action"":""sendActionCmd"",""deviceId"":""{MAC}"",""endpoint"":""{EP}"",""clusterId"":""0008"",""cmdId"":""04"",""value"":""{VALUE}""}}]}]}}"));
            // The motion check of a device with the occupancy sensing cluster (0406 0000: occupied).
            s.Tables["gadvancedrules"].Add(JsonNode.Parse(@"{""id"":{""clusterId"":""0406""},""data"":{""checks"":[
                {""id"":""sees_motion"",""body"":""advanced_rule_sees_motion"",""defaultBody"":""sees motion"",""params"":[
                 {""id"":""motion"",""category"":""predefined"",""ruleJson"":{""advancedParamCategory"":""device"",""advancedParamId"":""sees_motion"",""deviceId"":""{MAC}"",""endpoint"":""{EP}"",""clusterId"":""0406"",""attributeId"":""0000"",""value"":[""is"",true]}}]}]}}"));
            s.Integrations.Add(new JsonObject { ["id"] = "int-1", ["partnerId"] = "voice-assistant", ["username"] = "demo", ["email"] = "demo@example.com", ["valid"] = true, ["type"] = "oauth2" });
            s.OAuthIntegrations.Add(new JsonObject { ["id"] = "voice-assistant", ["type"] = "oauth2", ["url"] = "/oauth/partner/voice-assistant" });
            s.OAuthIntegrations.Add(new JsonObject { ["id"] = "weather", ["type"] = "oauth2", ["url"] = "/oauth/partner/weather" });
        }

        static Gw Gateway(string id, string name, string location, string status, string mode, string kind) => new Gw
        {
            Info = new JsonObject
            {
                ["id"] = id, ["name"] = name, ["location"] = location, ["status"] = status, ["mode"] = mode, ["kind"] = kind, ["channel"] = "brivalia",
                ["tempUnit"] = "c", ["timezone"] = "Europe/Berlin", ["tz"] = "CET-1CEST,M3.5.0,M10.5.0/3", ["tz_iana"] = "Europe/Berlin",
                ["sun_rise_offset"] = 0, ["sun_set_offset"] = 0, ["latitude"] = 52.52, ["longitude"] = 13.40, ["geofence_status"] = false, ["geofence_radius"] = 200,
                ["wifi_channel"] = "6", ["wireless"] = true, ["zigbee_channel"] = "15", ["zigbee"] = true, ["otaAutoUpgrade"] = "true",
                ["zwave"] = true, ["zwaveLearnMode"] = false, ["zwaveExclusionMode"] = false, ["pairing"] = false,
                ["mac"] = id, ["zigbee_mac"] = "000d6f00000" + id.Replace(":", "").Substring(7), ["release"] = "4.2.0", ["build_id"] = "4200",
                ["build_date"] = "2026-01-15", ["branch"] = "stable", ["zigbee_Version"] = "6.10", ["wifi_name"] = "HomeNet", ["internal_ip"] = "192.168.1.2",
                ["public_ip"] = "127.0.0.1", ["gagent_api"] = "2", ["update_available"] = false
            }
        };

        public static JsonObject Cap(string cluster, params (string attr, object value)[] attrs)
        {
            var cap = new JsonObject { ["cluster_id"] = cluster };
            foreach (var (attr, value) in attrs) cap[attr] = JsonValue.Create(value);
            cap["groups"] = new JsonArray();
            return cap;
        }

        public static JsonObject Device(string id, string name, string rocid, string deviceType, string room, params JsonObject[] caps) => new JsonObject
        {
            ["id"] = id, ["mac"] = id, ["name"] = name, ["dalrofenId"] = rocid, ["profileId"] = "0104", ["device_type"] = deviceType,
            ["status"] = "reachable", ["lqi"] = "255", ["rssi"] = "-52", ["power"] = "mains", ["FF00"] = "1.0.0", ["FF01"] = "Zalsa",
            ["genieCount"] = 0, ["schedulesCount"] = 0, ["timersCount"] = 0, ["presenceCount"] = 0, ["attributes"] = new JsonObject(), ["IsGroup"] = false,
            ["endpoints"] = new JsonArray(new JsonObject
            {
                ["endpoint"] = "01", ["endpointName"] = name, ["appID"] = "0", ["appVer"] = "1", ["room_id"] = room, ["schedulesCount"] = 0,
                ["timersCount"] = 0, ["presenceCount"] = 0, ["incaps"] = new JsonArray(caps.Cast<JsonNode>().ToArray()), ["outcaps"] = new JsonArray()
            })
        };

        static JsonNode Rocid(string rocid, string category, string type, string icon) => new JsonObject
        {
            ["id"] = rocid,
            ["data"] = new JsonObject
            {
                ["rocid"] = rocid, ["category"] = category, ["type"] = type, ["icon"] = icon, ["icon_a"] = icon + "_on", ["icon_b"] = icon + "_off",
                ["is_group"] = false, ["quickview_category"] = category, ["pairing_name"] = type, ["pairing_category"] = category, ["tags"] = type,
                ["staticEndpointData"] = new JsonArray()
            }
        };

        /// <summary>Devices a pairing window "finds", in turn.</summary>
        public static readonly List<(string rocid, string name, string type, JsonObject[] caps)> Joinable = new List<(string, string, string, JsonObject[])>
        {
            ("DALROFEN0101", "New light", "0100", new[] { Cap("0006", ("0000", false)) }),
            ("DALROFEN0401", "New plug", "0051", new[] { Cap("0006", ("0000", false)), Cap("0702", ("0400", 0)) }),
            ("DALROFEN0301", "New motion sensor", "0402", new[] { Cap("0406", ("0000", false)), Cap("0001", ("0021", 200)) })
        };
    }
}
