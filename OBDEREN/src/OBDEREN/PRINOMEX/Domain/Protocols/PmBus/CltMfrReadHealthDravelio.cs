/*
 * Wraps the MFR_READ_HEALTH_DRAVELIO PMBus command's data block as sixteen one-byte integer
 * properties, ISHARE_0 through ISHARE_15. The nested DataValue keeps the command's PmBusDataValue
 * through BigIntegerDataValueBase. It maps each property onto a fixed FieldDef slice, read with
 * getField and written with setField. The static GetDefaultBytes builds a throwaway DataValue with
 * defaults switched on to get the command's default block bytes. The outer class holds no state of
 * its own; all state lives in a DataValue's _dataValue.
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
    public class CltMfrReadHealthDravelio
    {
        /// <summary>
        /// Passes null for both page and value, with setDefaults true, so the constructor fills
        /// _dataValue from CreateValue(null). Without the flag, _dataValue would still be null when
        /// PmBusDataValue.ByteBlockValue is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static byte[] GetDefaultBytes()
        {
            return (new DataValue(null, null, true)).PmBusDataValue.ByteBlockValue;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public CltMfrReadHealthDravelio()
        {
        }

        /// <summary>
        /// Each instance owns one _dataValue, and every ISHARE property reads or writes its own
        /// slice of that same value.
        /// </summary>
        [Serializable]
        public class DataValue : BigIntegerDataValueBase, System.Runtime.Serialization.ISerializable
        {

            /// <summary>
            /// Set once in the constructor and used only there, to create the default value.
            /// </summary>
            private CltPmbusCommand mCommand;




            /// <summary>
            /// Start bits step by eight and every width is eight, so the sixteen fields sit side by
            /// side with no overlap and span 128 bits. That gives one byte per ISHARE property,
            /// with mIShare0 at the lowest start bit.
            /// </summary>
            private static readonly FieldDef mIShare0 = new FieldDef(7, 8);
            private static readonly FieldDef mIShare1 = new FieldDef(15, 8);
            private static readonly FieldDef mIShare2 = new FieldDef(23, 8);
            private static readonly FieldDef mIShare3 = new FieldDef(31, 8);
            private static readonly FieldDef mIShare4 = new FieldDef(39, 8);
            private static readonly FieldDef mIShare5 = new FieldDef(47, 8);
            private static readonly FieldDef mIShare6 = new FieldDef(55, 8);
            private static readonly FieldDef mIShare7 = new FieldDef(63, 8);
            private static readonly FieldDef mIShare8 = new FieldDef(71, 8);
            private static readonly FieldDef mIShare9 = new FieldDef(79, 8);
            private static readonly FieldDef mIShare10 = new FieldDef(87, 8);
            private static readonly FieldDef mIShare11 = new FieldDef(95, 8);
            private static readonly FieldDef mIShare12 = new FieldDef(103, 8);
            private static readonly FieldDef mIShare13 = new FieldDef(111, 8);
            private static readonly FieldDef mIShare14 = new FieldDef(119, 8);
            private static readonly FieldDef mIShare15 = new FieldDef(127, 8);


            [MethodImpl(MethodImplOptions.NoInlining)]
public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false) : base(devicePage, dv)
            {
                // Assigned before the defaults check because the defaults branch calls CreateValue
                // on it.
                mCommand = CltPmbusCommand.MFR_READ_HEALTH_DRAVELIO;
                // Defaults are created only when asked for and no value was passed in. A supplied
                // dv is kept as is even with setDefaults true, and with setDefaults false a null
                // dv leaves _dataValue null.
                if (setDefaults && _dataValue == null)
                    _dataValue = mCommand.CreateValue(null);
            }





            /// <summary>
            /// SortedProperty numbers run 1 to 16 in the same order as the field start bits, so
            /// ISHARE_n sits at position n+1.
            /// </summary>
            [SortedProperty(1)]
            public int ISHARE_0
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare0); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare0, (BigInteger)(byte)value); }
            }

            [SortedProperty(2)]
            public int ISHARE_1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare1); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare1, (BigInteger)(byte)value); }
            }

            [SortedProperty(3)]
            public int ISHARE_2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare2); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare2, (BigInteger)(byte)value); }
            }

            [SortedProperty(4)]
            public int ISHARE_3
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare3); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare3, (BigInteger)(byte)value); }
            }

            [SortedProperty(5)]
            public int ISHARE_4
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare4); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare4, (BigInteger)(byte)value); }
            }

            [SortedProperty(6)]
            public int ISHARE_5
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare5); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare5, (BigInteger)(byte)value); }
            }

            [SortedProperty(7)]
            public int ISHARE_6
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare6); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare6, (BigInteger)(byte)value); }
            }

            [SortedProperty(8)]
            public int ISHARE_7
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare7); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare7, (BigInteger)(byte)value); }
            }

            [SortedProperty(9)]
            public int ISHARE_8
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare8); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare8, (BigInteger)(byte)value); }
            }

            [SortedProperty(10)]
            public int ISHARE_9
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare9); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare9, (BigInteger)(byte)value); }
            }

            [SortedProperty(11)]
            public int ISHARE_10
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare10); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare10, (BigInteger)(byte)value); }
            }

            [SortedProperty(12)]
            public int ISHARE_11
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare11); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare11, (BigInteger)(byte)value); }
            }

            [SortedProperty(13)]
            public int ISHARE_12
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare12); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare12, (BigInteger)(byte)value); }
            }

            [SortedProperty(14)]
            public int ISHARE_13
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare13); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare13, (BigInteger)(byte)value); }
            }

            [SortedProperty(15)]
            public int ISHARE_14
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare14); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare14, (BigInteger)(byte)value); }
            }

            /// <summary>
            /// Last of the sixteen entries, mapped to the field with the highest start bit, 127.
            /// </summary>
            [SortedProperty(16)]
            public int ISHARE_15
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get { return (int)getField(mIShare15); }
                [MethodImpl(MethodImplOptions.NoInlining)]
set { setField(mIShare15, (BigInteger)(byte)value); }
            }
        }
    }
}
