/*
 * Models a register with three fields: a two-bit IMON threshold in bits 3..2 and single-bit flags
 * in bits 1 and 0. Each property reads and writes its own slice of the shared dataValue through a
 * static FieldDefLong, so setting one leaves the other bits as they are. The grid shows the
 * threshold as radio buttons and the flags as checkboxes, ordered by SortedProperty. ValueString
 * renders the whole register in hex.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LTM3360EnImonCtrlRegModel : RegisterModelLongFieldsBase
    {
        public LTM3360EnImonCtrlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        public enum eThreshold
        {
            [PropertyValueDisplayedAs("00b: 100% threshold")]
            eThreshold_0 = 0,
            [PropertyValueDisplayedAs("01b: 90% threshold")]
            eThreshold_1 = 1,
            [PropertyValueDisplayedAs("10b: 80% threshold")]
            eThreshold_2 = 2,
            [PropertyValueDisplayedAs("11b: 70% threshold")]
            eThreshold_3 = 3,
        };

        private static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// Field definitions read as top bit then width: bits 3..2 here, then bit 1 and bit 0
        /// below, so the three fields do not overlap.
        /// </summary>
        private static readonly FieldDefLong _optImonTh = new FieldDefLong(3, 2);
        private static readonly FieldDefLong _enI2c = new FieldDefLong(1, 1);
        private static readonly FieldDefLong _ignoreEnIn = new FieldDefLong(0, 1);

        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new[]
            {
                _optImonTh,
                _enI2c,
                _ignoreEnIn,
            };

            return _FieldDefLongs;
        }

        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eThreshold OPT_IMON_TH
        {
            // Example: eThreshold_2 (80%) places 2 in bits 3..2, giving 0x08 when the other bits
            // are clear.
            get { return _optImonTh.GetValueAsEnum<eThreshold>(dataValue); }
            set { _optImonTh.SetValueAsEnum(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("1b: Enabled regardless of the enable pin state", "0b: Enable pin used to enable the part")]
        public bool EN_I2C
        {
            get { return _enI2c.GetValueAsBool(dataValue); }
            set { _enI2c.SetValueAsBool(dataValue, value); }
        }


        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("1b: Enable pin is ignored", "0b: Enable pin is not ignored")]
        public bool IGNORE_EN_IN
        {
            get { return _ignoreEnIn.GetValueAsBool(dataValue); }
            set { _ignoreEnIn.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // The inherited builder is cleared, then UShortVal is written as at least two
                // upper-case hex digits, so a threshold of 80% alone shows as "08".
                _sb.Length = 0;
                _sb.AppendFormat("{0:X2}", UShortVal);
                return _sb.ToString();
            }
        }
    };
}
