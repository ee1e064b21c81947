// Stand-in for NDde's DdeClient (Windows Dynamic Data Exchange client). No DDE server can be reached here, so
// Connect fails the way it does when no program serves the service and topic, and Execute needs a connection.
using System;

namespace NDde.Client
{
    public class DdeClient : IDisposable
    {
        private readonly string _service;
        private readonly string _topic;
        private bool _disposed;

        public DdeClient(string service, string topic)
        {
            _service = service;
            _topic = topic;
        }

        public void Connect()
        {
            if (_disposed) throw new ObjectDisposedException(GetType().Name);
            throw new InvalidOperationException(string.Format("The client failed to connect to \"{0}|{1}\": no DDE server answers", _service, _topic));
        }

        public void Execute(string command, int timeout)
        {
            if (_disposed) throw new ObjectDisposedException(GetType().Name);
            throw new InvalidOperationException("The client is not connected.");
        }

        public void Disconnect()
        {
            if (_disposed) throw new ObjectDisposedException(GetType().Name);
            throw new InvalidOperationException("The client is not connected.");
        }

        public void Dispose()
        {
            _disposed = true;
        }
    }
}
