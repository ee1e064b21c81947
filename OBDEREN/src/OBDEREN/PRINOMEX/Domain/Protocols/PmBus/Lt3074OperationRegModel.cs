/*
 * Presents the OPERATION byte as a single enum choice in the property grid, including the
 * fault-ignoring codes. One static field definition over the whole byte is shared by all
 * instances. OPERATION decodes and writes the model's dataValue through it, and ValueString
 * reports the name of the decoded member.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// OPERATION byte offered as a set of choices that includes variants that ignore faults.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Lt3074OperationRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// A null fvp gives a null register name instead of throwing, and no field definitions are
        /// handed to the base.
        /// </summary>
        public Lt3074OperationRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        private static FieldDef _operation;
        private static FieldDef[] _fieldDefinitions;

        /// <summary>
        /// Shown as radio buttons, one per enum member, each labelled by that member's
        /// PropertyValueDisplayedAs text.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof (PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eOperationWithFaults OPERATION
        {
            // The getter and setter share the same dataValue, so a value that is set is seen at
            // once by the getter and by ValueString.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _operation.GetValueAsEnum<eOperationWithFaults>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _operation.SetValueAsEnum(dataValue, value); }
        }

        /// <summary>
        /// Enum.ToString gives the member name, not the display label, so 0x84 gives
        /// "OnIgnoreFaults".
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return OPERATION.ToString(); }
        }

        /// <summary>
        /// Runs once before the type is first used, so _operation is ready before any instance
        /// reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lt3074OperationRegModel()
        {
            // The whole byte, bits 7..0, is one field.
            _operation = new FieldDef(7, 8);
            _fieldDefinitions = new FieldDef[] { _operation };
        }

        /// <summary>
        /// Values are full byte codes; in this table each "Ignore Faults" entry adds bit 0x04 to
        /// its base code, apart from 0x94 and 0x98.
        /// </summary>
        public enum eOperationWithFaults
        {
            [PropertyValueDisplayedAs("(0x00) Immediate Off")] Off = 0x00,
            [PropertyValueDisplayedAs("(0x04) Immediate Off Ignore Faults")] OffIgnoreFaults = 0x04,
            [PropertyValueDisplayedAs("(0x40) Soft Off")] SoftOff = 0x40,
            [PropertyValueDisplayedAs("(0x44) Soft Off Ignore Faults")] SoftOffIgnoreFaults = 0x44,
            [PropertyValueDisplayedAs("(0x80) On/Nominal")] On = 0x80,
            [PropertyValueDisplayedAs("(0x84) On/Nominal Ignore Faults")] OnIgnoreFaults = 0x84,
            [PropertyValueDisplayedAs("(0x94) Margin Low Ignore Faults")] MarginLowIgnoreFaults = 0x94,
            [PropertyValueDisplayedAs("(0x98) Margin Low")] MarginLow = 0x98,
            [PropertyValueDisplayedAs("(0xA4) Margin High Ignore Faults")] MarginHighIgnoreFaults = 0xA4, 
            [PropertyValueDisplayedAs("(0xA8) Margin High")] MarginHigh = 0xA8,
        }
    }
}
