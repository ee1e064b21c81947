/*
 * Holds a register whose single field picks a resistance from a sixteen-entry table, codes 0x00 to
 * 0x0F. RVGA_GAIN reads and writes that field of the inherited dataValue through the static
 * _rvgaGain definition, the property grid lists the members as radio buttons labeled by their
 * display attributes, and ValueString turns the selected member's name into a bare number without
 * the unit.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860RvgaGainRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives the base a null name rather than throwing; a non-null fvp must carry a
        /// PmbusCommand, since its Name is read here.
        /// </summary>
        public Max20860RvgaGainRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Constants and Fields

        /// <summary>
        /// The rvga gain.
        /// </summary>
        private static readonly FieldDef _rvgaGain = new FieldDef(7, 8);

        /// <summary>
        /// The field definitions.
        /// </summary>
        private static FieldDef[] _fieldDefinitions;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets RVGA_GAIN.
        /// </summary>
        [SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eRvgaGain RVGA_GAIN
        {
            get
            {
                // Reads the field described by _rvgaGain out of dataValue as an eRvgaGain member.
                return _rvgaGain.GetValueAsEnum<eRvgaGain>(this.dataValue);
            }

            set
            {
                _rvgaGain.SetValueAsEnum(this.dataValue, value);
            }
        }

        /// <summary>
        /// Gets ValueString.
        /// </summary>
        public override string ValueString
        {
            // Codes 0x0A and 0x0D both give "74.5", and 0x0B and 0x0F both give "104.4", so this
            // text cannot tell those pairs apart while RVGA_GAIN can; a value with no member would
            // print as its decimal number, which the replacements leave unchanged.
            get
            {
                // Turns the member name into a plain number, e.g. Gain_15P6 becomes "15.6". The A,
                // B, D and F suffixes exist only because codes 0x0A and 0x0B repeat the resistances of
                // 0x0D and 0x0F, so they are stripped here.
                return this.RVGA_GAIN.ToString().Replace("Gain_", string.Empty).Replace("P", ".").Replace("A", string.Empty).Replace("B", string.Empty).Replace("D", string.Empty).Replace("F", string.Empty);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The build field definitions.
        /// </summary>
        /// <returns>
        /// The <see cref="FieldDef[]"/>.
        /// </returns>
        private static FieldDef[] buildFieldDefinitions()
        {
            // Each call builds a new one-element array and overwrites the static field, so all
            // instances see the array from the latest call.
            _fieldDefinitions = new FieldDef[]
                                    {
                                        _rvgaGain 
                                    };
            return _fieldDefinitions;
        }
        #endregion
        /// <summary>
        /// Names spell the resistance with P as the decimal point and add a letter only to keep
        /// repeated resistances unique; ValueString parses these names, so renaming a member
        /// changes the text shown.
        /// </summary>
        public enum eRvgaGain
        {
            [PropertyValueDisplayedAs("(0x00) 10.0 kOhms")]
            Gain_10P0 = 0x00,
            [PropertyValueDisplayedAs("(0x01) 11.0 kOhms")]
            Gain_11P0 = 0x01,
            [PropertyValueDisplayedAs("(0x02) 15.6 kOhms")]
            Gain_15P6 = 0x02,
            [PropertyValueDisplayedAs("(0x03) 22.0 kOhms")]
            Gain_22P0 = 0x03,
            [PropertyValueDisplayedAs("(0x04) 27.0 kOhms")]
            Gain_27P0 = 0x04,
            [PropertyValueDisplayedAs("(0x05) 31.0 kOhms")]
            Gain_31P0 = 0x05,
            [PropertyValueDisplayedAs("(0x06) 37.3 kOhms")]
            Gain_37P3 = 0x06,
            [PropertyValueDisplayedAs("(0x07) 44.5 kOhms")]
            Gain_44P5 = 0x07,
            [PropertyValueDisplayedAs("(0x08) 52.2 kOhms")]
            Gain_52P2 = 0x08,
            [PropertyValueDisplayedAs("(0x09) 62.3 kOhms")]
            Gain_62P3 = 0x09,
            [PropertyValueDisplayedAs("(0x0A) 74.5 kOhms")]
            Gain_74P5A = 0x0A,
            [PropertyValueDisplayedAs("(0x0B) 104.4 kOhms")]
            Gain_104P4B = 0x0B,
            /// <summary>
            /// From here the resistance stops rising with the code: 0x0B is 104.4 kOhms, 0x0C is
            /// 52.0 kOhms.
            /// </summary>
            [PropertyValueDisplayedAs("(0x0C) 52.0 kOhms")]
            Gain_52P0 = 0x0C,
            [PropertyValueDisplayedAs("(0x0D) 74.5 kOhms")]
            Gain_74P5D = 0x0D,
            [PropertyValueDisplayedAs("(0x0E) 37.7 kOhms")]
            Gain_37P7 = 0x0E,
            [PropertyValueDisplayedAs("(0x0F) 104.4 kOhms")]
            Gain_104P4F = 0x0F,
        }
   }
}
