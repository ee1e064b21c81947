/*
 * Describes a register write warning: its message, abort and clear-first flags, and the chip
 * involved.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IRegisterWarn
    {
        string Message { get; }
        bool MustAbortWrite { get; }
        bool ClearRequiredBeforeWrite { get; }
        IChip Chip { get; }
    }
}
