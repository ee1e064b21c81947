/*
 * Presents the OPERATION byte as one of five enum choices in the property grid, without the
 * fault-ignoring codes. A static whole-byte field definition, built once, is shared by all
 * instances. OPERATION reads and writes the model's dataValue through it, and ValueString names
 * the decoded member.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// OPERATION byte limited to the five command codes without fault ignoring.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class OperationRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null register name, and no field definitions are passed to the base.
        /// </summary>
        public OperationRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        private static readonly FieldDef _operation;
        private static readonly FieldDef[] _fieldDefinitions;

        /// <summary>
        /// The radio buttons list only these five members, so fault-ignoring codes can't be picked
        /// here.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eOperationWithoutFaults OPERATION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _operation.GetValueAsEnum<eOperationWithoutFaults>(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _operation.SetValueAsEnum(dataValue, value);
            }
        }

        /// <summary>
        /// Gives the member name, not the label, so 0x98 gives "MarginLow".
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return OPERATION.ToString(); }
        }

        /// <summary>
        /// Builds the shared definition once, before the type is first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static OperationRegModel()
        {
            // The whole byte, bits 7..0, is one field.
            _operation = new FieldDef(7, 8);
            _fieldDefinitions = new FieldDef[] { _operation };
        }

        /// <summary>
        /// Values are full byte codes, so a raw byte outside this list has no named choice.
        /// </summary>
        public enum eOperationWithoutFaults
        {
            /// <summary>
            /// The label puts the hex code before the name, as in "(0x00) Immediate Off".
            /// </summary>
            [PropertyValueDisplayedAs("(0x00) Immediate Off")]
            Off = 0x00,

            [PropertyValueDisplayedAs("(0x40) Soft Off")] SoftOff = 0x40,
            [PropertyValueDisplayedAs("(0x80) On/Nominal")] On = 0x80,
            [PropertyValueDisplayedAs("(0x98) Margin Low")] MarginLow = 0x98,
            [PropertyValueDisplayedAs("(0xA8) Margin High")] MarginHigh = 0xA8
        }
    }
}
