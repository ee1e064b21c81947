using System;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Pushes a connect on the connection stack and pops it again on dispose.
    /// </summary>
    public class TemporaryConnection : IDisposable
    {
        private ConnectionStackManager _mgr;
        private int _connectTimeoutMs;

        /// <summary>
        /// Connects as soon as it is created; use it in a using block so every push is matched by a
        /// pop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TemporaryConnection(ConnectionStackManager mgr, int timeout)
        {
            _connectTimeoutMs = timeout;
            _mgr = mgr;
            // The push happens last, after the fields are set, so Dispose can always reach the
            // manager.
            mgr.PushConnect(timeout);
        }

        #region IDisposable Members

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Simply pop the last connect off the stack.
            _mgr.PopConnect();
        }
        #endregion
    }

}
