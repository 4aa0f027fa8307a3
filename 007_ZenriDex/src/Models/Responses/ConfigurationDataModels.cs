/*
 * Defines the tree of remote feature switches that the app reads from the backend. Features is the
 * root, and each member is a switch object. The gateway member nests OTA and Backup switches, each
 * a bare enabled flag, while inAppReviews and whatsNew carry per-item lists. VersioningPolicy and
 * DNICountriesInfo stand apart, and attributes map the update policy's snake_case JSON keys onto
 * PascalCase properties. An absent bool reads as false, so any enabled flag missing from the reply
 * is off.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZenriDex.Models.Responses
{
    // Instance of actual WhatsNew Config
    public class WhatsNew
    {
        /// <summary>
        /// A public field rather than a property; Newtonsoft.Json binds public fields the same way,
        /// so the JSON key enabled still fills it.
        /// </summary>
        public bool enabled;

        public List<WhatsNewVersion> versions;
    }

    // Instance of each new version
    public class WhatsNewVersion
    {
        public string version { get; set; }

        /// <summary>
        /// Defaults to true, so a version entry without showWhatsNew still reads true.
        /// </summary>
        public bool showWhatsNew { get; set; } = true;
    }

    public class DNICountriesInfo
    {
        public List<string> countries { get; set; }

        public List<string> invalidValues { get; set; }
    }


    public class VersioningPolicy
    {   
       [JsonProperty(PropertyName = "min_application_version")]
       public string MinApplicationVersion { get; set; }
       [JsonProperty(PropertyName = "current_application_version")]
       public string CurrentApplicationVersion { get; set; }
       [JsonProperty(PropertyName = "reminder_frequency")]
       public long ReminderFrequency { get; set; }
       /// <summary>
       /// Maps the singular JSON key condition onto the plural property name.
       /// </summary>
       [JsonProperty(PropertyName = "condition")]
       public AppUpdateConditions Conditions { get; set; }
    }

    public class AppUpdateConditions
    {
       [JsonProperty(PropertyName = "country")]
       public string Country { get; set; }
       [JsonProperty(PropertyName = "target_idiom")]
       public string TargetIdiom { get; set; }
       [JsonProperty(PropertyName = "target_platform")]
       public string TargetPlatform { get; set; }
       [JsonProperty(PropertyName = "min_target_platform_version")]
       public string MinTargetPlatformVersion { get; set; }
       [JsonProperty(PropertyName = "max_target_platform_version")]
       public string MaxTargetPlatformVersion { get; set; }
    }

    public class GatewayChannelInfo
    {
        public NotificationAsMailOption notificationAsMailOption { get; set; }

        public OTA ota { get; set; }

        public Backup backup { get; set; }
    }

    public class OTA
    {
        public bool enabled { get; set; }
    }

    public class Backup
    {
        public bool enabled { get; set; }
    }

    public class Features
    {
        public Homes homes { get; set; }

        public Migration migration { get; set; }

        public AdvancedRules advancedRules { get; set; }
        
        public Account account { get; set; }
        
        public Alerts alerts { get; set; }
        
        public News news { get; set; }

        public GatewayChannelInfo gateway { get; set; }

        public InAppReviews inAppReviews { get; set; }

        public WhatsNew whatsNew { get; set; }
    }
    
    public class Homes
    {
        public bool enabled { get; set; }
    }

    public class InAppReviews
    {
        public bool enabled { get; set; }

        public List<InAppReviewFeature> inAppReviewFeatures { get; set; }
    }

    public class InAppReviewFeature
    {
        public bool enabled { get; set; }

        public string reviewUseCase { get; set; }

        public string rule { get; set; }

        /// <summary>
        /// value, minVal and maxVal all read 0 when absent, so a real zero cannot be told apart
        /// from a missing key.
        /// </summary>
        public int value { get; set; }

        public int minVal { get; set; }

        public int maxVal { get; set; }
    }
}
