/*
 * Models an eight-flag alert-enable register for a property grid. Each bool property reads or
 * writes one single-bit FieldDef against the inherited dataValue, and ValueString joins the names
 * of the flags that are set. The static FieldDef instances are created by static initializers.
 * calcFields gathers them into _fieldDefs during the constructor's base call and hands them to
 * RegisterModelBase, along with the command name taken from the FieldValuePair.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4284FaultAlertRegModel : RegisterModelBase
	{
		/// <summary>
		/// A null fvp yields a null name instead of dereferencing fvp.PmbusCommand, and the null
		/// fvp is still passed on. calcFields runs as a base-constructor argument, and the static
		/// FieldDef fields it reads are already set because static initializers complete before the
		/// first instance is built.
		/// </summary>
		public Obderen4284FaultAlertRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		static FieldDef[] _fieldDefs;
		/// <summary>
		/// 0xff sets all eight low bits, so the mask spans the whole byte that the eight single-bit
		/// fields below occupy.
		/// </summary>
		public override ulong VerificationMask
		{
            get { return 0xff; }
		}
		/// <summary>
		/// The first arguments run from 7 down to 0, each with a second argument of 1, giving one
		/// distinct field per flag; calcFields lists them in this same order and SortedProperty
		/// numbers them 1 to 8.
		/// </summary>
		static FieldDef fieldExtFaultAlert = new FieldDef(7, 1);
		static FieldDef fieldFetShortAlert = new FieldDef(6, 1);
		static FieldDef fieldPowerFailedAlert = new FieldDef(5, 1);
		static FieldDef fieldPgiAlert = new FieldDef(4, 1);
		static FieldDef fieldFetBadAlert = new FieldDef(3, 1);
		static FieldDef fieldOcAlert = new FieldDef(2, 1);
		static FieldDef fieldUvAlert = new FieldDef(1,1);
		static FieldDef fieldOvAlert = new FieldDef(0,1);

		[SortedProperty(1)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Enable Alert for External Fault (when PGIO4 Pin configured appropriately)", "(1'b 0) Disable Alert" })]
		[PropertyFeel("checkbox")]		public bool EXT_FAULT_ALERT
		{
			// Each getter and setter works through its FieldDef on dataValue, so the property
			// holds no state of its own and always reflects the current register value.
			get { return fieldExtFaultAlert.GetValueAsBool(dataValue); }
			set { fieldExtFaultAlert.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(2)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Enable Alert for FET Short Fault", "(1'b 0) Disable Alert" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool FET_SHORT_ALERT
		{
			get { return fieldFetShortAlert.GetValueAsBool(dataValue); }
			set { fieldFetShortAlert.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(3)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Enable Alert for Power Failed Fault", "(1'b 0) Disable Alert" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool POWER_FAILED_ALERT
		{
			get { return fieldPowerFailedAlert.GetValueAsBool(dataValue); }
			set { fieldPowerFailedAlert.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(4)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Enable Alert for PGI Fault (when PGIO3 configured appropriately)", "(1'b 0) Disable Alert" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool PGI_ALERT
		{
			get { return fieldPgiAlert.GetValueAsBool(dataValue); }
			set { fieldPgiAlert.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(5)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Enable Alert for FET Bad Fault", "(1'b 0) Disable Alert" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool FET_BAD_ALERT
		{
			get { return fieldFetBadAlert.GetValueAsBool(dataValue); }
			set { fieldFetBadAlert.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(6)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Enable Alert for Overcurrent Fault", "(1'b 0) Disable Alert" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool OC_ALERT
		{
			get { return fieldOcAlert.GetValueAsBool(dataValue); }
			set { fieldOcAlert.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(7)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Enable Alert for Undervoltage Fault", "(1'b 0) Disable Alert" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
        public bool UV_ALERT
		{
			get { return fieldUvAlert.GetValueAsBool(dataValue); }
			set { fieldUvAlert.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(8)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Enable Alert for Overvoltage Fault", "(1'b 0) Disable Alert" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool OV_ALERT
		{
			get { return fieldOvAlert.GetValueAsBool(dataValue); }
			set { fieldOvAlert.SetValueAsBool(dataValue, value); }
		}

		public override string ValueString
		{
			get
			{
				// Always emits eight CRLF-separated slots, from EXT_FAULT_ALERT to OV_ALERT,
				// leaving a slot empty when its flag is clear. For example, with only OC_ALERT and
				// OV_ALERT set, the result is five empty lines, then OC_ALERT, one empty line,
				// then OV_ALERT.
				return string.Format("{0}\r\n{1}\r\n{2}\r\n{3}\r\n{4}\r\n{5}\r\n{6}\r\n{7}",
					EXT_FAULT_ALERT ? "EXT_FAULT_ALERT" : "", 	FET_SHORT_ALERT ? "FET_SHORT_ALERT" : "", POWER_FAILED_ALERT ? "POWER_FAILED_ALERT" : "",
					PGI_ALERT ? "PGI_ALERT" : "", FET_BAD_ALERT ? "FET_BAD_ALERT" : "", OC_ALERT ? "OC_ALERT" : "", UV_ALERT ? "UV_ALERT" : "", OV_ALERT ? "OV_ALERT" : "");
			}
		}

		/// <summary>
		/// Rebuilds and reassigns the shared static _fieldDefs on every construction; the returned
		/// array is what the base constructor receives.
		/// </summary>
		static FieldDef[] calcFields()
		{
			_fieldDefs = new[] {fieldExtFaultAlert, fieldFetShortAlert, fieldPowerFailedAlert,
				fieldPgiAlert, fieldFetBadAlert, fieldOcAlert, fieldUvAlert, fieldOvAlert };

			return _fieldDefs;
		}
	}
}
