/*
 * Models a register holding one ADC enable field, shown in a property grid as a checkbox with the
 * whole register as hex. The constructor passes the field table from calcFields to the base class,
 * and EN_ADC reads and writes that field within dataValue.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Register with a single ADC enable bit.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LTM3360AdcCtrlRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp passes a null name to the base instead of reading PmbusCommand from it.
        /// </summary>
        public LTM3360AdcCtrlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;
        private static readonly FieldDefLong _enAdc = new FieldDefLong(0, 1);

        private static FieldDefLong[] calcFields()
        {
            // Rebuilt on each call, but every instance shares the same static _enAdc definition.
            _FieldDefLongs = new[]
            {
                _enAdc,
            };

            return _FieldDefLongs;
        }

        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("1b: ADC Enabled", "0b: ADC Disabled")]
        public bool EN_ADC
        {
            get { return _enAdc.GetValueAsBool(dataValue); }
            set { _enAdc.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Two-digit hex display of the raw value, for example 1 shows as 01.
        /// </summary>
        public override string ValueString
        {
            get
            {
                // Clears the builder first, so text from an earlier read is not kept.
                _sb.Length = 0;
                _sb.AppendFormat("{0:X2}", UShortVal);
                return _sb.ToString();
            }
        }
    };
}
