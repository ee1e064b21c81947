using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
  /// <summary>
  /// Converter bit 1 of a receive frame.
  /// </summary>
  class RxADCBit1 : RxADCBit
  {
    public RxADCBit1(List<FrameBit> bits) :
      base("ADCBit1", bits)
    {
    }
  }
}
