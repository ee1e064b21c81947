/*
 * Describes the value of the MFR_CMD_MASK_DRAVELIO command and reports how many of its bits are
 * set. GetDefaultBytes builds a DataValue with no device page and no existing value and asks it to
 * create the command's default. It then returns that value's byte block.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Numerics;
using System;
using OBDEREN.PRINOMEX.Domain.Protocols;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrCmdMaskDravelio
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] GetDefaultBytes()
        {
            return new DataValue(null, null, true).PmBusDataValue.ByteBlockValue;
        }

        [Serializable]
        public class DataValue : BigIntegerDataValueBase, ISerializable
        {
            CltPmbusCommand mCommand;
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false)
                : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.MFR_CMD_MASK_DRAVELIO;
                // A default is filled in only when it is requested and the field is still null
                // after the base constructor; otherwise any value given through dv is kept.
                if (setDefaults && _dataValue == null)
                {
                    _dataValue = mCommand.CreateValue(null);
                }
            }
            static readonly FieldDef mCmdMask = new FieldDef(0xff, 256);

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // Counts the set bits in every byte; for example, bytes 0x03 and 0x80 give 3 and
                // the text "3 Action(s) Enabled".
                byte[] barr = _dataValue.ByteBlockValue;
                int onesCount = 0;
                for (int i = 0; i < barr.Length; ++i)
                {
                    for (int j = 0; j < 8; ++j)
                    {
                        if ((barr[i] & (1 << j)) != 0)
                            onesCount++;
                    }
                }
                return onesCount.ToString()+" Action(s) Enabled";
            }
        } //DataValue

    } //Class
}
