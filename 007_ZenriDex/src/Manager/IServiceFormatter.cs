/*
 * Converts objects to and from JSON text, reads one node from JSON, and builds Newtonsoft
 * JObjects.
 */
namespace ZenriDex.Manager
{
    /// <summary>
    /// Service formatter.
    /// </summary>
    public interface IServiceFormatter
    {
        T Deserialize<T>(string response);

        string Serialize<T>(T request);

        string ReadNodeValue(string json,string node);

        Newtonsoft.Json.Linq.JObject SerializeToJsonObject<T>(T request);
    }
}
