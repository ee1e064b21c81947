/*
 * Reports whether a chip supports command-plus and page-plus access, and which byte command codes
 * that access uses.
 */
namespace Linear.Common.Interfaces
{
    public interface ICommandPlusCapability
    {
        bool CommandPlusCapable { get; }
        bool PagePlusCapable { get; }
        byte CommandPlusCommandCode { get; }
        byte DataPlus0CommandCode { get; }
        byte DataPlus1CommandCode { get; }
    }
}
