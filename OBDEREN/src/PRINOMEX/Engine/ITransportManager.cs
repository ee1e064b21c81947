/*
 * Internal to its assembly, it pairs the PMBus transport with an object exposed for locking around
 * its use.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Engine
{
    internal interface ITransportManager
    {
        object Locker { get; }
        IPmbusTransport Transport { get; }
    }
}
