using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_INDEX of the OBDEREN2970 (also read on the LTM4708), beside FaultObderen2970: a
    /// non-zero index reports a fault; the word has no warning bits.
    /// </summary>
    public class FaultIndexObderen2970
    {
        ushort _dataValue;

        FaultIndexObderen2970()
        {
        }

        [System.ComponentModel.Browsable(false)]
        public bool AnyFaults
        {
            get { return (_dataValue != 0); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool AnyWarns
        {
            get { return (false); }
        }

        public static FaultIndexObderen2970 Create(ushort b)
        {
            FaultIndexObderen2970 result = new FaultIndexObderen2970();
            result._dataValue = b;
            return result;
        }
    }
}
