/*
 * Decodes a PMBus block value into read-only text for a property grid. The fields shown are a
 * configuration CRC, a packing code, a year-month-day string, wafer ID and coordinates, lot,
 * serial, location, and five one-byte SVID fields. The nested DataValue reads each field through
 * the base class's getField using a static FieldDef, then formats the result as hex or decimal
 * text. Its constructor can also write two default fields. GetDefaultBytes relies on this to
 * produce a default byte block without a device page or an existing value.
 */
using System;
using System.Runtime.Serialization;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrExtraIdDravelio
    {
        public static byte[] GetDefaultBytes()
        {
            // With no page, no source value and setDefaults true, the constructor creates a fresh
            // value for the command and writes the two default fields. The returned bytes are
            // therefore those defaults laid over whatever CreateValue produced.
            return (new CltMfrExtraIdDravelio.DataValue(null, null, true)).PmBusDataValue.ByteBlockValue;
        }

        public CltMfrExtraIdDravelio()
        {
        }

        [Serializable]
        public class DataValue : BigIntegerDataValueBase, ISerializable
        {
            /// <summary>
            /// Instance field initializers run before the base constructor, so mCommand is already
            /// set when the constructor body calls CreateValue on it.
            /// </summary>
            private CltPmbusCommand mCommand = CltPmbusCommand.MFR_EXTRA_ID_DRAVELIO;
            /// <summary>
            /// Read as a top bit and a width, these definitions tile bits 175 down to 0 with no
            /// gaps. For example, the CRC takes bits 31 to 0, PACKING_EE takes 47 to 32, the year
            /// takes 53 to 48, and LOT_SVID takes 175 to 168.
            /// </summary>
            private static readonly FieldDef mConfigCRC = new FieldDef(31, 32);
            private static readonly FieldDef mPackingEE = new FieldDef(47, 16);
            private static readonly FieldDef mYear = new FieldDef(53, 6);
            private static readonly FieldDef mMonth = new FieldDef(57, 4);
            private static readonly FieldDef mDay = new FieldDef(62, 5);
            private static readonly FieldDef mReserved1 = new FieldDef(63, 1);
            private static readonly FieldDef mWaferID = new FieldDef(68, 5);
            private static readonly FieldDef mWaferX = new FieldDef(76, 8);
            private static readonly FieldDef mWaferY = new FieldDef(84, 8);
            private static readonly FieldDef mLot = new FieldDef(110, 26);
            private static readonly FieldDef mSerial = new FieldDef(126, 16);
            private static readonly FieldDef mLocation = new FieldDef(130, 4);
            private static readonly FieldDef mReserved2 = new FieldDef(135, 5);
            private static readonly FieldDef mVendorSvid = new FieldDef(143, 8);
            private static readonly FieldDef mProductSvid = new FieldDef(151, 8);
            private static readonly FieldDef mRevisionSvid = new FieldDef(159, 8);
            private static readonly FieldDef mDateSvid = new FieldDef(167, 8);
            private static readonly FieldDef mLotSvid = new FieldDef(175, 8);

            [SortedProperty(1)]
            public string CONFIG_CRC
            {
                get
                {
                    // Lowercase hex padded to at least eight digits, one per nibble of the 32-bit
                    // field, unlike the uppercase used by most other properties.
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mConfigCRC).ToString("x8");
                }
            }

            [SortedProperty(2)]
            public string PACKING_EE
            {
                get
                {
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mPackingEE).ToString("X4");
                }
            }

            [SortedProperty(3)]
            public string YEAR_MONTH_DAY
            {
                get
                {
                    // Years below 100 are treated as offsets from 2000, so a stored 5 prints as
                    // 2005. The d4 and d2 formats zero-pad each part, so a month of 3 appears as
                    // 03.
                    int num = (int)this.getField(CltMfrExtraIdDravelio.DataValue.mYear);
                    if (num < 100)
                    {
                        num += 2000;
                    }
                    return num.ToString("d4") + "-" + this.getField(CltMfrExtraIdDravelio.DataValue.mMonth).ToString("d2") + "-" + this.getField(CltMfrExtraIdDravelio.DataValue.mDay).ToString("d2");
                }
            }

            [SortedProperty(7)]
            public string WAFER_ID
            {
                get
                {
                    // X3 pads to at least three uppercase hex digits, so a wafer ID of 10 reads
                    // 0x00A.
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mWaferID).ToString("X3");
                }
            }

            [SortedProperty(8)]
            public string WAFER_X
            {
                get
                {
                    return this.getField(CltMfrExtraIdDravelio.DataValue.mWaferX).ToString();
                }
            }

            [SortedProperty(9)]
            public string WAFER_Y
            {
                get
                {
                    return this.getField(CltMfrExtraIdDravelio.DataValue.mWaferY).ToString();
                }
            }

            [SortedProperty(10)]
            public string LOT
            {
                get
                {
                    // The 26-bit lot can need up to seven hex digits, which x7 pads to.
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mLot).ToString("x7");
                }
            }

            [SortedProperty(11)]
            public string SERIAL
            {
                get
                {
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mSerial).ToString("X4");
                }
            }

            [SortedProperty(12)]
            public string LOCATION
            {
                get
                {
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mLocation).ToString("X3");
                }
            }

            [SortedProperty(14)]
            public string VENDOR_SVID
            {
                get
                {
                    // The default of 22 written by the constructor shows here as 0x016.
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mVendorSvid).ToString("X3");
                }
            }

            [SortedProperty(15)]
            public string PRODUCT_SVID
            {
                get
                {
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mProductSvid).ToString("X3");
                }
            }

            [SortedProperty(16)]
            public string REVISION_SVID
            {
                get
                {
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mRevisionSvid).ToString("X3");
                }
            }

            [SortedProperty(17)]
            public string DATE_SVID
            {
                get
                {
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mDateSvid).ToString("X3");
                }
            }

            [SortedProperty(18)]
            public string LOT_SVID
            {
                get
                {
                    return "0x" + this.getField(CltMfrExtraIdDravelio.DataValue.mLotSvid).ToString("X3");
                }
            }

            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false) : base(devicePage, dv)
            {
                // Defaults are written only when requested; otherwise the constructor adds nothing
                // to what the base constructor set up.
                if (setDefaults)
                {
                    // A supplied value keeps its existing bits. Only when none was given is a new
                    // one created from the command, with null working modes.
                    if (this._dataValue == null)
                    {
                        this._dataValue = this.mCommand.CreateValue((FieldValuePair.IWorkingModes)null);
                    }
                    // Only these two fields get defaults; every other field keeps what the created
                    // or supplied value already held.
                    this.setField(CltMfrExtraIdDravelio.DataValue.mPackingEE, (System.Numerics.BigInteger)18753);
                    this.setField(CltMfrExtraIdDravelio.DataValue.mVendorSvid, (System.Numerics.BigInteger)22);
                }
            }
        }
    }
}
