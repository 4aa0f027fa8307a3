/*
 * Stores plain strings and serialised objects in Xamarin.Essentials Preferences, all under one
 * fixed group set in the constructor, so DeleteAll clears only that group's keys. Typed reads and
 * writes turn values into strings through the IServiceFormatter from DependencyService, which must
 * be registered before any generic call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Manager;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZenriDex.Droid.DependencyClasses
{
    public class SimpleStorage : ISimpleStorage
    {
        public SimpleStorage() 
        { 
            Group = $"ZalsaTor";
        }

        public string Group { get; set; }

        public void Delete(string key)
        {
            Preferences.Remove(key, Group);
        }

        public void DeleteAll()
        {
            Preferences.Clear(Group);
        }

        public string Get(string key)
        {
            return Preferences.Get(key, null, Group);
        }

        public string Get(string key, string defaultValue)
        {
            return Preferences.Get(key, defaultValue, Group);
        }

        /// <summary>
        /// Returns default(T) when the key is missing or the stored text cannot be deserialised, so
        /// a caller cannot tell a missing key from a bad value or a stored default.
        /// </summary>
        public T Get<T>(string key)
        {
            string value = Get(key);

            if (value == null)
            {
                return default;
            }
            try
            {
                return value == null ? default : DeserializeObject<T>(value);
            }
            catch (Exception)
            {
                return default;
            }

        }

        /// <summary>
        /// HasKey is checked first, so an absent key yields defaultValue, but a present value that
        /// fails to deserialise still yields default(T), not defaultValue.
        /// </summary>
        public T Get<T>(string key, T defaultValue)
        {
            if (!HasKey(key))
            {
                return defaultValue;
            }

            return Get<T>(key);
        }

        public bool HasKey(string key)
        {
            return Preferences.ContainsKey(key, Group);
        }

        public void Put(string key, string value)
        {
            Preferences.Set(key, value, Group);
        }

        /// <summary>
        /// The object is stored as its serialised string, which Get&lt;T&gt; reads back through the
        /// same formatter.
        /// </summary>
        public void Put<T>(string key, T value)
        {
            Put(key, SerializeObject(value));
        }

        public Task PutAsync(string key, string value) => Task.Run(() => Put(key, value));

        public Task<string> GetAsync(string key) => Task.Run(() => Get(key));

        public Task<bool> HasKeyAsync(string key) => Task.Run(() => HasKey(key));

        public Task DeleteAsync(string key) => Task.Run(() => Delete(key));

        public Task PutAsync<T>(string key, T value) => Task.Run(() => Put(key, value));

        public Task<T> GetAsync<T>(string key) => Task.Run(() => Get<T>(key));

        internal static T DeserializeObject<T>(string json)
        {
            return DependencyService.Get<IServiceFormatter>().Deserialize<T>(json);
        }

        internal static string SerializeObject<T>(T value)
        {
            return DependencyService.Get<IServiceFormatter>().Serialize(value);
        }
    }
}
