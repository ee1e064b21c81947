// Stand-in for the company's GPIB library (Linear.Common.GpibLib), the SICL link to a bench instrument (the
// scope the protocol analyzer reads). There is no GPIB interface here, so Connect fails the way it does when no
// instrument answers at the address, and every other call needs a connection.
using System;

namespace Linear.Common.GpibLib
{
    public class SiclDevice
    {
        public string FormattedAddress { get; set; }
        public string NoErrString { get; set; }
        public string FullErrorQuery { get; set; }
    }

    public class Sicl
    {
        private readonly SiclDevice _device;
        private bool _connected;

        public Sicl(SiclDevice device)
        {
            _device = device;
        }

        public void Connect()
        {
            throw new InvalidOperationException(string.Format("No GPIB instrument answers at {0}.", _device.FormattedAddress));
        }

        public void Disconnect()
        {
            _connected = false;
        }

        public void Output(string command)
        {
            CheckConnected();
        }

        public string Query(string query)
        {
            CheckConnected();
            return string.Empty;
        }

        public void ClearErrorQueue()
        {
            CheckConnected();
        }

        internal void CheckConnected()
        {
            if (!_connected)
                throw new InvalidOperationException("The GPIB instrument is not connected.");
        }
    }
}
