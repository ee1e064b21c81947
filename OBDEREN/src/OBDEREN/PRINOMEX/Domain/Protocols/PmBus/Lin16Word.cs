using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A Linear16 output-voltage word of a fault-log record: the mantissa only, decoded with the
    /// exponent, scale and offset of T. Byte order as RawWord.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Lin16Word<T> where T : VOUTExponenetDefBase, new()
    {
        RawWord _word;

        public PmBusDataValue Val
        {
            get { return PmBusDataValue.CreateWord(_word.WordVal); }
        }
    }
}
