/*
 * Chooses binary or XML storage. Binary is zero, the default value.
 */
namespace OBDEREN.PRINOMEX.Workspace
{
    public enum StorageFormat
    {
        Binary,
        Xml
    };
}
