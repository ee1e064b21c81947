/*
 * Implementers expose one read-only PmBusDataValue property and nothing else.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public interface IConvertToPmbusDataValue
    {
        PmBusDataValue DV { get; }
    }
}
