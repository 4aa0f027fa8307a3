/*
 * Maps menu feature flags from JSON. Most classes hold a single enabled boolean. Migration and
 * Account add one level of nesting, so {"migrateHub":{"enabled":true}} fills
 * Migration.migrateHub.enabled.
 */
namespace ZenriDex.Models.Responses
{
    public class NotificationAsMailOption
    {
        public bool enabled { get; set; }
    }

    public class MigrateHub
    {
        public bool enabled { get; set; }
    }

    public class Migration
    {
        public MigrateHub migrateHub { get; set; }
    }

    public class AdvancedRules
    {
        public bool enabled { get; set; }
    }

    public class Alerts
    {
        public bool showUnreadAlerts { get; set; }
    }

    public class News
    {
        public bool enabled { get; set; }
    }

    public class Account
    {
        public Edit edit { get; set; }
    }

    public class Edit
    {
        public bool enabled { get; set; }
    }
}
