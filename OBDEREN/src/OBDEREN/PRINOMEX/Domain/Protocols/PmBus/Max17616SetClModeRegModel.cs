/*
 * Exposes one enumerated field of a register value, the mode used during a fault, as a
 * radio-button property for a property grid. The base class gets the command name, the field/value
 * pair and the field list built by calcFields. The property then reads and writes that field of
 * dataValue through a single shared static FieldDefLong.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;
using System.Drawing.Design;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max17616SetCLModeRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp passes a null name here, so PmbusCommand is never read from a null pair.
        /// </summary>
        public Max17616SetCLModeRegModel(FieldValuePair fvp)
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
            _modeDuringFault,
            };
            return _FieldDefLongs;
        }
        #endregion
        static readonly FieldDefLong _modeDuringFault = new FieldDefLong(7, 2);

        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eClMode MODE_DURING_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _modeDuringFault.GetValueAsEnum<eClMode>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _modeDuringFault.SetValueAsEnum<eClMode>(dataValue, value); }
        }

        /// <summary>
        /// Codes are two bits wide, and 0b11 has no named member.
        /// </summary>
        public enum eClMode : int
        {
            [PropertyValueDisplayedAs("00b: Latch-off mode")]
            latchOff = 0b00,
            [PropertyValueDisplayedAs("01b: Continuous mode")]
            continuous = 0b01,
            [PropertyValueDisplayedAs("10b: Auto-retry mode")]
            autoRetry = 0b10,
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format(FormatString); }
        }
    }
}
