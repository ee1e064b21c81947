/*
 * Marks receive bits named "Spare", one bit by default or a given count, and always shows them as
 * a fixed label instead of their value.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
  partial class RxSpareBit : ProtocolDecodeFieldBase
  {
    public RxSpareBit(List<FrameBit> bits) :
      this(1, bits)
    {
      
    }

    public RxSpareBit(int numBits, List<FrameBit> bits) :
      base("Spare", numBits, bits)
    {
    }

    public override string FriendlyValue(ushort value)
    {
      return "SPARE BIT";
    }
  }
}
