/*
 * Converts message strings to and from objects by runtime Type, and reads a MessageHeader.
 */
namespace ZenriDex.Data
{
    using System;

    public interface IFormatter
    {
        object Deserialize(Type type, string message);

        MessageHeader ParseHeader(string message);

        string Serialize(Type type, object data);
    }
}
