/*
 * A generic field that reads a chosen number of bits into a number without naming it;
 * WriteDataField builds on it.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    public class RawBitField : ProtocolDecodeFieldBase
    {
        public RawBitField(string name, List<FrameBit> decodeBits)
            : base(name, 1, decodeBits)
        {
        }

        public RawBitField(string name, int numBits, List<FrameBit> decodeBits)
            : base(name, numBits, decodeBits)
        {
        }
        /// <summary>
        /// Passes refFields through, so a subclass's mComputeSubFields gets them while the base
        /// constructor pulls the value.
        /// </summary>
        public RawBitField(string name, int numBits, List<FrameBit> decodeBits, ProtocolDecodeFieldBase[] refFields)
            : base(name, numBits, decodeBits, refFields)
        {
        }


        public override string FriendlyValue(ushort value)
        {
            return string.Format("{0}{1}", mNumBits, value);
        }
    }
}
