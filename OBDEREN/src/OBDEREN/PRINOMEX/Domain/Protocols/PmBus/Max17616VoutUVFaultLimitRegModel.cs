/*
 * Splits one register value into two enumerated fields, the nominal voltage and the PGOOD rising
 * threshold, for editing in a property grid. The constructor gives the base the command name, the
 * field/value pair and both field definitions in calcFields order. Each property reads and writes
 * its field of dataValue through its own static FieldDefLong, and SortedProperty sets the order in
 * which they are shown.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;
using System.Drawing.Design;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max17616VoutUVFaultLimitRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp passes a null name, so PmbusCommand is not dereferenced.
        /// </summary>
        public Max17616VoutUVFaultLimitRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Non-editable stuff

        private static FieldDefLong[] _FieldDefLongs;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new[]
            {
            _nominalVoltage, _pgoodRisingThreshold,
            };
            return _FieldDefLongs;
        }
        #endregion
        static readonly FieldDefLong _nominalVoltage = new FieldDefLong(4, 3);

        [SortedProperty(1)]
        [PropertyFeel("list")]
        public eNomVolt NOMINAL_VOLTAGE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nominalVoltage.GetValueAsEnum<eNomVolt>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _nominalVoltage.SetValueAsEnum<eNomVolt>(dataValue, value); }
        }
        static readonly FieldDefLong _pgoodRisingThreshold = new FieldDefLong(1, 2);

        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public ePgoodRising PGOOD_RISING_THRESHOLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pgoodRisingThreshold.GetValueAsEnum<ePgoodRising>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pgoodRisingThreshold.SetValueAsEnum<ePgoodRising>(dataValue, value); }
        }

        /// <summary>
        /// All eight three-bit codes are named, from 0b000 for 5V to 0b111 for 72V.
        /// </summary>
        public enum eNomVolt : int
        {
            [PropertyValueDisplayedAs("000b: 5V")]
            v05 = 0b000,
            [PropertyValueDisplayedAs("001b: 9V")]
            v09 = 0b001,
            [PropertyValueDisplayedAs("010b: 12V")]
            v12 = 0b010,
            [PropertyValueDisplayedAs("011b: 24V")]
            v24 = 0b011,
            [PropertyValueDisplayedAs("100b: 36V")]
            v36 = 0b100,
            [PropertyValueDisplayedAs("101b: 48V")]
            v48 = 0b101,
            [PropertyValueDisplayedAs("110b: 60V")]
            v60 = 0b110,
            [PropertyValueDisplayedAs("111b: 72V")]
            v72 = 0b111,
        }
        /// <summary>
        /// Each code adds 10% more offset, so 0b01 shows -20%. 0b11 has no member.
        /// </summary>
        public enum ePgoodRising : int
        {
            [PropertyValueDisplayedAs("00b: -10%")]
            minus10 = 0b00,
            [PropertyValueDisplayedAs("01b: -20%")]
            minus20 = 0b01,
            [PropertyValueDisplayedAs("10b: -30%")]
            minus30 = 0b10,
        }

        /// <summary>
        /// Passes FormatString through string.Format with no arguments.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format(FormatString); }
        }
    }
}
