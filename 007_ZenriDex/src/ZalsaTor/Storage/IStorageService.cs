/*
 * Declares key-based local storage. Values of any type are read and written under a StorageKey,
 * either alone or scoped by a uniqueId string, in synchronous and Task-returning forms. Single
 * entries or all entries can be removed. StorageKey lists the available keys.
 */
namespace ZalsaTor.Storage
{
#pragma warning disable SA1649
    using System.Threading.Tasks;

    public interface IStorageService
    {
        /// <summary>
        /// defaultValue is optional and falls back to default(ObjectType): null for reference
        /// types, 0 for numbers and false for bool.
        /// </summary>
        ObjectType Get<ObjectType>(string uniqueId, StorageKey key, ObjectType defaultValue = default);

        ObjectType Get<ObjectType>(StorageKey key, ObjectType defaultValue = default);

        Task<ObjectType> GetAsync<ObjectType>(string uniqueId, StorageKey key, ObjectType defaultValue = default);

        Task<ObjectType> GetAsync<ObjectType>(StorageKey key, ObjectType defaultValue = default);

        void Set<ObjectType>(string uniqueId, StorageKey key, ObjectType @object);

        void Set<ObjectType>(StorageKey key, ObjectType @object);

        Task SetAsync<ObjectType>(StorageKey key, ObjectType @object);

        Task SetAsync<ObjectType>(string uniqueId, StorageKey key, ObjectType @object);

        Task RemoveAsync(string uniqueId, StorageKey storageKey);

        Task RemoveAsync(StorageKey storageKey);

        Task RemoveAll();
    }

    /// <summary>
    /// Members take consecutive int values from 0 in declaration order, so UNKNOWN is 0 and is also
    /// default(StorageKey). Inserting or reordering members changes the number of every later one.
    /// </summary>
    public enum StorageKey
    {
        UNKNOWN,
        CONNECTED,
        CHANNEL_INFO,
        QUICKVIEW_WIDGETS,
        QUICKVIEW_WIDGETS_CONFIGURED_,
        METATABLE_VERSIONS,
        DALROFEN_TABLE,
        DALROFEN_TABLE_VERSION,
        QUICK_VIEW_TABLE,
        QUICK_VIEW_TABLE_VERSION,
        GRULE_TABLE,
        GRULE_TABLE_VERSION,
        APP_THEME,
        USER_INFO,
        IS_FIRST_TIME_LOGIN,
        ACCESS_TOKEN,
        REFRESH_TOKEN,
        CURRENT_ENVIRONMENT,
        SELECTED_GATEWAY,
        CLOUD_TO_CLOUD_GATEWAY_LIST,
        NON_CLOUD_TO_CLOUD_GATEWAY_LIST,
        DEVICE_LIST,
        GROUPED_DEVICE_LIST,
        SMART_WIDGET_LIST,
        RULE_LIST,
        ALL_HISTORY_LIST,
        EVENTS_HISTORY_LIST,
        RULES_HISTORY_LIST,
        ALERTS_HISTORY_LIST,
        REPORTS_HISTORY_LIST,
        ROOMS_LIST,
        DEVICES_IN_ROOMS,
        DEVICES_PAGE_SELECTED_VIEW_INDEX,
        ENABLE_EXPERT_MODE,
        LAST_APP_UPDATE_REMINDER,
        GEO_FENCE_RADIUS,
        GEO_FENCE_LOCATION,
        GEO_FENCE_SETTINGS,
        PHONE_ID,
    }
#pragma warning restore SA1649
}
