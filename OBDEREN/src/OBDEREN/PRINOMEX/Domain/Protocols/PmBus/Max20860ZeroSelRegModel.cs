/*
 * Models a register whose field picks one of eight kHz settings, codes 0x00 to 0x07, shown as
 * radio buttons in the property grid. ZERO_SEL reads and writes the field through the static
 * _zeroSel definition, and ValueString turns the selected member's name into a bare kHz figure.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860ZeroSelRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null name; a non-null one needs a PmbusCommand.
        /// </summary>
        public Max20860ZeroSelRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Constants and Fields

        /// <summary>
        /// The zero sel.
        /// </summary>
        private static readonly FieldDef _zeroSel = new FieldDef(7, 8);

        /// <summary>
        /// The field definitions.
        /// </summary>
        private static FieldDef[] _fieldDefinitions;

        #endregion



        #region Public Properties

        /// <summary>
        /// Gets or sets ZERO_SEL.
        /// </summary>
        [SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eZeroSel ZERO_SEL
        {
            get
            {
                return _zeroSel.GetValueAsEnum<eZeroSel>(this.dataValue);
            }

            set
            {
                _zeroSel.SetValueAsEnum(this.dataValue, value);
            }
        }

        /// <summary>
        /// Gets ValueString.
        /// </summary>
        public override string ValueString
        {
            // ZeroSel_12P50 becomes "12.50"; the trailing b is stripped after "ZeroSel_" is
            // removed, so ZeroSel_5P00b also reads "5.00" and codes 0x00 and 0x01 give the same
            // text.
            get
            {
                return this.ZERO_SEL.ToString().Replace("ZeroSel_", string.Empty).Replace("P", ".").Replace("b", string.Empty);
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
            // Each call replaces the static array with a new one.
            _fieldDefinitions = new FieldDef[]
                                    {
                                        _zeroSel 
                                    };
            return _fieldDefinitions;
        }
        #endregion
        /// <summary>
        /// Codes 0x00 and 0x01 both label 5.00 kHz; the b suffix only keeps the second name unique,
        /// since enum member names cannot repeat.
        /// </summary>
        public enum eZeroSel
        {
            [PropertyValueDisplayedAs("(0x00) 5.00 kHz")]
            ZeroSel_5P00 = 0x00,
            [PropertyValueDisplayedAs("(0x01) 5.00 kHz")]
            ZeroSel_5P00b = 0x01,
            [PropertyValueDisplayedAs("(0x02) 7.50 kHz")]
            ZeroSel_7P50 = 0x02,
            [PropertyValueDisplayedAs("(0x03) 8.75 kHz")]
            ZeroSel_8P75 = 0x03,
            [PropertyValueDisplayedAs("(0x04) 10.00 kHz")]
            ZeroSel_10P00 = 0x04,
            [PropertyValueDisplayedAs("(0x05) 12.50 kHz")]
            ZeroSel_12P50 = 0x05,
            [PropertyValueDisplayedAs("(0x06) 15.00 kHz")]
            ZeroSel_15P00 = 0x06,
            [PropertyValueDisplayedAs("(0x07) 17.50 kHz")]
            ZeroSel_17P50 = 0x07,
        }
    }
}
