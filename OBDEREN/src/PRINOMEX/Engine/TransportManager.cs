/*
 * Holds a lock object and a PMBus transport for callers that need to share one transport.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Engine
{
  public class TransportManager : ITransportManager
  {
    #region Fields

    private object _locker;
    private IPmbusTransport _transport;

    #endregion


    #region Constructor

    public TransportManager()
    {
      // The lock object is created once per instance, so every caller locking on Locker shares the
      // same monitor.
      _locker = new object();
    }

    #endregion


    #region Public Properties

    public object Locker
    {
      get { return _locker; }
    }

    public IPmbusTransport Transport
    {
      get { return _transport; }
    }

    #endregion
  }
}
