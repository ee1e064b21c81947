namespace OBDEREN.PRINOMEX.Persistance
{
    /// <summary>
    /// The file store a persistor reads and writes through.
    /// </summary>
    public interface IFileSystem : IXmlPersistor
    {
    }
}
