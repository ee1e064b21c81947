namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    using System;
    using Linear.Common.Utilities;

    /// <summary>
    /// Holds static helpers only.
    /// </summary>
    public class TransportUtil
    {
        /// <summary>
        /// Temporarily sets a transport to use legacy block reads, and then sets it back when
        /// the return value is disposed.
        /// </summary>
        public static IDisposable TemporarilyUseLegacyBlockReads(ISmBusTransport transport, bool useLegacy = true)
        {
            // The current UseLegacyBlockReads value is saved and restored when the returned object
            // is disposed; wrap it in a using block so the old mode comes back even if a read
            // throws.
            return Utils.TemporarilySet(() => transport.UseLegacyBlockReads,
                ((x) => transport.UseLegacyBlockReads = x), useLegacy);
        }
    }
}
