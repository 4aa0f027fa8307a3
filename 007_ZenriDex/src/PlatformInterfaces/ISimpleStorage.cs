using System.Threading.Tasks;

namespace ZenriDex.PlatformInterfaces
{
    public interface ISimpleStorage
    {
        /*** Instance methods to set & get the string Group value. ***/
        /// <summary>
        /// Gets or sets the current storage group.
        /// </summary>
        /// <value>The group.</value>
        string Group { get; set; }

        /*** Synchronous Barebone Methods ***/

        /// <summary>
        /// Put the specified value and key.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        void Put(string key, string value);

        /// <summary>
        /// Get the specified key.
        /// </summary>
        /// <param name="key">Key.</param>
        string Get(string key);

        /// <summary>
        /// Gets the specified key and defaultValue.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="defaultValue">Default value.</param>
        string Get(string key, string defaultValue);

        /// <summary>
        /// Delete the specified key.
        /// </summary>
        /// <param name="key">Key.</param>
        void Delete(string key);

        /// <summary>
        /// Clear everything including key set.
        /// </summary>
        void DeleteAll();

        /// <summary>
        /// Check to see if that key exists.
        /// </summary>
        /// <returns><c>true</c> if this instance has key the specified key; otherwise, <c>false</c>.</returns>
        /// <param name="key">Key.</param>
        bool HasKey(string key);

        /*** Asynchronous Barebone wrapper methods ***/

        /// <summary>
        /// Putter Async
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value.</param>
        Task PutAsync(string key, string value);

        /// <summary>
        /// Get Async.
        /// </summary>
        /// <param name="key">Key.</param>
        Task<string> GetAsync(string key);

        /// <summary>
        /// Has Key Async.
        /// </summary>
        /// <returns><c>true</c>, if key async was haased, <c>false</c> otherwise.</returns>
        /// <param name="key">Key.</param>
        Task<bool> HasKeyAsync(string key);

        /// <summary>
        /// Delete Async.
        /// </summary>
        /// <param name="key">Key.</param>
        Task DeleteAsync(string key);

        /*** Generic methods ***/

        /// <summary>
        /// Putter Async.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        Task PutAsync<T>(string key, T value);

        /// <summary>
        /// Put the specified key and value.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        void Put<T>(string key, T value);

        /// <summary>
        /// Get Async.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        Task<T> GetAsync<T>(string key);

        /// <summary>
        /// Get the specific key.
        /// </summary>
        /// <param name="key">Key.</param>
        ///<typeparam name="T">The 1st type parameter.</typeparam>
        T Get<T>(string key);

        /// <summary>
        /// Gets the key with a defaultValue.
        /// </summary>
        /// <returns>The get.</returns>
        /// <param name="key">Key.</param>
        /// <param name="defaultValue">Default value.</param>
        ///<typeparam name="T">The 1st type parameter.</typeparam>
        T Get<T>(string key, T defaultValue);
    }
}
