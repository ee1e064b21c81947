/*
 * Models a register with three settings, VDDH_UVLO, REFRESH_PULSES and PREBIAS, each read and
 * written through its own static FieldDef over the same inherited dataValue. SortedProperty
 * numbers 1 to 3 fix their order in the property grid, where each appears as radio buttons labeled
 * by its enum's display attributes. No ValueString is overridden here, so the register's text
 * comes from RegisterModelBase rather than from a member name.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860SlvPrebiasOptionRegModel : RegisterModelBase
    {
        /// <summary>
        /// Same name rule as the other register models here: a null fvp yields a null name, while a
        /// non-null fvp without a PmbusCommand would throw when Name is read.
        /// </summary>
        public Max20860SlvPrebiasOptionRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Constants and Fields

        /// <summary>
        /// The vddh uvlo.
        /// </summary>
        private static readonly FieldDef _vddhUvlo = new FieldDef(3, 1);
        #region Constants and Fields

        /// <summary>
        /// The refresh pulses.
        /// </summary>
        private static readonly FieldDef _refreshPulses = new FieldDef(2, 2);
        #region Constants and Fields

        /// <summary>
        /// The pre bias.
        /// </summary>
        private static readonly FieldDef _preBias = new FieldDef(0, 1);

        /// <summary>
        /// The field definitions.
        /// </summary>
        private static FieldDef[] _fieldDefinitions;
        #endregion
        #endregion
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets VDDH_UVLO.
        /// </summary>
        [SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eVddhUvlo VDDH_UVLO
        {
            get
            {
                return _vddhUvlo.GetValueAsEnum<eVddhUvlo>(this.dataValue);
            }

            set
            {
                // Writes into the dataValue that the other two properties also read; the model
                // keeps no separate copy of the register per property.
                _vddhUvlo.SetValueAsEnum(this.dataValue, value);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets REFRESH_PULSES.
        /// </summary>
        [SortedProperty(2), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        
        public eRefreshPulses REFRESH_PULSES
        {
            get
            {
                return _refreshPulses.GetValueAsEnum<eRefreshPulses>(this.dataValue);
            }

            set
            {
                _refreshPulses.SetValueAsEnum(this.dataValue, value);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets PREBIAS.
        /// </summary>
        [SortedProperty(3), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public ePreBias PREBIAS
        {
            get
            {
                return _preBias.GetValueAsEnum<ePreBias>(this.dataValue);
            }

            set
            {
                _preBias.SetValueAsEnum(this.dataValue, value);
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
            // Lists the three definitions in the same order as SortedProperty 1 to 3; each call
            // replaces the static array with a new one.
            _fieldDefinitions = new FieldDef[]
                                    {
                                        _vddhUvlo,
                                        _refreshPulses,
                                        _preBias
                                    };
            return _fieldDefinitions;
        }
        #endregion
        /// <summary>
        /// Each label starts with its raw code in parentheses, matching the member value, so the
        /// grid shows code and meaning together.
        /// </summary>
        public enum ePreBias
        {
            [PropertyValueDisplayedAs("(0x0) Slave detection will be started regardless of the pre-bias VOUT value")]
            PRE_BIAS_AGNOSTIC = 0x0,
            [PropertyValueDisplayedAs("(0x1) Wait until the pre-bias VOUT < 500mV before starting slave detection")]
            PRE_BIAS_500mV = 0x1,
        }
        /// <summary>
        /// Four codes, 0x0 to 0x3; from code 1 each step doubles the pulse width, 80, 160 then 320
        /// ns, while the pulse count stays at three.
        /// </summary>
        public enum eRefreshPulses
        {
            [PropertyValueDisplayedAs("(0x0) No refresh pulses")]
            RefreshPulses_None = 0x0,
            [PropertyValueDisplayedAs("(0x1) Triggers 3x 80ns refresh pulses")]
            RefreshPulses_80ns = 0x1,
            [PropertyValueDisplayedAs("(0x2) Triggers 3x 160ns refresh pulses")]
            RefreshPulses_160ns = 0x2,
            [PropertyValueDisplayedAs("(0x3) Triggers 3x 320ns refresh pulses")]
            RefreshPulses_320ns = 0x3,
        }
        /// <summary>
        /// Both thresholds apply only when an external phase is detected, per the labels; member
        /// names spell the voltage with P as the decimal point, e.g. VDDH_UVLO_3P90 is 3.90 V.
        /// </summary>
        public enum eVddhUvlo
        {
            [PropertyValueDisplayedAs("(0x0) VDDH UVLO = 4.65V if external phase is detected")]
            VDDH_UVLO_4P65 = 0x0,
            [PropertyValueDisplayedAs("(0x1) VDDH UVLO = 3.90V if external phase is detected")]
            VDDH_UVLO_3P90	 = 0x1,
        }
    }
}
