// Stands in for the cloud backend (which can't be had here): rule checks and the execution of rule and
// scene actions (sendActionCmd, sendGeneralCmd, extendDelayedAction, gatewayAction; others raise an alert).
using System;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace Backend
{
    public static class Rules
    {
        /// <summary>Something changed (deviceId "TIME" = the clock): fire each enabled rule that checks it and whose checks now all hold.</summary>
        public static void OnChange(Store s, Gw gw, string deviceId, string cluster, string attr, int depth)
        {
            if (depth > 3) return;
            foreach (var rule in gw.Rules.Where(r => Ctx.Str(r["enabled"]) == "true").ToList())
            {
                var checks = (rule["checks"] as JsonArray)?.OfType<JsonObject>().ToList();
                if (checks == null || checks.Count == 0) continue;
                var touched = checks.Any(c => Ctx.Str(c["deviceId"]) == deviceId &&
                    (deviceId == "TIME" || (Ctx.Str(c["clusterId"]) == cluster && Ctx.Str(c["attributeId"]) == attr)));
                if (!touched) continue;
                var holds = checks.All(c => Holds(s, gw, c));
                if (holds && Ctx.Str(rule["state"]) != "triggered") Fire(s, gw, rule, depth); // fires when its checks become true
                else if (!holds) rule["state"] = "idle";
            }
        }

        static void Fire(Store s, Gw gw, JsonObject rule, int depth)
        {
            rule["state"] = "triggered";
            s.AddDoc(gw, new JsonObject
            {
                ["tags"] = new JsonArray("rule"), ["ruleId"] = Ctx.Str(rule["id"]), ["ruleName"] = Ctx.Str(rule["name"]), ["linkId"] = Ctx.Str(rule["linkId"]),
                ["deviceId"] = gw.DocId, ["endpoint"] = "00", ["cluster_id"] = "0000", ["defaultText"] = "Rule {RULENAME} ran", ["defaultTextKey"] = "rule_fired"
            });
            foreach (var action in (rule["actions"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()) Execute(s, gw, action, depth + 1, Ctx.Str(rule["name"]));
        }

        public static void Execute(Store s, Gw gw, JsonObject a, int depth, string source)
        {
            if (int.TryParse(Ctx.Str(a["delayed"]), out var delayed) && delayed > 0 && Ctx.Str(a["action"]) != "extendDelayedAction")
            {
                var now = (JsonObject)a.DeepClone();
                now.Remove("delayed");
                s.Later(delayed, () => Execute(s, gw, now, depth, source));
                return;
            }
            var target = s.Gateway(Ctx.Str(a["gatewayId"])) ?? gw;
            switch (Ctx.Str(a["action"]))
            {
                case "sendActionCmd":
                case "sendGeneralCmd":
                    Handlers.Command(s, target, a, depth);
                    break;
                case "extendDelayedAction":
                    Handlers.Delayed(s, target, a, depth);
                    break;
                case "gatewayAction":
                    var p = a["params"] is JsonArray arr ? arr.FirstOrDefault() as JsonObject : a["params"] as JsonObject;
                    if (Ctx.Str(a["function"]) == "setMode" && Ctx.Str(p?["mode"]) is string mode)
                        s.SetGatewayAttribute(target, "mode", "FFF1", mode, depth);
                    break;
                default:
                    s.AddDoc(gw, new JsonObject
                    {
                        ["tags"] = new JsonArray("alert"), ["alertMsg"] = Ctx.Str(a["value"]) ?? source, ["deviceId"] = gw.DocId,
                        ["endpoint"] = "00", ["cluster_id"] = "0000", ["defaultText"] = source, ["defaultTextKey"] = "alert", ["retired"] = false, ["sourceReports"] = new JsonArray()
                    });
                    break;
            }
        }

        static bool Holds(Store s, Gw gw, JsonObject check)
        {
            var deviceId = Ctx.Str(check["deviceId"]);
            var attr = Ctx.Str(check["attributeId"]);
            JsonNode current;
            if (deviceId == "TIME")
            {
                var local = Local(gw, s.Now());
                current = attr == "0004" ? local.Hour : attr == "0005" ? local.Minute : attr == "0007" ? (local.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)local.DayOfWeek) // weekdays 1 (Monday) to 7
                    : attr == "0008" ? Sun(gw, s.Now()) : (JsonNode)null;
            }
            else if (deviceId == gw.DocId)
                current = attr == "FFF1" ? gw.Info["mode"] : attr == "FFF2" ? gw.Info["timezone"] : attr == "FFF3" ? gw.Info["tempUnit"] : null;
            else
                current = Store.Incap(gw.Device(deviceId) ?? new JsonObject(), Ctx.Str(check["endpoint"]) ?? "01", Ctx.Str(check["clusterId"]))?[attr];
            return Match(current, check["value"]);
        }

        /// <summary>
        /// TIME 0008: "sunrise" or "sunset" in the minute the sun rises or sets at the home's latitude and longitude, moved by its
        /// sun_rise_offset or sun_set_offset (minutes); null in any other minute, with no location, or where the sun doesn't set.
        /// The sunrise equation, for the solar day whose noon is nearest.
        /// </summary>
        static JsonNode Sun(Gw gw, DateTime utc)
        {
            if (!double.TryParse(Ctx.Str(gw.Info["latitude"]), NumberStyles.Float, CultureInfo.InvariantCulture, out var lat) ||
                !double.TryParse(Ctx.Str(gw.Info["longitude"]), NumberStyles.Float, CultureInfo.InvariantCulture, out var lon)) return null;
            double Sin(double degrees) => Math.Sin(degrees * Math.PI / 180);
            var j2000 = new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc);
            var day = Math.Round((utc - j2000).TotalDays - 0.0009 + lon / 360) + 0.0009 - lon / 360; // mean solar noon
            var anomaly = (357.5291 + 0.98560028 * day) % 360;
            var ecliptic = (anomaly + 1.9148 * Sin(anomaly) + 0.02 * Sin(2 * anomaly) + 0.0003 * Sin(3 * anomaly) + 180 + 102.9372) % 360;
            var noon = day + 0.0053 * Sin(anomaly) - 0.0069 * Sin(2 * ecliptic);
            var declination = Math.Asin(Sin(ecliptic) * Sin(23.4397));
            var cosHour = (Sin(-0.833) - Sin(lat) * Math.Sin(declination)) / (Math.Cos(lat * Math.PI / 180) * Math.Cos(declination));
            if (Math.Abs(cosHour) > 1) return null;
            var hour = Math.Acos(cosHour) / (2 * Math.PI);
            string Minute(DateTime t) => t.ToString("yyyyMMddHHmm");
            DateTime At(double days, string offset) => j2000.AddDays(days).AddMinutes(int.TryParse(Ctx.Str(gw.Info[offset]), out var o) ? o : 0);
            return Minute(utc) == Minute(At(noon - hour, "sun_rise_offset")) ? "sunrise" : Minute(utc) == Minute(At(noon + hour, "sun_set_offset")) ? "sunset" : null;
        }

        static DateTime Local(Gw gw, DateTime utc)
        {
            try { return TimeZoneInfo.ConvertTimeFromUtc(utc, TimeZoneInfo.FindSystemTimeZoneById(Ctx.Str(gw.Info["tz_iana"]))); }
            catch (Exception) { return utc; }
        }

        /// <summary>["is",x], ["gt",x] ..., or [cond,"or"|"and",cond,...]; a plain value means equality.</summary>
        static bool Match(JsonNode current, JsonNode condition)
        {
            if (condition is not JsonArray a || a.Count == 0) return Compare(current, condition) == 0;
            if (a[0] is JsonArray)
            {
                var result = Match(current, a[0]);
                for (var i = 1; i + 1 < a.Count; i += 2)
                    result = Ctx.Str(a[i]) == "or" ? result || Match(current, a[i + 1]) : result && Match(current, a[i + 1]);
                return result;
            }
            var c = Compare(current, a.Count > 1 ? a[1] : null);
            return Ctx.Str(a[0]) switch
            {
                "not" or "isnot" or "ne" => c != 0, "gt" => c > 0, "lt" => c < 0, "gte" or "ge" => c >= 0, "lte" or "le" => c <= 0, _ => c == 0
            };
        }

        static int Compare(JsonNode x, JsonNode y)
        {
            string a = Ctx.Str(x)?.ToLowerInvariant(), b = Ctx.Str(y)?.ToLowerInvariant();
            if (double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out var da) &&
                double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out var db)) return da.CompareTo(db);
            return string.CompareOrdinal(a, b) switch { 0 => 0, < 0 => -1, _ => 1 };
        }
    }
}
