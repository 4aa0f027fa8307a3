namespace RoZalsaTor.Storage.Impl
{
    using ZalsaTor.Storage;

    /// <summary>
    /// any class that can be serialized and deserialized must implement this interface.
    /// </summary>
    public interface ISerializableObject
    {
        /// <summary>
        /// serialize the object to a string representation.
        /// </summary>
        /// <param name="serializer">Serializer to be used.</param>
        /// <returns>serialized object.</returns>
        string Serialize(ISerializer serializer);

        /// <summary>
        /// deserialize the serialized string.
        /// </summary>
        void Deserialize();
    }
}
