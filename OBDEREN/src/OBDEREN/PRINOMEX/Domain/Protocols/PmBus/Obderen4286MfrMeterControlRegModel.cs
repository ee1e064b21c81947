/*
 * Decodes a one-byte meter control register into three named bit flags for a property grid and
 * shows the raw byte as hex. The constructor passes the field list from calcFields to the base
 * class. Each property then reads or writes only its own bit of the base's dataValue through its
 * FieldDefLong, so setting one flag leaves the others as they were.
 */
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Models a one-byte energy meter control register; the upper three bits are its fields.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrMeterControlRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// With a null fvp the base gets a null name instead of a dereference; a non-null fvp must
        /// have a non-null PmbusCommand, or this line throws.
        /// </summary>
        public Obderen4286MfrMeterControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Reassigned by calcFields, which runs once for each instance constructed.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs = null;
        /// <summary>
        /// Bit 7: writing 1 resets both the meter and the tick counter.
        /// </summary>
        static FieldDefLong fieldMeterReset = new FieldDefLong(7, 1);
        /// <summary>
        /// Bit 6: while this is 1, both the meter and the tick counter are paused.
        /// </summary>
        static FieldDefLong fieldMeterPause = new FieldDefLong(6, 1);
        /// <summary>
        /// Bit 5 selects what the meter integrates: 0 integrates power, 1 integrates current.
        /// </summary>
        static FieldDefLong fieldSelMeterI = new FieldDefLong(5, 1);

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs("(1'b 1) Reset Meter & Tick Counter",
             "(1'b 0) Not Reset")]
        public bool METER_RESET
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, a raw byte of 0xC0 has bits 7 and 6 set, so this and METER_PAUSE
                // read true while SEL_METER_I reads false, meaning power is integrated.
                return fieldMeterReset.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldMeterReset.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs("(1'b 1) Pause Meter and Tick Counter",
             "(1'b 0) Not Paused")]
        public bool METER_PAUSE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldMeterPause.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldMeterPause.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Shown as a radio pair rather than a checkbox, with false and true each paired with a
        /// label so that both choices are named.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(true, false, "(1'b 0) Integrate Power",
                                      true, "(1'b 1) Integrate Current")]
        public bool SEL_METER_I
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldSelMeterI.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldSelMeterI.SetValueAsBool(dataValue, value);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDefLong[] calcFields()
        {
            // Keep this list in step with the static fields above.
            _FieldDefLongs = new FieldDefLong[] { fieldMeterReset, fieldMeterPause, fieldSelMeterI };
            return _FieldDefLongs;
        }
        /// <summary>
        /// Gives the whole byte in hex, so the collapsed row shows the raw register rather than the
        /// decoded flags.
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
