/*
 * Gives read and write access to a value as a raw 16-bit unsigned word.
 */
namespace Linear.Common.Interfaces
{
    public interface IRawUshortAccess
    {
        ushort RawUShortVal { get; set; }
    }
}
