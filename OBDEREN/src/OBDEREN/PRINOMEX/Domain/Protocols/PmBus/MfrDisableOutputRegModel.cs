/*
 * Models MFR_DISABLE_OUTPUT as one byte with a single field that spans all eight bits, shown in
 * the grid as a two-choice radio button: 0x00 enables the output and 0xFF disables it. The static
 * constructor creates that field before any instance exists. The property then reads and writes it
 * in dataValue, and ValueString reports the enum name.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

//
//   MFR_DISABLE_OUTPUT
//

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class MfrDisableOutputRegModel:RegisterModelByteBase
    {
        /// <summary>
        /// A null fvp gives the base a null register name instead of reading PmbusCommand.
        /// </summary>
        public MfrDisableOutputRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region static fields and properties
        static FieldDef _mfrDisableOutput;
        static FieldDef[] _fieldDefinitions;
        #endregion static fields and properties

        #region constructors
        #endregion constructors


        #region enums
        public enum eOutputState
        {
            EnableOutput = 0x00,
            /// <summary>
            /// All bits set, so the full-width field reads 0xFF; only these two byte patterns have
            /// names.
            /// </summary>
            DisableOutput = 0xff
        }

        #endregion enums

        #region properties
        #region properties

        /// <summary>
        /// OBDEREN Part MFR_DISABLE_OUTPUT register
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eOutputState MFR_DISABLE_OUTPUT_OBDEREN
        {
            get { return _mfrDisableOutput.GetValueAsEnum<eOutputState>(dataValue); }
            set { _mfrDisableOutput.SetValueAsEnum<eOutputState>(dataValue, value); }
        }
        #endregion properties

        public override string ValueString
        {
            get { return MFR_DISABLE_OUTPUT_OBDEREN.ToString(); }
        }
        #endregion properties

        #region methods

		#region field definitions
        static MfrDisableOutputRegModel()
        {
            // Top bit 7 with width 8 covers bits 7 down to 0, the whole register byte.
            _mfrDisableOutput = new FieldDef(7, 8);
            _fieldDefinitions = new FieldDef[] { _mfrDisableOutput };
        }
		#endregion field definitions

        #endregion methods
    }
}
