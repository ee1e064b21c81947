namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

    public class TelemetryLoopHandlerArgs
    {
        #region Fields

        private IPmbusTransport _transport;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelemetryLoopHandlerArgs" /> class.
        /// </summary>
        /// <param name="transport">The transport.</param>
        public TelemetryLoopHandlerArgs(IPmbusTransport transport)
        {
            _transport = transport;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The transport to use for the telemetry loop, as supplied by the constructor.
        /// </summary>
        public IPmbusTransport Transport => _transport;

        #endregion
    }
}
