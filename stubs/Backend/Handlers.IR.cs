// Stands in for the cloud backend (which can't be had here): the commands of an IR hub (cluster F200). Its attribute
// 0000 lists the ids of its remotes, 0001 is its learn mode, 0002 the brands a learned key matched ([{brand_id,
// brand_name, ris}], as the hub reports them) and 0008 the last key it sent. A remote is a device of its own whose
// cluster follows its category (F201 TV, F204 air conditioner, F205 fan), with attributes 0000 (its hub's id),
// 0001 (brand id), 0002 (brand name) and 0003 (remote index).
using System.Linq;
using System.Text.Json.Nodes;

namespace Backend
{
    public static partial class Handlers
    {
        /// <summary>IR categories the hub's code library has: category id, cluster and device type (rocid).</summary>
        static readonly (string category, string cluster, string rocid)[] IrCategories =
            { ("1", "F201", "DALROFEN0803"), ("2", "F204", "DALROFEN0802"), ("3", "F205", "DALROFEN0804") };

        /// <summary>F200: 00 learn mode "true"/"false"; 03 add the remote "category,brandId,brandName,remoteIndex"
        /// (answers its id); 08 send a key "category,remoteIndex,key".</summary>
        static string IrHub(Store s, Gw gw, JsonObject hub, string ep, string cmd, JsonNode value, int depth)
        {
            var parts = Ctx.Str(value)?.Split(',') ?? new string[0];
            switch (cmd)
            {
                case "00": // learning anew forgets the brands matched before
                    if (Ctx.Str(value) == "true") s.SetAttribute(gw, hub, ep, "F200", "0002", new JsonArray(), depth);
                    s.SetAttribute(gw, hub, ep, "F200", "0001", Ctx.Str(value) == "true", depth);
                    return "ok";
                case "03":
                    var kind = IrCategories.FirstOrDefault(k => parts.Length == 4 && k.category == parts[0]);
                    if (kind.cluster == null) throw new BackendError("unknown_category");
                    var remote = Seed.Device(gw.NextId("ir-"), parts[2] + " " + parts[3], kind.rocid, "0000", null,
                        Seed.Cap(kind.cluster, ("0000", Ctx.Str(hub["id"])), ("0001", parts[1]), ("0002", parts[2]), ("0003", parts[3])));
                    gw.Devices.Add(remote);
                    DeviceReport(s, gw, remote);
                    var remotes = (JsonArray)(Store.Incap(hub, ep, "F200")?["0000"] as JsonArray ?? new JsonArray()).DeepClone();
                    remotes.Add(Ctx.Str(remote["id"]));
                    s.SetAttribute(gw, hub, ep, "F200", "0000", remotes, depth);
                    return Ctx.Str(remote["id"]);
                case "08":
                    if (parts.Length != 3) throw new BackendError("invalid_key");
                    s.SetAttribute(gw, hub, ep, "F200", "0008", Ctx.Str(value), depth);
                    return "ok";
                default:
                    throw new BackendError("unknown_command");
            }
        }
    }
}
