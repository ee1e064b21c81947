/*
 * Decodes a one-bit receive field through the shared base and shows its value as a plain decimal
 * number.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
  class RxADCBit : ProtocolDecodeFieldBase
  {
    public RxADCBit(String name, List<FrameBit> bits) :
      base(name, 1, bits)
    {
    }

    public override string FriendlyValue(ushort value)
    {
      return value.ToString();
    }
  }
}
