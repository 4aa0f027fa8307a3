// Stands in for the cloud backend (which can't be had here): users and their JWTs (HS256, with exp and sub).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace Backend
{
    public class UserAccount
    {
        public string Sub, Username, Password, Name, GivenName, FamilyName, CustomerId;
        public List<JsonObject> Registrations = new List<JsonObject>();
    }

    public class Tokens
    {
        public static TimeSpan AccessLifetime = TimeSpan.FromHours(1), RefreshLifetime = TimeSpan.FromDays(30);
        /// <summary>A fixed key, so tokens outlive a restart of the stand-in (its users are seeded the same each time).</summary>
        readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("backend stand-in signing key"));
        readonly HashSet<string> revoked = new HashSet<string>();

        public string Issue(UserAccount user, string type, TimeSpan? lifetime = null)
        {
            var now = DateTimeOffset.UtcNow;
            var exp = now + (lifetime ?? (type == "refresh" ? RefreshLifetime : AccessLifetime));
            var header = B64(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            var payload = B64(Encoding.UTF8.GetBytes(new JsonObject
            {
                ["sub"] = user.Sub, ["name"] = user.Name, ["email"] = user.Username, ["typ"] = type,
                ["jti"] = Guid.NewGuid().ToString("N"), ["iat"] = now.ToUnixTimeSeconds(), ["exp"] = exp.ToUnixTimeSeconds()
            }.ToJsonString()));
            return header + "." + payload + "." + Sign(header + "." + payload);
        }

        /// <summary>The claims of a token that is well signed, of the type, unexpired and not revoked; else null.</summary>
        public JsonObject Read(string token, string type)
        {
            var parts = token?.Split('.');
            if (parts == null || parts.Length != 3 || Sign(parts[0] + "." + parts[1]) != parts[2]) return null;
            JsonObject claims;
            try { claims = JsonNode.Parse(Unb64(parts[1])) as JsonObject; } catch { return null; }
            if (claims == null || Ctx.Str(claims["typ"]) != type || (long)claims["exp"] <= DateTimeOffset.UtcNow.ToUnixTimeSeconds()) return null;
            lock (revoked) if (revoked.Contains(Ctx.Str(claims["jti"]))) return null;
            return claims;
        }

        public void Revoke(string token, string type)
        {
            var claims = Read(token, type);
            if (claims != null) lock (revoked) revoked.Add(Ctx.Str(claims["jti"]));
        }

        string Sign(string data) => B64(new HMACSHA256(key).ComputeHash(Encoding.ASCII.GetBytes(data)));

        static string B64(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        static byte[] Unb64(string s)
        {
            s = s.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
        }
    }
}
