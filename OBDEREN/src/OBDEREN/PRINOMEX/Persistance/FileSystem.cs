using System.IO;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.Persistance
{
    /// <summary>
    /// Keeps objects in files as XML; a file is read back with the type it was written as.
    /// </summary>
    public class FileSystem : IFileSystem
    {
        public void PersistToFile<T>(T target, string filename)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(stream, target);
            }
        }

        public T LoadFromFile<T>(string filename)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
