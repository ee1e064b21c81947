/*
 * Models a register holding one of four transition-rate codes, picked as radio buttons in the
 * property grid. VOUT_TRANSITION_RATE reads and writes the code through the static
 * _voutTransitionRate definition, and ValueString turns the selected member's name into a bare
 * number in mV/uS.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860VoutTransitionRateRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null name; a non-null one needs a PmbusCommand.
        /// </summary>
        public Max20860VoutTransitionRateRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Constants and Fields

        /// <summary>
        /// The vout transition rate.
        /// </summary>
        private static readonly FieldDef _voutTransitionRate = new FieldDef(15, 16);

        /// <summary>
        /// The field definitions.
        /// </summary>
        private static FieldDef[] _fieldDefinitions;

        #endregion



        #region Public Properties

        /// <summary>
        /// Gets or sets VOUT_TRANSITION_RATE.
        /// </summary>
        [SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eVoutTransitionRate VOUT_TRANSITION_RATE
        {
            get
            {
                return _voutTransitionRate.GetValueAsEnum<eVoutTransitionRate>(this.dataValue);
            }

            set
            {
                _voutTransitionRate.SetValueAsEnum(this.dataValue, value);
            }
        }

        /// <summary>
        /// Gets ValueString.
        /// </summary>
        public override string ValueString
        {
            // TransitionRate_0P168 becomes "0.168" and TransitionRate_1P000 becomes "1.000"; the
            // digits come from the member name, not from the label, so edit both together.
            get
            {
                return this.VOUT_TRANSITION_RATE.ToString().Replace("TransitionRate_", string.Empty).Replace("P", ".");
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
            // Rebuilt on each call; the static field holds the latest array.
            _fieldDefinitions = new FieldDef[]
                                    {
                                        _voutTransitionRate
                                    };
            return _fieldDefinitions;
        }
        #endregion
        /// <summary>
        /// Rates rise with the code, 0.168, 0.333, 0.500 and 1.0000 mV/uS per the labels; each
        /// value is a whole 16-bit code, not an index.
        /// </summary>
        public enum eVoutTransitionRate
        {
            [PropertyValueDisplayedAs("(0xB856) 0.168 mV/uS")]
            TransitionRate_0P168 = 0xB856,
            [PropertyValueDisplayedAs("(0xB8AA) 0.333 mV/uS")]
            TransitionRate_0P333 = 0xB8AA,
            [PropertyValueDisplayedAs("(0xB900) 0.500 mV/uS")]
            TransitionRate_0P500 = 0xB900,
            [PropertyValueDisplayedAs("(0xBA00) 1.0000 mV/uS")]
            TransitionRate_1P000 = 0xBA00,
        }
    }
}
