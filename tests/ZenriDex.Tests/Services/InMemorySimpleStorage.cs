// A simple in-memory ISimpleStorage for the service tests: values are kept as JSON text.
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Tests.Services
{
    public class InMemorySimpleStorage : ISimpleStorage
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public string Group { get; set; }
        /// <summary>
        /// Put overwrites any value already stored under the key instead of throwing, and stores
        /// the string as given, not as JSON.
        /// </summary>
        public void Put(string key, string value) => values[key] = value;
        public string Get(string key) => Get(key, null);
        /// <summary>
        /// A missing key yields the caller's default, and Get(key) passes null for it.
        /// </summary>
        public string Get(string key, string defaultValue) => values.TryGetValue(key, out var value) ? value : defaultValue;
        /// <summary>
        /// Removing a key that is not present does nothing and does not throw.
        /// </summary>
        public void Delete(string key) => values.Remove(key);
        public void DeleteAll() => values.Clear();
        public bool HasKey(string key) => values.ContainsKey(key);
        /// <summary>
        /// The async members run the synchronous call before returning an already completed task,
        /// so any exception surfaces at the call itself rather than through the task.
        /// </summary>
        public Task PutAsync(string key, string value) { Put(key, value); return Task.CompletedTask; }
        public Task<string> GetAsync(string key) => Task.FromResult(Get(key));
        public Task<bool> HasKeyAsync(string key) => Task.FromResult(HasKey(key));
        public Task DeleteAsync(string key) { Delete(key); return Task.CompletedTask; }
        /// <summary>
        /// With a generic T the string overload cannot be chosen, so this calls Put&lt;T&gt;:
        /// PutAsync&lt;string&gt;("k", "v") stores the quoted JSON text "\"v\"".
        /// </summary>
        public Task PutAsync<T>(string key, T value) { Put(key, value); return Task.CompletedTask; }
        public void Put<T>(string key, T value) => values[key] = JsonConvert.SerializeObject(value);
        public Task<T> GetAsync<T>(string key) => Task.FromResult(Get<T>(key));
        public T Get<T>(string key) => Get(key, default(T));
        /// <summary>
        /// Stored text is always parsed as JSON here: after Put&lt;int&gt;(k, 5) the text is "5"
        /// and Get&lt;int&gt; returns 5, but text from the plain Put that is not valid JSON makes
        /// JsonConvert throw.
        /// </summary>
        public T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var value) ? JsonConvert.DeserializeObject<T>(value) : defaultValue;
    }
}
