using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
  /// <summary>
  /// Converter bit 3 of a receive frame.
  /// </summary>
  class RxADCBit3 : RxADCBit
  {
    public RxADCBit3(List<FrameBit> bits) :
      base("ADCBit3", bits)
    {
    }
  }
}
