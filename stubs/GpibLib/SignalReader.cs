// Stand-in for the waveform reader of the company's GPIB library (Linear.Common.GpibLib.Utilities): it reads a
// channel's captured samples from the instrument. With no GPIB instrument here (see Sicl.cs) a read needs a
// connection that can't be made.
namespace Linear.Common.GpibLib.Utilities
{
    public class SignalReader
    {
        private readonly Sicl _io;

        private SignalReader(Sicl io)
        {
            _io = io;
        }

        public static SignalReader NewSignalReader(Sicl io, string source)
        {
            return new SignalReader(io);
        }

        public static SignalReader NewSignalReader(Sicl io, string source, uint maxPoints)
        {
            return new SignalReader(io);
        }

        public byte[] ReadBusData(ref ulong maxBytes)
        {
            _io.CheckConnected();
            maxBytes = 0;
            return new byte[0];
        }

        public ushort[] ReadBusWordData(ref ulong maxBytes)
        {
            _io.CheckConnected();
            maxBytes = 0;
            return new ushort[0];
        }
    }
}
