/*
 * Maps the bits of a log-control register value onto seven grid properties: six checkboxes and one
 * four-way radio selection. Each property reads and writes its bits through a static FieldDefLong,
 * applied to the inherited dataValue. The constructor passes three things to
 * RegisterModelLongFieldsBase: the command name, the FieldValuePair and the field list built by
 * calcFields. ValueString reports the whole value as hex.
 */
using System;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrLogControlRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// The ternary guards only a null fvp. In that case the name is null while fvp itself is
        /// still passed on. A non-null fvp whose PmbusCommand is null throws NullReferenceException
        /// here. calcFields is evaluated as an argument before the base constructor runs.
        /// </summary>
        public Obderen4286MfrLogControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Selects which events trigger a log write. The four members take codes 0 through 3, and
        /// each display label begins with that code in 2'b binary.
        /// </summary>
        public enum eNvLogEn
        {
            [PropertyValueDisplayedAs("(2'b 00) Trigger if FORCE_LOG set")]
            ForceLogSet = 0x00,
            [PropertyValueDisplayedAs("(2'b 01) Trigger if FORCE_LOG set or fault detected")]
            ForceLogOrFault = 0x01,
            [PropertyValueDisplayedAs("(2'b 10) Trigger if FORCE_LOG set or fault or warning detected")]
            ForceLogFaultOrWarning = 0x02,
            [PropertyValueDisplayedAs("(2'b 11) Trigger if FORCE_LOG set or if ALERT# asserted")]
            ForceLogOrAlert = 0x03,
        }

        /// <summary>
        /// Holds the array most recently built by calcFields. It stays null until the first
        /// instance is constructed.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs = null;

        /// <summary>
        /// All static initializers finish before the first instance constructor runs, so calcFields
        /// never sees this or the other field definitions as null.
        /// </summary>
        static FieldDefLong fieldForceLog = new FieldDefLong(7, 1);
        /// <summary>
        /// The true label is listed first and the false label second, as the 1'b 1 and 1'b 0
        /// prefixes show. Every checkbox below follows the same order.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs("(1'b 1) Force write log entry (auto cleared)",
                                    "(1'b 0) No Action Requested")]
        public bool FORCE_LOG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldForceLog.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldForceLog.SetValueAsBool(dataValue, value);
            }
        }

        static FieldDefLong fieldClearLog = new FieldDefLong(6, 1);
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs("(1'b 1) Clear NV Log (auto cleared)",
            "(1'b 0) No Action Requested")]
        public bool CLEAR_LOG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldClearLog.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldClearLog.SetValueAsBool(dataValue, value);
            }
        }

        static FieldDefLong fieldPlLogEn = new FieldDefLong(5, 1);
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs("(1'b 1) Enable separate log entry on power loss",
            "(1'b 0) No separate log on power loss")]
        public bool PL_LOG_EN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldPlLogEn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldPlLogEn.SetValueAsBool(dataValue, value);
            }
        }

        static FieldDefLong fieldLogFullWrt = new FieldDefLong(4, 1);
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs("(1'b 1) Enable continuous log writes after a trigger until EE full",
            "(1'b 0) No continuous log writes after a trigger")]
        public bool LOG_FULL_WRT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldLogFullWrt.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldLogFullWrt.SetValueAsBool(dataValue, value);
            }
        }

        static FieldDefLong fieldSnglFLog = new FieldDefLong(3, 1);
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(5)]
        [PropertyValueDisplayedAs("(1'b 1) Only fault conditions that turn off GATE1/2 will request a fault log",
            "(1'b 0) 0->1 on any fault status bit will request a fault log")]
        public bool SNGL_F_LOG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldSnglFLog.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldSnglFLog.SetValueAsBool(dataValue, value);
            }
        }

        static FieldDefLong fieldNvHiz = new FieldDefLong(2, 1);
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        [PropertyValueDisplayedAs("(1'b 1) Request control of external EEPROM (see datasheet)",
            "(1'b 0) No Action Requested")]
        public bool NV_HIZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldNvHiz.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldNvHiz.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// This is the only definition with a second argument of 2 rather than 1, which matches the
        /// two-bit codes of eNvLogEn.
        /// </summary>
        static FieldDefLong fieldNvLogEn = new FieldDefLong(1, 2);
        /// <summary>
        /// There is no PropertyValueDisplayedAs here, since the labels sit on the eNvLogEn members.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(7)]
        public eNvLogEn NV_LOG_EN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldNvLogEn.GetValueAsEnum<eNvLogEn>(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldNvLogEn.SetValueAsEnum<eNvLogEn>(dataValue, value);
            }
        }
        /// <summary>
        /// Runs on every construction, building a fresh array and overwriting _FieldDefLongs. The
        /// array order matches the SortedProperty numbers 1 to 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] { fieldForceLog, fieldClearLog, fieldPlLogEn,
                fieldLogFullWrt, fieldSnglFLog, fieldNvHiz, fieldNvLogEn };
            return _FieldDefLongs;
        }
        /// <summary>
        /// Shows DataValueHex as text, without the per-field breakdown.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return $"{DataValueHex}";
            }
        }
    }
}
