/*
 * Models a register holding one of four scale-factor codes, each tied in its label to a VOUT
 * range. VOUT_SCALE_LOOP reads and writes the code through the static _voutScaleLoop definition,
 * the grid offers the codes as radio buttons, and ValueString turns the member name into the bare
 * factor.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860VoutScaleLoopRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null name; a non-null one needs a PmbusCommand.
        /// </summary>
        public Max20860VoutScaleLoopRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Constants and Fields

        /// <summary>
        /// The vout scale loop.
        /// </summary>
        private static readonly FieldDef _voutScaleLoop = new FieldDef(15, 16);

        /// <summary>
        /// The field definitions.
        /// </summary>
        private static FieldDef[] _fieldDefinitions;

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets VOUT_SCALE_LOOP.
        /// </summary>
        [SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eVoutScaleLoop VOUT_SCALE_LOOP
        {
            get
            {
                return _voutScaleLoop.GetValueAsEnum<eVoutScaleLoop>(this.dataValue);
            }

            set
            {
                _voutScaleLoop.SetValueAsEnum(this.dataValue, value);
            }
        }

        /// <summary>
        /// Gets ValueString.
        /// </summary>
        public override string ValueString
        {
            // ScaleFactor_0P6875 becomes "0.6875"; the VOUT range in the display label does not
            // appear in this text.
            get
            {
                return this.VOUT_SCALE_LOOP.ToString().Replace("ScaleFactor_", string.Empty).Replace("P", ".");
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
            // Each call replaces the static array with a new one-element array.
            _fieldDefinitions = new FieldDef[]
                                    {
                                        _voutScaleLoop
                                    };
            return _fieldDefinitions;
        }
        #endregion
        /// <summary>
        /// Per the labels, a larger factor pairs with a lower VOUT range: 0.3125 covers
        /// 1.2803-2.5596 V and 1.0000 covers 0.4004-0.7998 V; member names spell the factor with P
        /// as the decimal point.
        /// </summary>
        public enum eVoutScaleLoop
        {
            [PropertyValueDisplayedAs("(0xE005) 0.3125 (VOUT Range 1.2803V-2.5596V)")]
            ScaleFactor_0P3125 = 0xE005,
            [PropertyValueDisplayedAs("(0xE008) 0.5000 (VOUT Range 0.7998V-1.5996V)")]
            ScaleFactor_0P5000 = 0xE008,
            [PropertyValueDisplayedAs("(0xE00B) 0.6875 (VOUT Range 0.5820V-1.1641V)")]
            ScaleFactor_0P6875 = 0xE00B,
            [PropertyValueDisplayedAs("(0xE010) 1.0000 (VOUT Range 0.4004V-0.7998V)")]
            ScaleFactor_1P0000 = 0xE010,
        }
    }
}
