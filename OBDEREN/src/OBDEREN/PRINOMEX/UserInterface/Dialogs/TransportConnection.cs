using System;

using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using System.Threading;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Ensures SMBus transport is connected and disconnected propertly for quick, mundane operations. 
    /// Does not support reentrancy
    /// </summary>
    public class TransportConnection : IDisposable
    {
        /// <summary>
        /// Ensures SMBus transport is connected and disconnected propertly for quick, mundane operations.
        /// Does not support reentrancy
        /// </summary>
        public TransportConnection(object locker, ISmBusTransport transport, int timeoutMs)
        {
            _timeoutMs = timeoutMs;

            _locker = locker;

            // The lock is taken before connecting, so only one holder uses the transport at a
            // time. It is released in Dispose(true), or at once if connecting fails.
            Monitor.Enter(locker);

            _transport = transport;
            try
            {
                _transport.Connect(timeoutMs);
            }
            catch
            {
                Monitor.Exit(locker);
                throw;
            }
        }

        /// <summary>
        /// transport to use
        /// </summary>
        public ISmBusTransport Transport
        {
            get
            {
                return _transport;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Cleanup managed resources... 
                    try
                    {
                        // Disconnect failures are swallowed so the finally block still releases
                        // the lock.
                        _transport.Disconnect();
                    }
                    catch (Exception) { /* don't care */ }
                    finally
                    {
                        // This must run on the thread that created this object, because Monitor
                        // ownership belongs to the entering thread.
                        Monitor.Exit(_locker);
                    }
                }
            }
            
            _disposed = true;
        }

        /// <summary>
        /// The finalizer passes false, so it neither disconnects nor releases the lock.
        /// </summary>
        ~TransportConnection()
        {
            Dispose(false);
        }
        #endregion

        private ISmBusTransport _transport;
        private object _locker;
        private bool _disposed = false;
        private int _timeoutMs;
    }
}
