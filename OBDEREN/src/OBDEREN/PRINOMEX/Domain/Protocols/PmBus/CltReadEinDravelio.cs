/*
 * Decodes a READ_EIN_DRAVELIO PMBus reply into three numeric fields for display, and supplies the
 * command's default bytes. GetDefaultBytes builds a DataValue with no page and no data. The
 * constructor then falls back to the value the command creates, and GetDefaultBytes returns that
 * value's byte block.
 */
using System.Runtime.Serialization;
using Linear.Common;
using VisualHint.SmartPropertyGrid;
using System.Numerics;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltReadEinDravelio
    {
        public static byte[] GetDefaultBytes()
        {
            // With a null data value and setDefaults true, the constructor fills in the value the
            // command creates, and the returned bytes come from that value.
            CltReadEinDravelio.DataValue value = new CltReadEinDravelio.DataValue(null, null, true);
            return value.PmBusDataValue.ByteBlockValue;
        }

        [Serializable]
        public class DataValue : BigIntegerDataValueBase, ISerializable
        {
            private CltPmbusCommand mCommand;

            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false)
                : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.READ_EIN_DRAVELIO;

                // Data that was passed in is kept. A default is made only when one was asked for
                // and no data was given.
                if (setDefaults && _dataValue == null)
                {
                    _dataValue = mCommand.CreateValue(null);                    
                }
            }
            


            private static readonly FieldDef mAccum = new FieldDef(15, 16);
            [SortedProperty(1)]
            public Int64 ACCUMULATOR { get { return (Int64)getField(mAccum); } }

            private static readonly FieldDef mRollover = new FieldDef(23, 8);
            [SortedProperty(2)]
            public Int64 ROLLOVER { get { return (Int64)getField(mRollover); } }

            private static readonly FieldDef mSample = new FieldDef(47, 24);
            [SortedProperty(3)]
            public Int64 SAMPLE { get { return (Int64)getField(mSample); } }
           

            public override String ToString()
            {
                return PropertyStuff.Resources.READ_EIN_DRAVELIO;
            }

        }

    }

}
