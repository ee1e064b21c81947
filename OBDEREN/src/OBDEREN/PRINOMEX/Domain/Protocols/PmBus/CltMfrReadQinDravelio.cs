/*
 * Exposes the MFR_READ_QIN_DRAVELIO data block as three read-only decimal strings: ACCUMULATOR,
 * ROLLOVER and SAMPLE. GetDefaultBytes builds a DataValue with defaults switched on to get the
 * command's default block. The DataValue constructor creates that default only when no value is
 * passed in.
 */
using System;
using System.Windows.Forms;
using System.Numerics;
using System.Runtime.CompilerServices;
using Linear;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Newtonsoft;
using Newtonsoft.Json;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrReadQinDravelio
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
public static byte[] GetDefaultBytes()
        {
            return (new DataValue(null, null, true)).PmBusDataValue.ByteBlockValue;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public CltMfrReadQinDravelio()
        {
        }

        [Serializable]
        public class DataValue : BigIntegerDataValueBase, System.Runtime.Serialization.ISerializable
        {

            private CltPmbusCommand mCommand;




            /// <summary>
            /// Widths 16, 8 and 24 add up to 48. If a start bit marks a field's top bit, the three
            /// fields fill bits 0 to 47 without gaps, with the accumulator lowest and the sample
            /// highest.
            /// </summary>
            private static readonly FieldDef mAccum = new FieldDef(15, 16);
            private static readonly FieldDef mRollover = new FieldDef(23, 8);
            private static readonly FieldDef mSample = new FieldDef(47, 24);


            [MethodImpl(MethodImplOptions.NoInlining)]
public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false) : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.MFR_READ_QIN_DRAVELIO;
                if (setDefaults && _dataValue == null)
                    _dataValue = mCommand.CreateValue(null);
            }





            /// <summary>
            /// Each property turns the BigInteger field into a decimal string with ToString, for
            /// example 65535 for a full 16-bit accumulator. With no setters, these values cannot be
            /// changed through this class.
            /// </summary>
            [SortedProperty(1)]
            public string ACCUMULATOR
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return getField(mAccum).ToString(); }
            }

            [SortedProperty(2)]
            public string ROLLOVER
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return getField(mRollover).ToString(); }
            }

            [SortedProperty(3)]
            public string SAMPLE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return getField(mSample).ToString(); }
            }
        }
    }
}
