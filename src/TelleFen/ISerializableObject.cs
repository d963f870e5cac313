/*
 * Serializes to a string and deserializes a string back into T, which must be a class type.
 */
namespace TelleFen
{
    public interface ISerializableObject<T> where T : class
    {
        string Serialize();
        T Deserialize(string serializedData);
    }
}
