/*
 * Converts objects to and from strings, and to Newtonsoft JObject trees, by generic type.
 */
namespace ZalsaTor.Storage
{
    using Newtonsoft.Json.Linq;

    public interface ISerializer
    {
        ObjectType Deserialize<ObjectType>(string response);

        string Serialize<ObjectType>(ObjectType request);

        JObject SerializeToJsonObject<T>(T @object);
    }
}
