using System.Runtime.InteropServices;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A Linear11 (5-bit exponent, 11-bit mantissa) word of a fault-log record: input voltage,
    /// currents, powers and temperatures. Byte order as RawWord.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Lin11Word
    {
        RawWord _word;

        public ushort WordVal
        {
            get { return _word.WordVal; }
        }

        public float Value
        {
            get { return CltNumberTransforms.LinearFloatingPointValue(_word.WordVal); }
        }

        public override string ToString()
        {
            return string.Format("0x{0:x4} ({1})", WordVal, Value);
        }
    }
}
