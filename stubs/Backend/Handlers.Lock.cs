// Stands in for the cloud backend (which can't be had here): a Tuya smart lock, cluster FF9B, and the commands
// the app sends it. Attributes: 0000 lock state ("01" locked, "02" unlocked), 0001 features (2 dynamic password,
// 4 offline passwords), 0002 someone at the lock asks for a remote unlock, 0003 the seconds that request has left.
// Commands (value: the app's JSON): 01 answer the remote unlock {open}, 02 list the guest passwords, 03 save a
// guest password {id (to change one), name, password, effective_time, invalid_time}, 04 delete one (value: its id),
// 05 a dynamic password, 06 an offline password {name, activation_time, expiration_time, type (0 one-time,
// 1 time-limited)}, 07 list the offline passwords (value: the type), 0A rename one {id, name}.
// Each answer's data is the JSON text the app reads; passwords are computed from the request, the lock and the time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace Backend
{
    public static partial class Handlers
    {
        /// <summary>What the lock keeps besides its attributes: its guest and offline passwords.</summary>
        public sealed class LockBook
        {
            public readonly List<JsonObject> Guests = new List<JsonObject>(), Offline = new List<JsonObject>();
            public int Seq;
        }

        static readonly ConditionalWeakTable<JsonObject, LockBook> Locks = new ConditionalWeakTable<JsonObject, LockBook>();

        public static LockBook LockOf(JsonObject device) => Locks.GetOrCreateValue(device);

        static string TuyaLock(Store s, Gw gw, JsonObject device, string ep, string cmd, JsonNode value, int depth)
        {
            var book = LockOf(device);
            var text = Ctx.Str(value);
            var p = cmd is "01" or "03" or "06" or "0A" ? JsonNode.Parse(text ?? "{}") as JsonObject ?? new JsonObject() : new JsonObject();
            switch (cmd)
            {
                case "01":
                    if (Ctx.Str(Store.Incap(device, ep, "FF9B")?["0002"]) != "true") throw new BackendError("no_unlock_request");
                    if ((bool?)p["open"] == true) s.SetAttribute(gw, device, ep, "FF9B", "0000", "02", depth);
                    s.SetAttribute(gw, device, ep, "FF9B", "0003", 0, depth);
                    s.SetAttribute(gw, device, ep, "FF9B", "0002", false, depth);
                    return "ok";
                case "02":
                    return new JsonArray(book.Guests.Select(g => (JsonNode)new JsonObject
                    {
                        ["id"] = Ctx.Str(g["id"]), ["name"] = Ctx.Str(g["name"]), ["effective_time"] = Ctx.Str(g["effective_time"]),
                        ["invalid_time"] = Ctx.Str(g["invalid_time"]), ["phase"] = "Active"
                    }).ToArray()).ToJsonString();
                case "03":
                {
                    var guest = Ctx.Str(p["id"]) == null ? null : book.Guests.FirstOrDefault(g => Ctx.Str(g["id"]) == Ctx.Str(p["id"])) ?? throw new BackendError("unknown_password");
                    var password = Ctx.Str(p["password"]);
                    if (password != null ? password.Length != 7 || !password.All(char.IsDigit) : guest == null) throw new BackendError("invalid_password");
                    if (Time(p["invalid_time"]) <= Time(p["effective_time"])) throw new BackendError("invalid_time");
                    if (guest == null) book.Guests.Add(guest = new JsonObject { ["id"] = "guest" + ++book.Seq });
                    guest["name"] = Ctx.Str(p["name"]); guest["effective_time"] = Ctx.Str(p["effective_time"]); guest["invalid_time"] = Ctx.Str(p["invalid_time"]);
                    if (password != null) guest["password"] = password;
                    return new JsonObject { ["id"] = Ctx.Str(guest["id"]), ["name"] = Ctx.Str(guest["name"]) }.ToJsonString();
                }
                case "04":
                    if (book.Guests.RemoveAll(g => Ctx.Str(g["id"]) == text) == 0) throw new BackendError("unknown_password");
                    return "ok";
                case "05": // valid for the current five minutes
                    return new JsonObject { ["dynamic_password"] = Digits($"{device["id"]}|{s.Now().Ticks / TimeSpan.FromMinutes(5).Ticks}", 8) }.ToJsonString();
                case "06":
                {
                    var code = new JsonObject
                    {
                        ["id"] = "offline" + ++book.Seq, ["name"] = Ctx.Str(p["name"]), ["activation_time"] = Ctx.Str(p["activation_time"]),
                        ["expiration_time"] = Ctx.Str(p["expiration_time"]), ["type"] = (int?)p["type"] ?? 0
                    };
                    code["pwd"] = Digits($"{device["id"]}|{code["type"]}|{code["activation_time"]}|{code["expiration_time"]}|{book.Seq}", 8);
                    book.Offline.Add(code);
                    return code.ToJsonString();
                }
                case "07":
                    return new JsonArray(book.Offline.Where(o => Ctx.Str(o["type"]) == text).Select(o => o.DeepClone()).ToArray()).ToJsonString();
                case "0A":
                {
                    var code = book.Offline.FirstOrDefault(o => Ctx.Str(o["id"]) == Ctx.Str(p["id"])) ?? throw new BackendError("unknown_password");
                    code["name"] = Ctx.Str(p["name"]);
                    return "ok";
                }
                default:
                    throw new BackendError("unknown_command");
            }
        }

        static DateTime Time(JsonNode v) => DateTime.TryParse(Ctx.Str(v), System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.AdjustToUniversal, out var t) ? t : DateTime.MinValue;

        /// <summary>count digits from a hash of the text.</summary>
        static string Digits(string text, int count) =>
            string.Concat(SHA256.HashData(Encoding.UTF8.GetBytes(text)).Take(count).Select(b => (char)('0' + b % 10)));
    }
}
