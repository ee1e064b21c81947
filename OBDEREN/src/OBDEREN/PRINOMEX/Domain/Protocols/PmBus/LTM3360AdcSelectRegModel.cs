/*
 * Models a register whose low three bits select an ADC input, shown in the property grid as radio
 * buttons with labelled values. Only the IMON choice can be stored. The setter forces any other
 * choice back to zero, beeps, and shows an error box once per instance. The field list handed to
 * the base constructor comes from calcFields, and the hex text comes from the inherited UShortVal.
 */
using System.Windows.Forms;
using System.Media;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LTM3360AdcSelectRegModel : RegisterModelLongFieldsBase
    {
        public LTM3360AdcSelectRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        public enum eAdcSelect
        {
            [PropertyValueDisplayedAs("000b: IMON")]
            eAdcSelect_0 = 0,
            [PropertyValueDisplayedAs("001b: TEMPMON")]
            eAdcSelect_1 = 1,
            [PropertyValueDisplayedAs("010b: VOUTP")]
            eAdcSelect_2 = 2,
            [PropertyValueDisplayedAs("011b: VOUTN")]
            eAdcSelect_3 = 3,
            [PropertyValueDisplayedAs("100b: VIN_MON")]
            eAdcSelect_4 = 4,
        };

        private static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// Read as top bit 2 and width 3, that is bits 2..0, which matches the three-bit labels of
        /// eAdcSelect.
        /// </summary>
        private static readonly FieldDefLong _adcSelIn = new FieldDefLong(2, 3);

        /// <summary>
        /// Runs inside the constructor's base call, so it cannot use instance state. Each
        /// construction rebuilds the static array around the same shared field object.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new[]
            {
                _adcSelIn,
            };

            return _FieldDefLongs;
        }

        /// <summary>
        /// This is per instance, so each model warns at most once, but a newly created model warns
        /// again.
        /// </summary>
        private bool messageShownAdcSel = false;

        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eAdcSelect ADC_SEL_IN
        {
            get { return _adcSelIn.GetValueAsEnum<eAdcSelect>(dataValue); }
            set 
            {
                // Example: choosing VOUTP (2) stores 0, not 2, and the grid then reads IMON back.
                if (value != eAdcSelect.eAdcSelect_0)
                {
                    value = eAdcSelect.eAdcSelect_0;
                    SystemSounds.Beep.Play();

                    if (!messageShownAdcSel)
                    {
                        messageShownAdcSel = true;

                        MessageBox.Show(
                            "There is feature has not been implemented in the PMBus chip model yet", 
                            "NOT IMPLEMENTED!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }

                // Reached for every choice, so a rejected one still writes 0 over the field.
                _adcSelIn.SetValueAsEnum(dataValue, value);
            }
        }

        public override string ValueString
        {
            get
            {
                // The builder is inherited and reused, so it must be emptied first. X2 gives at
                // least two upper-case hex digits, so 0x04 becomes "04".
                _sb.Length = 0;
                _sb.AppendFormat("{0:X2}", UShortVal);
                return _sb.ToString();
            }
        }
    };
}
