// Stand-in for Xamarin.Essentials (Preferences, SecureStorage): key/value pairs kept in JSON files
// in the folder named by XAMARIN_ESSENTIALS_DATA, else <temp>/Xamarin.Essentials.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    static class JsonStore
    {
        static readonly object gate = new object();

        static string PathOf(string name)
        {
            var folder = Environment.GetEnvironmentVariable("XAMARIN_ESSENTIALS_DATA");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Path.GetTempPath(), "Xamarin.Essentials");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name + ".json");
        }

        static Dictionary<string, string> Load(string name)
        {
            var path = PathOf(name);
            return File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        /// <summary>Reads the file, lets the action work on its pairs and writes them back when it says so.</summary>
        public static T Use<T>(string name, Func<Dictionary<string, string>, (T result, bool changed)> action)
        {
            lock (gate)
            {
                var values = Load(name);
                var (result, changed) = action(values);
                if (changed)
                    File.WriteAllText(PathOf(name), JsonConvert.SerializeObject(values, Formatting.Indented));
                return result;
            }
        }
    }

    /// <summary>
    /// Each shared name gets its own JSON file, and a null name uses "default". Xamarin.Essentials
    /// keeps preferences in Android shared preferences and also has Get and Set overloads for bool,
    /// int, long, double, float and DateTime, which this stub lacks.
    /// </summary>
    public static class Preferences
    {
        static string FileName(string sharedName) => "Preferences." + (sharedName ?? "default");

        public static bool ContainsKey(string key, string sharedName)
            => JsonStore.Use(FileName(sharedName), v => (v.ContainsKey(key), false));

        public static string Get(string key, string defaultValue, string sharedName)
            => JsonStore.Use(FileName(sharedName), v => (v.TryGetValue(key, out var value) ? value : defaultValue, false));

        /// <summary>A null value removes the key.</summary>
        public static void Set(string key, string value, string sharedName)
            => JsonStore.Use(FileName(sharedName), v =>
            {
                if (value == null)
                    v.Remove(key);
                else
                    v[key] = value;
                return (0, true);
            });

        public static void Remove(string key, string sharedName)
            => JsonStore.Use(FileName(sharedName), v => (0, v.Remove(key)));

        public static void Clear(string sharedName)
            => JsonStore.Use(FileName(sharedName), v =>
            {
                v.Clear();
                return (0, true);
            });
    }

    /// <summary>
    /// Values are kept as plain text in SecureStorage.json, and each returned task is already
    /// complete. Xamarin.Essentials encrypts values with a key from the Android keystore.
    /// </summary>
    public static class SecureStorage
    {
        const string FileName = "SecureStorage";

        public static Task<string> GetAsync(string key)
            => Task.FromResult(JsonStore.Use(FileName, v => (v.TryGetValue(key, out var value) ? value : null, false)));

        public static Task SetAsync(string key, string value)
        {
            JsonStore.Use(FileName, v =>
            {
                v[key] = value;
                return (0, true);
            });
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
            => JsonStore.Use(FileName, v =>
            {
                var removed = v.Remove(key);
                return (removed, removed);
            });
    }
}
