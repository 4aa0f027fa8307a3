/*
 * IStorageService over the platform's ISimpleStorage: each entry is kept under its StorageKey name,
 * prefixed with the uniqueId when one is given.
 */
namespace ZalsaTor.Storage
{
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using ZenriDex.PlatformInterfaces;

    public class StorageService : IStorageService
    {
        /// <summary>
        /// Resolved from DependencyService on each access, so every call goes to whatever
        /// ISimpleStorage the platform has registered at that moment.
        /// </summary>
        private ISimpleStorage Storage => DependencyService.Get<ISimpleStorage>();

        /// <summary>
        /// A null uniqueId leaves the bare key name; any other id is joined to the name with an
        /// underscore, so id "u1" gives "u1_" plus the name.
        /// </summary>
        private static string Key(string uniqueId, StorageKey key) => uniqueId == null ? key.ToString() : uniqueId + "_" + key;

        public ObjectType Get<ObjectType>(string uniqueId, StorageKey key, ObjectType defaultValue = default) => Storage.Get(Key(uniqueId, key), defaultValue);

        public ObjectType Get<ObjectType>(StorageKey key, ObjectType defaultValue = default) => Get(null, key, defaultValue);

        /// <summary>
        /// Runs the synchronous Get on a thread-pool thread, whereas SetAsync below hands off to
        /// the store's own PutAsync.
        /// </summary>
        public Task<ObjectType> GetAsync<ObjectType>(string uniqueId, StorageKey key, ObjectType defaultValue = default) => Task.Run(() => Get(uniqueId, key, defaultValue));

        public Task<ObjectType> GetAsync<ObjectType>(StorageKey key, ObjectType defaultValue = default) => GetAsync(null, key, defaultValue);

        public void Set<ObjectType>(string uniqueId, StorageKey key, ObjectType @object) => Storage.Put(Key(uniqueId, key), @object);

        public void Set<ObjectType>(StorageKey key, ObjectType @object) => Set(null, key, @object);

        public Task SetAsync<ObjectType>(StorageKey key, ObjectType @object) => SetAsync(null, key, @object);

        public Task SetAsync<ObjectType>(string uniqueId, StorageKey key, ObjectType @object) => Storage.PutAsync(Key(uniqueId, key), @object);

        public Task RemoveAsync(string uniqueId, StorageKey storageKey) => Storage.DeleteAsync(Key(uniqueId, storageKey));

        public Task RemoveAsync(StorageKey storageKey) => RemoveAsync(null, storageKey);

        public Task RemoveAll()
        {
            // Only the unprefixed names are deleted, one per enum value, so entries stored with a
            // uniqueId stay.
            foreach (StorageKey key in Enum.GetValues(typeof(StorageKey)))
                Storage.Delete(key.ToString());
            // The deletes above run synchronously, so the returned task is already complete.
            return Task.CompletedTask;
        }
    }
}
