/*
 * Decodes a READ_EOUT_DRAVELIO PMBus reply into three fields for display and supplies the
 * command's default bytes. It works the same way as the READ_EIN_DRAVELIO value, except that each
 * field is shown as text.
 */
using System.Runtime.Serialization;
using Linear.Common;
using VisualHint.SmartPropertyGrid;
using System.Numerics;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltReadEoutDravelio
    {
        public static byte[] GetDefaultBytes()
        {
            // A null data value with setDefaults true makes the constructor create the command's
            // own value, and that value's byte block is returned.
            CltReadEoutDravelio.DataValue value = new CltReadEoutDravelio.DataValue(null, null, true);
            return value.PmBusDataValue.ByteBlockValue;
        }

        [Serializable]
        public class DataValue : BigIntegerDataValueBase, ISerializable
        {
            private CltPmbusCommand mCommand;

            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false)
                : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.READ_EOUT_DRAVELIO;

                if (setDefaults && _dataValue == null)
                {
                    _dataValue = mCommand.CreateValue(null);                    
                }
            }
            


            private static readonly FieldDef mAccum = new FieldDef(15, 16);
            /// <summary>
            /// Each field getter turns the extracted number into text with ToString, so the grid
            /// shows a string rather than the Int64 the input-energy value gives.
            /// </summary>
            [SortedProperty(1)]
            public String ACCUMULATOR { get { return getField(mAccum).ToString(); } }

            private static readonly FieldDef mRollover = new FieldDef(23, 8);
            [SortedProperty(2)]
            public String ROLLOVER { get { return getField(mRollover).ToString(); } }

            private static readonly FieldDef mSample = new FieldDef(47, 24);
            [SortedProperty(3)]
            public String SAMPLE { get { return getField(mSample).ToString(); } }

        }

    }

}
