// Stands in for the cloud backend (which can't be had here): rules, scenes, history (attribute reports),
// alert retiring and video URLs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace Backend
{
    public static partial class Handlers
    {
        static void RegisterRules(Dictionary<string, Action<Ctx>> t)
        {
            t["get_rules"] = c => c.Data = Clone(c.Gw.Rules);
            t["save_rules"] = c => SaveRules(c, c.Req["data"] as JsonArray);
            t["gateway/saveRules"] = c => SaveRules(c, c.P["rules"] as JsonArray);
            t["delete_rules"] = c =>
            {
                var ids = (c.Req["data"] as JsonArray ?? new JsonArray()).Select(d => Ctx.Str(d?["id"])).ToList();
                var gone = c.Gw.Rules.Where(r => ids.Contains(Ctx.Str(r["id"]))).ToList();
                if (gone.Count == 0) throw new BackendError("unknown_rule");
                c.Gw.Rules.RemoveAll(gone.Contains);
                c.Store.Broadcast(c.Gw.Id, "rules_deleted", new JsonObject
                {
                    ["gatewayId"] = c.Gw.Id, ["data"] = new JsonArray(gone.Select(r => (JsonNode)new JsonObject { ["id"] = Ctx.Str(r["id"]) }).ToArray())
                });
            };

            t["scenes/get_scenes"] = c => c.Data = Clone(c.S("id") == null ? c.Gw.Scenes : c.Gw.Scenes.Where(s => Ctx.Str(s["id"]) == c.S("id")));
            t["scenes/create_scene"] = t["scenes/edit_scene"] = c =>
            {
                var scene = c.S("id") == null ? null : c.Gw.Scenes.FirstOrDefault(s => Ctx.Str(s["id"]) == c.S("id"));
                if (scene == null)
                {
                    if (c.Function == "edit_scene") throw new BackendError("unknown_scene");
                    c.Gw.Scenes.Add(scene = new JsonObject { ["id"] = c.Gw.NextId("scene") });
                }
                foreach (var key in new[] { "name", "icon_id", "actions" }) if (c.P[key] != null) scene[key] = c.P[key].DeepClone();
                c.Data = new JsonObject { ["rStatus"] = "ok", ["id"] = Ctx.Str(scene["id"]), ["name"] = Ctx.Str(scene["name"]) };
            };
            t["scenes/delete_scene"] = c =>
            {
                if (c.Gw.Scenes.RemoveAll(s => Ctx.Str(s["id"]) == c.S("id")) == 0) throw new BackendError("unknown_scene");
                c.Data = new JsonObject { ["id"] = c.S("id") };
            };
            t["scenes/run_scene"] = c =>
            {
                var scene = c.Gw.Scenes.FirstOrDefault(s => Ctx.Str(s["id"]) == c.S("id")) ?? throw new BackendError("unknown_scene");
                RunActions(c, scene["actions"] as JsonArray, Ctx.Str(scene["name"]));
                c.Data = new JsonObject { ["id"] = c.S("id") };
            };
            t["scenes/test_scene"] = c => { RunActions(c, c.P["actions"] as JsonArray, "test"); c.Data = new JsonObject { ["id"] = null }; };

            t["getAttributeReports"] = c =>
            {
                var f = c.Req["filter"] as JsonObject ?? new JsonObject();
                List<string> L(string key) => (f[key] as JsonArray)?.Select(Ctx.Str).ToList();
                bool In(List<string> list, JsonNode value) => list == null || list.Count == 0 || list.Contains("*") || list.Contains(Ctx.Str(value));
                var gateways = L("gatewayId") ?? new List<string> { c.Gw.Id };
                DateTime min = When(Ctx.Str(f["gagentTSMin"]), c.Store, DateTime.MinValue), max = When(Ctx.Str(f["gagentTSMax"]), c.Store, DateTime.MaxValue);
                var docs = gateways.Select(id => c.Store.Gateway(id)).Where(g => g != null && g.Members.ContainsKey(c.User.Username)).SelectMany(g => g.History)
                    .Where(d => (L("tags") == null || ((JsonArray)d["tags"]).Any(tag => L("tags").Contains(Ctx.Str(tag))))
                        && In(L("cluster_id"), d["cluster_id"]) && !(L("-cluster_id")?.Contains(Ctx.Str(d["cluster_id"])) ?? false)
                        && In(L("id"), d["id"]) && In(L("deviceId"), d["deviceId"]) && In(L("endpoint"), d["endpoint"]))
                    .Where(d => { var ts = DateTime.Parse(Ctx.Str(d["_gagent_ts"]), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal); return ts >= min && ts <= max; })
                    .OrderByDescending(d => Ctx.Str(d["_gagent_ts"])).ToList();
                int start = int.TryParse(c.S("start"), out var s0) ? s0 : 0, rows = int.TryParse(c.S("rows"), out var r0) ? r0 : 50;
                c.Data = new JsonObject
                {
                    ["response"] = new JsonObject { ["docs"] = Clone(docs.Skip(start).Take(rows)), ["numFound"] = docs.Count, ["start"] = start }
                };
            };
            t["retireReports"] = c =>
            {
                var ids = (c.Req["reportIds"] as JsonArray ?? new JsonArray()).Select(Ctx.Str).ToList();
                var retired = c.Gw.History.Where(d => ids.Contains(Ctx.Str(d["id"]))).ToList();
                foreach (var d in retired) d["retired"] = true;
                var data = new JsonArray(retired.Select(d => (JsonNode)Ctx.Str(d["id"])).ToArray());
                c.Store.Broadcast(c.Gw.Id, "retireReports", new JsonObject { ["gatewayId"] = c.Gw.Id, ["data"] = data.DeepClone(), ["status"] = "ok" });
                c.Data = data;
            };
            t["getVideoUrl"] = c =>
            {
                c.Top("url", c.Store.Server.Url + "/media/" + c.Gw.DocId + "/{VIDEO}");
                c.Top("expires", Store.Ts(c.Store.Now().AddHours(1)));
            };
        }

        /// <summary>Full rules (EditRuleDatum) are stored; {id, enabled} alone toggles a rule. Pushes "rules".</summary>
        static void SaveRules(Ctx c, JsonArray items)
        {
            if (items == null || items.Count == 0) throw new BackendError("no_rules");
            var saved = new JsonArray();
            foreach (var item in items.OfType<JsonObject>())
            {
                var id = Ctx.Str(item["id"]) ?? Ctx.Str(item["ruleId"]);
                var rule = id == null ? null : c.Gw.Rules.FirstOrDefault(r => Ctx.Str(r["id"]) == id);
                if (rule == null)
                {
                    if (item["checks"] == null && item["actions"] == null) throw new BackendError("unknown_rule");
                    c.Gw.Rules.Add(rule = new JsonObject { ["id"] = id ?? c.Gw.NextId("rule"), ["state"] = "idle", ["enabled"] = true });
                }
                foreach (var kv in item.Where(kv => kv.Key != "id" && kv.Key != "ruleId").ToList()) rule[kv.Key] = kv.Value?.DeepClone();
                saved.Add(new JsonObject { ["id"] = Ctx.Str(rule["id"]) });
            }
            c.Data = new JsonObject { ["rStatus"] = "ok", ["rules"] = saved };
            c.Store.Broadcast(c.Gw.Id, "rules", new JsonObject { ["gatewayId"] = c.Gw.Id, ["data"] = Clone(c.Gw.Rules) });
        }

        static void RunActions(Ctx c, JsonArray actions, string source)
        {
            foreach (var action in (actions ?? new JsonArray()).OfType<JsonObject>()) Rules.Execute(c.Store, c.Gw, action, 1, source);
        }

        /// <summary>"*", an ISO time, or NOW-nDAY(S)/HOUR(S)/H/MINUTE(S).</summary>
        static DateTime When(string text, Store s, DateTime otherwise)
        {
            if (string.IsNullOrEmpty(text) || text == "*") return otherwise;
            var m = Regex.Match(text, @"^NOW(?:-(\d+)(DAYS?|HOURS?|H|MINUTES?))?$", RegexOptions.IgnoreCase);
            if (!m.Success) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            if (!m.Groups[1].Success) return s.Now();
            var n = int.Parse(m.Groups[1].Value);
            var unit = m.Groups[2].Value.ToUpperInvariant();
            return s.Now() - (unit.StartsWith("D") ? TimeSpan.FromDays(n) : unit.StartsWith("H") ? TimeSpan.FromHours(n) : TimeSpan.FromMinutes(n));
        }
    }
}
