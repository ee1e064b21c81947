/*
 * Presents a PmBus breakpoint register in a property grid as two fields, an enable bit and a
 * ten-bit value, each read and written through a FieldDef against the base class's dataValue. The
 * constructor hands the base the field list from calcFields, and ValueString builds the summary
 * shown for the register.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen2937BreakpointRegModel : RegisterModelBase
	{
		public Obderen2937BreakpointRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		private static FieldDef[] _fieldDefs;

		/// <summary>
		/// One bit wide at bit 10, matching the b[10] display name.
		/// </summary>
		private static FieldDef fieldBreakpointEnable = new FieldDef(10, 1);

		/// <summary>
		/// Ten bits, b[9:0], so bp_value holds 0 to 1023.
		/// </summary>
		private static FieldDef fieldTimePositionCount = new FieldDef(9, 10);

		/// <summary>
		/// 2047 is 0x7FF, the low 11 bits: bit 10 for bp_enable and bits 9:0 for bp_value, so
		/// verification covers both fields.
		/// </summary>
		public override ulong VerificationMask => 2047uL;

		[DisplayName("bp_enable (b[10])")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Breakpoint Enabled", "(1'b 0) Breakpoint Disabled")]
        [SortedProperty(1)]
        public bool bp_enable
		{
			get
			{
				return fieldBreakpointEnable.GetValueAsBool(dataValue);
			}
			set
			{
				fieldBreakpointEnable.SetValueAsBool(dataValue, value);
			}
		}

		[SortedProperty(2)]
        [DisplayName("bp_value (b[9:0])")]
		public ushort bp_value
		{
			get
			{
				return fieldTimePositionCount.GetValue(dataValue);
			}
			set
			{
				fieldTimePositionCount.SetValue(dataValue, value);
			}
		}

		public override string ValueString
		{
			get
			{
				// While disabled, the summary leaves out bp_value.
				if (bp_enable)
				{
					// With bp_enable set and bp_value 300, this gives "Breakpoint_Enabled; 300".
					return $"Breakpoint_Enabled; {bp_value}";
				}
				return "Breakpoint Disabled";
			}
		}

		private static FieldDef[] calcFields()
        {
            // Runs inside each constructor call, so _fieldDefs is reassigned every time, always to
            // the same two static definitions.
            _fieldDefs = new FieldDef[2] { fieldBreakpointEnable, fieldTimePositionCount };
            return _fieldDefs; 
		}
    }
}
