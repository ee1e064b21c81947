using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
  /// <summary>
  /// Converter bit 2 of a receive frame.
  /// </summary>
  class RxADCBit2 : RxADCBit
  {
    public RxADCBit2(List<FrameBit> bits) :
      base("ADCBit2", bits)
    {
    }
  }
}
