/*
 * Supplies a PMBus transport together with an object that is exposed for locking.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace Transports
{
    internal interface ITransportProvider
    {
        object Locker { get; }
        IPmbusTransport Transport { get; }
    }
}
