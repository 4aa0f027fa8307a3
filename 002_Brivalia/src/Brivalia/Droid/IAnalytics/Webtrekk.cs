/*
 * Sends app analytics as HTTP GET requests to a fixed tracking host, one request per screen view
 * or user action. Each public override builds a small dictionary of coded keys and passes it to
 * TrackScreen or TrackEvent. Those methods add shared keys (pixel version, customer id, hashed
 * email, a persistent visitor id and, for screens, language, platform and content groups), encode
 * everything into a query string and fire the request. Request failures are logged rather than
 * thrown, and the filled dictionary is handed to the base class's LogEvent in a finally block. The
 * visitor id and a first-screen flag persist across runs in simple storage.
 */
using Brivalia.Droid.IAnalytics;
using Java.Net;
using Xamarin.Forms;
using Uri = System.Uri;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using ZenriDex.Analytics;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using ZenriDex.Data.Configuration;
using ZenriDex.PlatformInterfaces;
using ZenriDex.State;

namespace Brivalia.Droid.IAnalytics
{
    public class Webtrekk : AnalyticsService
    {
        protected const int PixelVersion = 300;
        protected const string TrackDomain = "brivalia01.wt-eu02.example";

        public Webtrekk()
        {
            HttpClient = new HttpClient();
            TrackId = DependencyService.Get<IConfigurationService>().GetWebtrekkTrackId();
            Language = DependencyService.Get<ILocalize>().GetCurrentCultureInfo().TwoLetterISOLanguageName;
            SimpleStorage = DependencyService.Get<ISimpleStorage>();

            // Reuses the stored visitor id when it exists and is non-empty, so the id stays the
            // same across launches. Otherwise a new id is made and saved.
            if(SimpleStorage.HasKey("webtrekk_ever_id") && !string.IsNullOrEmpty(SimpleStorage.Get<string>("webtrekk_ever_id")))
                EverId = SimpleStorage.Get<string>("webtrekk_ever_id");
            else
            {
                // The id is "6", then the current Unix time in seconds, then a random draw scaled
                // and zero-padded to eight digits. At 1700000000 seconds with a draw of
                // 0.01234567, it becomes 6170000000001234567.
                EverId = $"6{DateTimeOffset.UtcNow.ToUnixTimeSeconds()}{(int)((new Random()).NextDouble() * 100000000):D8}";
                SimpleStorage.Put("webtrekk_ever_id",EverId);
            }
        }
        
        public ISimpleStorage SimpleStorage { get; }
        protected string EverId { get; }
        protected HttpClient HttpClient { get; }
        protected string Language { get; }
        protected string TrackId { get; }

        public override Task TrackAboutScreen()
        {
            return TrackScreen("about", "about", null, null, null);
        }

        public override Task TrackAccountScreen()
        {
            return TrackScreen("account", "settings", "account", null, null);
        }

        public override Task TrackActivateZWave(string mode)
        {
            // Event names travel as ct and details as ck keys. TrackEvent adds the shared keys.
            const string eventName = "z-wave";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1",mode }
            };
            return TrackEvent(eventName, parameters);
        }

        /// <summary>
        /// Besides the ck detail keys, each add event also sets one cb key to a fixed label for
        /// what was added.
        /// </summary>
        public override Task TrackAddDevice(string deviceCategory, string deviceName)
        {
            const string eventName = "add";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", "device" },
                { "ck2", deviceCategory },
                { "ck3", deviceName },
                { "cb51", "add_device" },
            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackAddDeviceScreen()
        {
            return TrackScreen("add.device", "add", "device", null, null);
        }

        public override Task TrackAddGateway()
        {
            const string eventName = "add";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", "gateway" },
                { "cb50", "add_gateway" },
            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackAddGatewayScreen()
        {
            return TrackScreen("add.hub", "add", "gateway", null, null);
        }

        public override Task TrackAddGroup(int numberOfDevices)
        {
            const string eventName = "add";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", "group" },
                { "ck4", numberOfDevices.ToString() },
                { "cb52", "add_group" },
            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackAddGroupScreen()
        {
            return TrackScreen("add.group", "add", "group", null, null);
        }

        public override Task TrackAddRule(IEnumerable<string> modes, string ruleTemplateName)
        {
            const string eventName = "add";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", "rule" },
                { "ck5", string.Join(",", modes) },
                { "ck6", ruleTemplateName },
                { "cb53", "add_rule" },

            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackAddRuleScreen()
        {
            return TrackScreen("add.rule", "add", "rule", null, null);
        }

        public override Task TrackAddScreen()
        {
            return TrackScreen("add", "add", null, null, null);
        }

        public override Task TrackChangeSmartMode(string smartMode)
        {
            const string eventName = "change_gateway_situation";

            var parameters = new Dictionary<string, string>()
            {
                { "ck1", smartMode },
            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackDeviceDetailsScreen(string deviceType)
        {
            var parameters = new Dictionary<string, string>()
            {
                { "cp32", deviceType },
            };
            return TrackScreen("device.", "devices", "device_details", null, parameters);
        }

        public override Task TrackDevicesScreen(ICollection<Tuple<string, int>> categories)
        {
            // With no category list, nothing is sent or logged.
            if (categories == null)
                return Task.CompletedTask;

            // Names and counts go in parallel semicolon lists in the collection's order. For
            // example, [("lights",3),("sensors",2)] gives cp29 "2", cp30 "lights;sensors" and cp31
            // "3;2".
            var parameters = new Dictionary<string, string>()
            {
                { "cp29", categories.Count.ToString() },
                { "cp30", string.Join(";", categories.Select(x => x.Item1))},
                { "cp31", string.Join(";", categories.Select(x => x.Item2))},
            };
            return TrackScreen("devices", "devices", null, null, parameters);
        }

        public override Task TrackEditRuleScreen(string ruleTemplateId)
        {
            var parameters = new Dictionary<string, string>()
            {
                { "cp34", ruleTemplateId },
            };
            return TrackScreen("rule", "rules", "rule_details", null, parameters);
        }

        public override Task TrackError(string error)
        {
            const string eventName = "error";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", error },
            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackFilterHistory(string filter)
        {
            const string eventName = "select_history";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", filter },
            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackFilterRules(string filter)
        {
            const string eventName = "filter_rules";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", filter },
            };
            return TrackEvent(eventName, parameters);
        }

        /// <summary>
        /// The three gateway screens share content id "gateway" and differ only in the third
        /// content group: modules, general or zwave.
        /// </summary>
        public override Task TrackGatewayPartnerScreen()
        {
            return TrackScreen("gateway", "settings", "gateway", "modules", null);
        }

        public override Task TrackGatewayScreen()
        {
            return TrackScreen("gateway", "settings", "gateway", "general", null);
        }

        public override Task TrackGatewayZWaveScreen()
        {
            return TrackScreen("gateway", "settings", "gateway", "zwave", null);
        }

        public override Task TrackGraphScreen(string deviceType, string clusterId)
        {
            var parameters = new Dictionary<string, string>()
            {
                { "cp32", deviceType },
            };

            var deviceClusterMapping = new Dictionary<string, string>()
            {
                { "0402", "temperature" },
                { "0400", "illuminance" },
                { "0405", "humidity" },
                { "0702", "power_consumption" },
                { "FF81", "carbon_monoxide" },
                { "FF82", "dt_lawn_mower" }
            };
            // A known cluster id maps to a readable name used as the third content group, and any
            // other id passes through unchanged. For example, "0402" yields content id
            // "device.0402.graph" with group "temperature", while "ABCD" uses "ABCD" for both.
            var clusterName = deviceClusterMapping.TryGetValue(clusterId, out var name) ? name : clusterId;
            return TrackScreen("device." + clusterId + ".graph", "devices", "device_details", clusterName, parameters);

        }
        public override Task TrackHistoryScreen()
        {
            return TrackScreen("history", "history", null, null, null);
        }

        public override Task TrackImprintScreen()
        {
            return TrackScreen("about.imprint", "about", "imprint", null, null);
        }

        public override Task TrackRefreshDevice(string deviceType)
        {
            const string eventName = "update";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", deviceType },
            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackRuleSchedulerScreen(string deviceName, string ruleTemplateId)
        {
            var parameters = new Dictionary<string, string>()
            {
                { "cp32", deviceName },
                { "cp34", ruleTemplateId },
            };
            return TrackScreen("rule", "rules", "rule_details", null, parameters);
        }

        public override Task TrackRulesScreen(int numberOfRules)
        {
            var parameters = new Dictionary<string, string>()
            {
                { "cp33", numberOfRules.ToString() },
            };
            return TrackScreen("rules", "rules", null, null, parameters);
        }

        public override Task TrackSelectRuleSchedulerModes(IEnumerable<string> modes)
        {
            const string eventName = "select_gateway_situation";
            var parameters = new Dictionary<string, string>()
            {
                { "ck1", string.Join(",", modes) },
            };
            return TrackEvent(eventName, parameters);
        }

        public override Task TrackStatusScreen(string smartMode, ICollection<Tuple<string, int>> deviceGroups)
        {
            if (deviceGroups == null)
                return Task.CompletedTask;

            // cp27 and cp28 use the same parallel name and count layout as TrackDevicesScreen.
            var parameters = new Dictionary<string, string>()
            {
                { "cp25", smartMode },
                { "cp26", deviceGroups.Count.ToString() },
                { "cp27", string.Join(";", deviceGroups.Select(x => x.Item1))},
                { "cp28", string.Join(";", deviceGroups.Select(x => x.Item2))},
            };

            return TrackScreen("quickview", "status", null, null, parameters);
        }

        public override Task TrackSupportScreen()
        {
            return TrackScreen("support", "support", null, null, null);
        }

        public override Task TrackUserTermsScreen()
        {
            return TrackScreen("about.userterms", "about", "user_terms", null, null);
        }

        /// <summary>
        /// Without a login response, both values are empty strings. They are still sent, as empty
        /// cd and uc700 values.
        /// </summary>
        protected (string CustomerId, string EmailSha256) LoadUserInfo()
        {
            var data = DependencyService.Get<IROCState>().GetLoginResponse;

            if (data == null)
                return (string.Empty, string.Empty);

            // The email is sent only as its hash. The customer id is sent as stored.
            return (data.data.user.extension_customerId, ToSHA256(data.data.user.email));
        }

        /// <summary>
        /// Returns the SHA-256 of the value's UTF-8 bytes as 64 lowercase hex characters, two per
        /// byte via "x2".
        /// </summary>
        protected string ToSHA256(string value)
        {
            var sb = new StringBuilder();

            using (var hash = SHA256.Create())
            {
                var enc = Encoding.UTF8;
                var result = hash.ComputeHash(enc.GetBytes(value));

                foreach (var b in result)
                    sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// The shared keys are added in place to the caller's dictionary, or to a new one if none
        /// is given, so LogEvent later receives the same filled dictionary. Shared keys overwrite
        /// any caller key with the same name.
        /// </summary>
        protected async Task TrackEvent(string click, IDictionary<string,string> parameters = null)
        {
            try
            {
                var url = $"https://{TrackDomain}/{TrackId}/wt";

                parameters = parameters ?? new Dictionary<string, string>();

                // Events send the bare pixel version, while screens pack more fields into p.
                parameters["p"] = $"{PixelVersion}";

                var (customerId, emailSha256) = LoadUserInfo();

                parameters["cd"] = customerId;
                parameters["uc700"] = emailSha256;
                parameters["eid"] = EverId;

                // A null event name is sent as an empty ct.
                parameters["ct"] = $"{click ?? ""}";

                // Each value is percent-encoded, and null values become empty. For example, ck1 "a
                // b" is sent as ck1=a%20b. Keys are not encoded.
                url = $"{url}?" + string.Join("&", parameters.Select(x => $"{x.Key}={Uri.EscapeDataString(x.Value ?? string.Empty)}"));

                // The response is not inspected. Only exceptions, such as a failed connection,
                // reach the catch.
                await HttpClient.GetAsync(url);
            }
            catch (Exception e)
            {
                // The stack trace is logged and the exception swallowed, so a failed request does
                // not surface to the caller.
                DependencyService.Get<ILogManager>().GetLog().Error(e.StackTrace, LogsToWrite.Performance, nameof(TrackEvent));
            }
            finally
            {
                // Runs whether or not the request succeeded, and passes the dictionary with the
                // shared keys already added.
                await LogEvent(click, parameters);
            }
        }

        /// <summary>
        /// Sends a page view named by contentId with one to three content groups. A null or empty
        /// second or third group is left out of the query rather than sent blank.
        /// </summary>
        protected async Task TrackScreen(string contentId,
            string contentCategory1,
            string contentCategory2 = null,
            string contentCategory3 = null,
            IDictionary<string,string> parameters = null)
        {
            try
            {
                var url = $"https://{TrackDomain}/{TrackId}/wt";

                parameters = parameters ?? new Dictionary<string, string>();

                // p packs the pixel version, the content id after a fixed site prefix, and the
                // current Unix time in milliseconds, among fixed zero fields.
                parameters["p"] = $"{PixelVersion},www_smarthomebybrivalia_com.{contentId},0,0,0,0,{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()},0,0,0";

                // On the first screen tracked the key is missing, so it is stored and one=1 is
                // sent. Once the key exists, later calls skip this block.
                if(!SimpleStorage.HasKey("webtrekk_one_sent") && SimpleStorage.Get("webtrekk_one_sent") != "1")
                {
                    SimpleStorage.Put("webtrekk_one_sent","1");
                    parameters["one"] = "1";
                }

                var (customerId, emailSha256) = LoadUserInfo();
                parameters["cd"] = customerId;
                parameters["uc700"] = emailSha256;
                parameters["eid"] = EverId;

                parameters["cp1"] = Language;
                parameters["cp3"] = "com";
                // Any platform other than iOS is reported as the Android app.
                parameters["cp24"] = Device.RuntimePlatform == Device.iOS ? "ios app" : "android app";

                parameters["cg1"] = contentCategory1;
                if(!string.IsNullOrEmpty(contentCategory2))
                    parameters["cg2"] = contentCategory2;
                if(!string.IsNullOrEmpty(contentCategory3))
                    parameters["cg3"] = contentCategory3;

                url = $"{url}?" + string.Join("&", parameters.Select(x=>$"{x.Key}={Uri.EscapeDataString(x.Value?? string.Empty)}"));

                await HttpClient.GetAsync(url);
            }
            catch (Exception e)
            {
                DependencyService.Get<ILogManager>().GetLog().Error(e.StackTrace, LogsToWrite.Performance, nameof(TrackScreen));
            }
            finally
            {
                // The screen is logged under its content id.
                await LogEvent(contentId, parameters);
            }
        }

        /// <summary>
        /// Native logging does nothing on this platform and completes at once.
        /// </summary>
        protected override Task LogEventNative(string eventId, IDictionary<string, string> parameters)
        {
    		return Task.CompletedTask;
            
        }
        
    }
}
