/*
 * Models an eight-flag latched-fault register whose properties report which faults have occurred,
 * one bool per single-bit FieldDef read from and written to the inherited dataValue. Every flag
 * carries PropertyDisable alongside the checkbox look, yet each still has a setter that writes
 * through its FieldDef. The constructor passes the command name, the FieldValuePair and the array
 * from calcFields to RegisterModelBase. No VerificationMask override appears here, so the base
 * class's value applies.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4284FaultLatchedRegModel : RegisterModelBase
	{
		/// <summary>
		/// fvp may be null; the name then becomes null rather than dereferencing PmbusCommand.
		/// calcFields is evaluated as a base-constructor argument, after the static FieldDef
		/// initializers have run.
		/// </summary>
		public Obderen4284FaultLatchedRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		static FieldDef[] _fieldDefs;
		/// <summary>
		/// Same layout as the alert-enable register: first arguments 7 down to 0, second argument
		/// 1. EXT_FAULT here and EXT_FAULT_ALERT there share first argument 7, and OV_FAULT and
		/// OV_ALERT share 0.
		/// </summary>
		static FieldDef fieldEXT_FAULT = new FieldDef(7, 1);
		static FieldDef fieldFET_SHORT_FAULT = new FieldDef(6, 1);
		static FieldDef fieldPOWER_FAILED = new FieldDef(5, 1);
		static FieldDef fieldPGI_FAULT = new FieldDef(4, 1);
		static FieldDef fieldFET_BAD_FAULT = new FieldDef(3, 1);
		static FieldDef fieldOC_FAULT = new FieldDef(2, 1);
		static FieldDef fieldUV_FAULT = new FieldDef(1,1);
		static FieldDef fieldOV_FAULT = new FieldDef(0,1);

		[SortedProperty(2)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) EXT_FAULT Occurred", "(1'b 0) No EXT_FAULT Occurred" })]
		[PropertyDisable()]
		[PropertyFeel("checkbox")]
		public bool EXT_FAULT
		{
			// Reads and writes through the FieldDef on dataValue; the setter remains even though
			// the grid row is disabled, so code can still change the bit.
			get { return fieldEXT_FAULT.GetValueAsBool(dataValue); }
			set { fieldEXT_FAULT.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(3)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) FET Short Fault Occurred", "(1'b 0) No FET Short Fault Occurred" })]
		[PropertyFeel("checkbox")]		[PropertyDisable()]
		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool FET_SHORT_FAULT
		{
			get { return fieldFET_SHORT_FAULT.GetValueAsBool(dataValue); }
			set { fieldFET_SHORT_FAULT.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(4)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) VOUT Low Detected after PGOOD latched", "(1'b 0) VOUT has not been Low" })]
		[PropertyDisable()]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool POWER_FAILED
		{
			get { return fieldPOWER_FAILED.GetValueAsBool(dataValue); }
			set { fieldPOWER_FAILED.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(4)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) PGI/PGI# (PGIO3) WAS deasserted after watchdog timer expired", "(1'b 0) PGI/PGI# (PGIO3) has NOT deasserted after watchdog timer expired" })]
		[PropertyDisable()]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool PGI_FAULT
		{
			get { return fieldPGI_FAULT.GetValueAsBool(dataValue); }
			set { fieldPGI_FAULT.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(5)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) FET Bad Fault Occurred", "(1'b 0) NO Fet Bad Fault Occurred" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		[PropertyDisable()]
		public bool FET_BAD_FAULT
		{
			get { return fieldFET_BAD_FAULT.GetValueAsBool(dataValue); }
			set { fieldFET_BAD_FAULT.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(6)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Overcurrent Fault Occurred", "(1'b 0) NO Overcurrent Fault Occurred" })]
		[PropertyDisable()]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool OC_FAULT
		{
			get { return fieldOC_FAULT.GetValueAsBool(dataValue); }
			set { fieldOC_FAULT.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(7)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Undervoltage Fault Occurred", "(1'b 0) NO Undervotlage Fault Occurred" })]
		[PropertyFeel("checkbox")]		[PropertyDisable()]
		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool UV_FAULT
		{
			get { return fieldUV_FAULT.GetValueAsBool(dataValue); }
			set { fieldUV_FAULT.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(8)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Overvoltage Fault Occurred", "(1'b 0) NO Overvotlage Fault occurred" })]
		[PropertyDisable()]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool OV_FAULT
		{
			get { return fieldOV_FAULT.GetValueAsBool(dataValue); }
			set { fieldOV_FAULT.SetValueAsBool(dataValue, value); }
		}

		public override string ValueString
		{
			get
			{
				// Eight CRLF-separated slots, from EXT_FAULT to OV_FAULT, each empty when its flag
				// is clear. With only EXT_FAULT and UV_FAULT set, the string is EXT_FAULT, then
				// five empty lines, then UV_FAULT, then a final empty line.
				return string.Format("{0}\r\n{1}\r\n{2}\r\n{3}\r\n{4}\r\n{5}\r\n{6}\r\n{7}",
					EXT_FAULT ? "EXT_FAULT" : "", 	FET_SHORT_FAULT ? "FET_SHORT_FAULT" : "", POWER_FAILED ? "POWER_FAILED" : "",
					PGI_FAULT ? "PGI_FAULT" : "", FET_BAD_FAULT ? "FET_BAD_FAULT" : "", OC_FAULT ? "OC_FAULT" : "", UV_FAULT ? "UV_FAULT" : "", OV_FAULT ? "OV_FAULT" : "");
			}
		}

		/// <summary>
		/// Reassigns the static _fieldDefs each time an instance is built and returns the fields in
		/// first-argument order, 7 down to 0.
		/// </summary>
		static FieldDef[] calcFields()
		{
			_fieldDefs = new[] {fieldEXT_FAULT, fieldFET_SHORT_FAULT, fieldPOWER_FAILED,
				fieldPGI_FAULT, fieldFET_BAD_FAULT, fieldOC_FAULT, fieldUV_FAULT, fieldOV_FAULT };

			return _fieldDefs;
		}
	}
}
