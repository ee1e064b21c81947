/*
 * Turns any object into a byte array with BinaryFormatter and back again. Each call creates a new
 * stream and formatter.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Linear.Common.SharedTypes
{
    public class Serialization
    {
        public static byte[] Serialize(object Obj)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, Obj);
            return stream.ToArray();
        }

        public static object Deserialize(byte[] SerializedData)
        {
            MemoryStream stream = new MemoryStream(SerializedData);
            BinaryFormatter formatter = new BinaryFormatter();
            // Returns an object that the caller must cast to the expected type.
            return formatter.Deserialize(stream);
        }
    }
}
