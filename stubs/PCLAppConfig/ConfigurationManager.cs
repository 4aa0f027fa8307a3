// Stand-in for the PCLAppConfig library (not served here): reads the <appSettings> of an
// App.config stream into AppSettings.
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PCLAppConfig.Infrastructure;

namespace PCLAppConfig
{
    public static class ConfigurationManager
    {
        /// <summary>Null until Initialise has read a config; callers may also swap it.</summary>
        public static NameValueCollection<Setting> AppSettings { get; set; }

        /// <summary>Reads every &lt;appSettings&gt;&lt;add key value/&gt; of the stream; a later key overrides an earlier one.</summary>
        public static void Initialise(Stream configStream)
        {
            var settings = new NameValueCollection<Setting>();
            var root = XDocument.Load(configStream).Root;
            foreach (var add in root.Descendants("appSettings").Elements("add"))
                settings.Add(new Setting { Key = (string)add.Attribute("key"), Value = (string)add.Attribute("value") });
            AppSettings = settings;
        }
    }
}
