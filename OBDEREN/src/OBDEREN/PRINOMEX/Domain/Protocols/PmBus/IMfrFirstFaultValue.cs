/*
 * Describes one first-fault entry: its page, bit number, command code as both a byte and text, and
 * its data value.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFirstFaultValue
    {
        byte FaultPage { get; }
        byte FaultBitNum { get; }
        byte ByteFaultCommandCode { get; }
        string FaultCommandCode { get; }
        PmBusDataValue DataValue { get; }
    }
}
