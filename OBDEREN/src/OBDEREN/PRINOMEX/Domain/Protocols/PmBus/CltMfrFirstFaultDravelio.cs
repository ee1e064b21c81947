/*
 * Decodes the first-fault record of a PMBus command into grid properties. The record holds a
 * timestamp, an alert flag, a bit position, a page and a command code. DataValue stores the value
 * in a BigIntegerDataValueBase and reads each part through a FieldDef. GetDefaultBytes builds a
 * DataValue with defaults and returns its bytes.
 */
using System;
using System.Linq;

using System.Numerics;

using VisualHint.SmartPropertyGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrFirstFaultDravelio
    {
        /// <summary>
        /// Passes null for both the device page and the data value, and asks for defaults. The
        /// constructor then fills _dataValue from the command, and this method reads the bytes back
        /// through PmBusDataValue.
        /// </summary>
        public static byte[] GetDefaultBytes()
        {
            CltMfrFirstFaultDravelio.DataValue _dataValue = new DataValue(null, null, setDefaults: true);
            return _dataValue.PmBusDataValue.ByteBlockValue;
        }
        [Serializable]
        public class DataValue : BigIntegerDataValueBase
        {
            /// <summary>
            /// Set in the constructor before CreateValue is called. The default value depends on it
            /// being assigned first.
            /// </summary>
            private CltPmbusCommand mCommand;

            #region Fields

            /// <summary>
            /// Read as top bit and width, these definitions cover bits 47 down to 0 with no gaps.
            /// The timestamp is bits 47 to 24, then alert 23, reserved 22 to 19, bit position 18 to
            /// 16, page 15 to 8 and command 7 to 0.
            /// </summary>
            private static readonly FieldDef mTime = new FieldDef(47, 24);
            private static readonly FieldDef mAlert = new FieldDef(23,1);
            private static readonly FieldDef mReserved = new FieldDef(22,4);
            private static readonly FieldDef mBit = new FieldDef(18,3);
            private static readonly FieldDef mPage = new FieldDef(15,8);
            private static readonly FieldDef mCmd = new FieldDef(7,8);

            #endregion Fields

            #region Properties

            #region Command Specific

            /// <summary>
            /// The 24-bit timestamp field is cast to long on read. The setter passes the long to
            /// setField unchanged.
            /// </summary>
            [SortedProperty(1)]
            public long TIMESTAMP
            {
                get { return (long)getField(mTime); }
                set { setField(mTime, value); }
            }

            [SortedProperty(2)]
            [PropertyValueDisplayedAs(true, false, "0x00: This device was NOT the first to pull ALERT low",
                                       true, "0x01: This device WAS the first to pull ALERT low")]
            [PropertyFeel("checkbox")]
            [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
            public bool ALERT
            {
                get { return getField(mAlert) != 0; }
                set { setField(mAlert, (byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// A 3-bit field, so it can hold the values 0 to 7.
            /// </summary>
            [SortedProperty(3)]
            public int BIT_POSITION
            {
                get { return (int)getField(mBit); }
                set { setField(mBit, value); }
            }

            /// <summary>
            /// Read-only. The field is shown as "0x" and at least two uppercase hex digits, so a
            /// page of 3 shows as "0x03".
            /// </summary>
            [SortedProperty(4)]
            public string PAGE
            {
                get { return "0x" + getField(mPage).ToString("X2"); }
            }

            [SortedProperty(5)]
            public string COMMAND
            {
                get { return "0x" + getField(mCmd).ToString("X2"); }
            }
            #endregion Command Specific
            #endregion Properties

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="devicePage">If a devicePage is supplied then the DataValue will be created with default data interpreted from the DevicePage</param>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false)
                :base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.MFR_FIRST_FAULT_DRAVELIO;
                // The base constructor runs first. A default value is created only when
                // setDefaults is true and the base left _dataValue null, so any value supplied by
                // the caller is kept.
                if (setDefaults && _dataValue == null)
                {
                    _dataValue = mCommand.CreateValue(null);
                }
            }
        }
    }
}
