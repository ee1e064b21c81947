/*
 * Models a fault-log control and status byte with three single-bit FieldDefs, at first arguments
 * 6, 5 and 4, exposed as checkbox properties over the inherited dataValue; the byte's other bits
 * have no property here. Construction passes the command name, fvp and the array from calcFields
 * to RegisterModelBase, with a null fvp giving a null name.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4284FaultLogControlStatusRegModel : RegisterModelBase
	{
		public Obderen4284FaultLogControlStatusRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		static FieldDef[] _fieldDefs;
		/// <summary>
		/// 0xF8 is binary 11111000: it covers bits 7 through 3 and leaves out bits 2 to 0.
		/// </summary>
		public override ulong VerificationMask
		{
            get { return 0xF8; }
		}
		static FieldDef fieldFaultLogUnlock = new FieldDef(6, 1);
		static FieldDef fieldFaultLogStart = new FieldDef(5, 1);
		static FieldDef fieldFaultLogDone = new FieldDef(4, 1);

		[SortedProperty(1)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Clearing Allowed", "(1'b 0) Clearing Not allowed" })]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool FAULT_LOG_UNLOCK
		{
			get { return fieldFaultLogUnlock.GetValueAsBool(dataValue); }
			set { fieldFaultLogUnlock.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(2)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Fault Log Started", "(1'b 0) Fault Log has NOT been started" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool FAULT_LOG_START
		{
			get { return fieldFaultLogStart.GetValueAsBool(dataValue); }
			set { fieldFaultLogStart.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(3)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Fault Log is Completed", "(1'b 0) Fault Log has NOT been Completed" })]
		[PropertyFeel("checkbox")]		[PropertyLook(typeof(PropertyCheckboxLook)), ]
		public bool FAULT_LOG_DONE
		{
			get { return fieldFaultLogDone.GetValueAsBool(dataValue); }
			set { fieldFaultLogDone.SetValueAsBool(dataValue, value); }
		}

		public override string ValueString
		{
			get
			{
				// Three CRLF-separated slots, each empty when its flag is clear; with only
				// FAULT_LOG_DONE set, the result is two empty lines followed by FAULT_LOG_DONE.
				return string.Format("{0}\r\n{1}\r\n{2}",
					FAULT_LOG_UNLOCK ? "FAULT_LOG_UNLOCK" : "", FAULT_LOG_START ? "FAULT_LOG_START" : "", FAULT_LOG_DONE ? "FAULT_LOG_DONE" : "");
			}
		}

		static FieldDef[] calcFields()
		{
			// Reassigns the static _fieldDefs on each construction, in the same order as the
			// properties' SortedProperty values 1 to 3.
			_fieldDefs = new [] {fieldFaultLogUnlock,fieldFaultLogStart,fieldFaultLogDone,};

			return _fieldDefs;
		}
	}
}
