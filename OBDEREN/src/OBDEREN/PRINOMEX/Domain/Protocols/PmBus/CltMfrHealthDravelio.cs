/*
 * Maps the health-limit register of a PMBus command to grid properties. The register has two 8-bit
 * warning limits and an 8-bit debounce time. DataValue reads and writes each byte through a
 * FieldDef on its BigIntegerDataValueBase. GetDefaultBytes builds a DataValue with defaults and
 * returns its bytes.
 */
using System;
using System.Linq;

using System.Numerics;

using VisualHint.SmartPropertyGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrHealthDravelio
    {
        /// <summary>
        /// Builds a DataValue with no device page and no data value, so the constructor fills it
        /// from the command. The bytes are then read back through PmBusDataValue.
        /// </summary>
        public static byte[] GetDefaultBytes()
        {
            CltMfrHealthDravelio.DataValue _dataValue = new DataValue(null, null, setDefaults: true);
            return _dataValue.PmBusDataValue.ByteBlockValue;
        }

        [Serializable]
        public class DataValue : BigIntegerDataValueBase
        {
            private CltPmbusCommand mCommand;

            #region Fields

            /// <summary>
            /// Three bytes: limit 0 in bits 7 to 0, limit N in bits 15 to 8, and debounce in bits
            /// 23 to 16.
            /// </summary>
            private static readonly FieldDef mWarningLimit0 = new FieldDef(7, 8);
            private static readonly FieldDef mWarningLimitN = new FieldDef(15,8);
            private static readonly FieldDef mDebounce = new FieldDef(23,8);
            #endregion Fields

            #region Properties

            #region Command Specific

            [SortedProperty(1)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0, 255)]
            public int WARNING_LIMIT_0
            {
                get { return (int)getField(mWarningLimit0); }
                // The validator limits grid input to 0 to 255. The cast to byte keeps only the low
                // 8 bits, so a value of 256 set from code would be stored as 0.
                set { setField(mWarningLimit0, (byte)value); }
            }

            [SortedProperty(2)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0, 255)]
            public int WARNING_LIMIT_N
            {
                get { return (int)getField(mWarningLimitN); }
                set { setField(mWarningLimitN, (byte)value); }
            }

            [SortedProperty(3)]
            public string DEBOUNCE
            {
                // The raw byte is shown with a " usec" suffix, so a stored 10 shows as "10 usec".
                get { return ((int)getField(mDebounce)).ToString() + " usec"; }
                set
                {
                    int val = -1;
                    // Text that does not parse, or that parses to a negative number, is ignored
                    // and the stored byte stays as it was.
                    if (int.TryParse(getNumericSubstring(value), out val) && val >= 0)
                    {
                        // Values above the byte range are clamped rather than wrapped, so a parsed
                        // 300 is stored as 255.
                        if (val > 255)
                            val = 255;
                        setField(mDebounce, (byte)val);
                    }
                }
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
                // Assigned before the default check, because CreateValue is called on this
                // command.
                mCommand = CltPmbusCommand.MFR_HEALTH_DRAVELIO;
                if (setDefaults && _dataValue == null)
                {
                    _dataValue = mCommand.CreateValue(null);
                }
            }
        } // DataValue
    } // CltMfrHealthDravelio
} // OBDEREN.PRINOMEX.Domain.Protocols.PmBus
