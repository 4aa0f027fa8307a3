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
                current = attr == "0004" ? local.Hour : attr == "0005" ? local.Minute : attr == "0007" ? (local.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)local.DayOfWeek) : (JsonNode)null; // weekdays 1 (Monday) to 7
            }
            else if (deviceId == gw.DocId)
                current = attr == "FFF1" ? gw.Info["mode"] : attr == "FFF2" ? gw.Info["timezone"] : attr == "FFF3" ? gw.Info["tempUnit"] : null;
            else
                current = Store.Incap(gw.Device(deviceId) ?? new JsonObject(), Ctx.Str(check["endpoint"]) ?? "01", Ctx.Str(check["clusterId"]))?[attr];
            return Match(current, check["value"]);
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
