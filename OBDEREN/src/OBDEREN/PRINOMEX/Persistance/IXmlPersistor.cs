/*
 * Generic save and load of any type T to and from a named file.
 */
namespace OBDEREN.PRINOMEX.Persistance
{
    public interface IXmlPersistor
    {
        void PersistToFile<T>(T target, string filename);
        T LoadFromFile<T>(string filename);
    }
}
