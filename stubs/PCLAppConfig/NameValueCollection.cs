// Stand-in for the PCLAppConfig library (not served here): the settings collection and its entry type.
using System.Collections.ObjectModel;
using System.Linq;

namespace PCLAppConfig.Infrastructure
{
    public class Setting
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class NameValueCollection<T> : Collection<T> where T : Setting
    {
        /// <summary>The value of the last entry with this key, or null when there is none.</summary>
        public string this[string key] => this.LastOrDefault(s => s.Key == key)?.Value;
    }
}
