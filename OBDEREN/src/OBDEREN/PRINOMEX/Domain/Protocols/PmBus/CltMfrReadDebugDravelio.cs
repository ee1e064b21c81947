/*
 * Maps the payload of the MFR_READ_DEBUG_DRAVELIO command onto packed fields of a big integer:
 * four one-bit state flags, a reserved field and four 16-bit durations. DataValue reads and writes
 * each field through getField and setField from BigIntegerDataValueBase. The flags appear as
 * checkboxes and the durations as text in microseconds. GetDefaultBytes builds a DataValue with no
 * page and no value, so the constructor creates a fresh value from the command, and the bytes of
 * that value are returned.
 */
using System;
using System.Runtime.CompilerServices;


using VisualHint.SmartPropertyGrid;
using System.Numerics;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    #region classes

    public class CltMfrReadDebugDravelio {
        #region defaults
        /// <summary>
        /// Relies on the constructor seeing _dataValue as null when dv is null, since only then
        /// does setDefaults create a value from the command.
        /// </summary>
        public static byte[] GetDefaultBytes() {
            DataValue dv = new DataValue(null, null, setDefaults: true);
            return dv.PmBusDataValue.ByteBlockValue;
        }
        #endregion defaults

        [global::System.Serializable()]
        public class DataValue : BigIntegerDataValueBase, System.Runtime.Serialization.ISerializable {

            #region FIELDS
            private CltPmbusCommand mCommand;
            /// <summary>
            /// One-bit state flags at bits 0 to 3.
            /// </summary>
            private static readonly FieldDef mCompAState = new FieldDef(0, 1);
            private static readonly FieldDef mCompBState = new FieldDef(1, 1);
            private static readonly FieldDef mCompCState = new FieldDef(2, 1);
            private static readonly FieldDef mCompDState = new FieldDef(3, 1);
            private static readonly FieldDef mReserved = new FieldDef(7, 4);
            /// <summary>
            /// The start bits step by 16, the width of each field, so the four durations sit back
            /// to back. A 16-bit field holds at most 65535, which the getters show as "6553500 us".
            /// </summary>
            private static readonly FieldDef mCompADuration = new FieldDef(23, 16);
            private static readonly FieldDef mCompBDuration = new FieldDef(39, 16);
            private static readonly FieldDef mCompCDuration = new FieldDef(55, 16);
            private static readonly FieldDef mCompDDuration = new FieldDef(71, 16);
            #endregion
            #region CTORS
            /// <summary>
            /// A value is created only when setDefaults is true and _dataValue is still null, so a
            /// supplied dv is never replaced and a null dv stays null without setDefaults.
            /// </summary>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false)
                : base(devicePage, dv) {
                mCommand = CltPmbusCommand.MFR_READ_DEBUG_DRAVELIO;
                if (setDefaults && _dataValue == null) _dataValue = mCommand.CreateValue(null);
            }

            #endregion

            #region PROPERTIES

            /// <summary>
            /// Any nonzero field value reads as true, and the setter writes exactly 1 or 0.
            /// </summary>
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(1)]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01: The initial threshold violation is still present", "0x00: The initial threshold violation has gone away" })]
            public bool COMP_A_STATE {
                get {
                    return (getField(mCompAState) != 0);
                }
                set {
                    setField(mCompAState, (BigInteger)(value ? 1 : 0));
                }
            }

            /// <summary>
            /// Same mapping as COMP_A_STATE; SortedProperty numbers 1 to 4 keep the flags ahead of
            /// the durations, which are numbered 11 to 14.
            /// </summary>
            [PropertyFeel("checkbox")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(2)]
            [PropertyValueDisplayedAs(new string[] { "0x01: The initial threshold violation is still present", "0x00: The initial threshold violation has gone away" })]
            public bool COMP_B_STATE {
                get {
                    return (getField(mCompBState) != 0);
                }
                set {
                    setField(mCompBState, (BigInteger)(value ? 1 : 0));
                }
            }

            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(new string[] { "0x01: The initial threshold violation is still present", "0x00: The initial threshold violation has gone away" })]
            [SortedProperty(3)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            public bool COMP_C_STATE {
                get {
                    return (getField(mCompCState) != 0);
                }
                set {
                    setField(mCompCState, (BigInteger)(value ? 1 : 0));
                }
            }

            [PropertyValueDisplayedAs(new string[] { "0x01: The initial threshold violation is still present", "0x00: The initial threshold violation has gone away" })]
            [SortedProperty(4)]
            [PropertyFeel("checkbox")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            public bool COMP_D_STATE {
                get {
                    return (getField(mCompDState) != 0);
                }
                set {
                    setField(mCompDState, (BigInteger)(value ? 1 : 0));
                }
            }

            /// <summary>
            /// Raw units are 100 us, so a raw value of 5 reads "500 us". The setter parses the
            /// numeric part of the text, divides it by 100 and lets getMinMaxBitValue turn the
            /// result into a raw value for a 16-bit field. For example, if "250 us" yields 250,
            /// then 2.5 is passed on. If parsing fails, the field stays unchanged.
            /// </summary>
            [SortedProperty(11)]
            public string COMP_A_DURATION {
                get {
                    return (getField(mCompADuration) * 100).ToString() + " us";
                }
                set {
                    double user;
                    if (double.TryParse(getNumericSubstring(value), out user)) {
                        int rawVal = getMinMaxBitValue((user / 100.0d), mCompADuration.NumBits);
                        setField(mCompADuration, (BigInteger)rawVal);
                    }
                }
            }

            /// <summary>
            /// Same scale and parsing as COMP_A_DURATION, applied to the B duration.
            /// </summary>
            [SortedProperty(12)]
            public string COMP_B_DURATION {
                get {
                    return (getField(mCompBDuration) * 100).ToString() + " us";
                }
                set {
                    double user;
                    if (double.TryParse(getNumericSubstring(value), out user)) {
                        int rawVal = getMinMaxBitValue((user / 100.0d), mCompBDuration.NumBits);
                        setField(mCompBDuration, (BigInteger)rawVal);
                    }
                }
            }

            /// <summary>
            /// Same scale and parsing as COMP_A_DURATION, applied to the C duration.
            /// </summary>
            [SortedProperty(13)]
            public string COMP_C_DURATION {
                get {
                    return (getField(mCompCDuration) * 100).ToString() + " us";
                }
                set {
                    double user;
                    if (double.TryParse(getNumericSubstring(value), out user)) {
                        int rawVal = getMinMaxBitValue((user / 100.0d), mCompCDuration.NumBits);
                        setField(mCompCDuration, (BigInteger)rawVal);
                    }
                }
            }

            /// <summary>
            /// Same scale and parsing as COMP_A_DURATION, applied to the D duration.
            /// </summary>
            [SortedProperty(14)]
            public string COMP_D_DURATION {
                get {
                    return (getField(mCompDDuration) * 100).ToString() + " us";
                }
                set {
                    double user;
                    if (double.TryParse(getNumericSubstring(value), out user)) {
                        int rawVal = getMinMaxBitValue((user / 100.0d), mCompDDuration.NumBits);
                        setField(mCompDDuration, (BigInteger)rawVal);
                    }
                }
            }


        }
        #endregion

    }
}
#endregion
