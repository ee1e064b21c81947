/*
 * Declares a decoded protocol field with a name, a text value, a 16-bit value and nested
 * sub-fields. It also names the fields of a transmitted word and of a received word.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    public interface IProtocolDecodeField
    {
        string Name { get;}
        string StringValue { get;}
        List<ProtocolDecodeFieldBase> SubFields { get;}
        ushort HexValue { get; }
    }
    public enum eTxField
    {
        Command,
        Address,
        Data
    }
    /// <summary>
    /// Values follow declaration order from DataValid at zero, so keep the order when adding
    /// fields.
    /// </summary>
    public enum eRxField
    {
        DataValid,
        SoftConnectValid,
        SoftConnectResult,
        SoftConnectClock,
        SpareBit1,
        ADCBit1,
        OverVoltageCompareResult,
        SpareBits2,
        UpperDataRead,
        ADCBit2,
        UnderVoltageCompareResult,
        LowerDataRead,
        ADCBit3,
        SpecialCompareResult,
    }
}
