/*
 * Shows six one-bit fault flags from a PMBus register as boolean properties in a SmartPropertyGrid
 * view. Each flag reads and writes the dataValue that RegisterModelBase holds. The static
 * constructor creates the shared FieldDef objects before any instance exists. That means
 * calcFields, which runs inside every constructor call, always hands the base a filled array.
 * Every getter and setter goes through its FieldDef, so a bit assignment changes in the static
 * constructor alone.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4215FaultRegModel:RegisterModelBase
    {
		/// <summary>
		/// A null pair is passed on with a null name rather than dereferenced here, and calcFields
		/// still runs in that case.
		/// </summary>
		public Obderen4215FaultRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// All instances share this array, and each construction replaces it with a new one.
		/// </summary>
		private static FieldDef[] _fieldDefs;
		private static FieldDef fieldFetShortPresent;
		private static FieldDef fieldEnPinStatus;
		private static FieldDef fieldPowerBad;
		private static FieldDef fieldOCCooldownStatus;
		private static FieldDef fieldUVStatus;
		private static FieldDef fieldOVStatus;
		/// <summary>
		/// 65535 is 0xFFFF, a mask covering the low 16 bits.
		/// </summary>
		public override ulong VerificationMask
		{
			get
			{
				return 65535uL;
			}
		}
		/// <summary>
		/// Each read builds a new one-element list naming STATUS_WORD, so a caller that edits the
		/// list does not affect any other caller.
		/// </summary>
		public override List<string> ExtraLtProdFields => new List<string>(new string[1]
		{
			"STATUS_WORD"
		}).ToList();
		/// <summary>
		/// The getter extracts this flag from dataValue through fieldFetShortPresent, and the
		/// setter writes it back through the same FieldDef.
		/// </summary>
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[SortedProperty(4)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) Potential FET Short was Detected When Measured Current Sense Voltage Exceeded 2mV",
			"(1'b 0) OK"
		})]
		public bool FET_SHORT_OCCURRED
		{
			get
			{
				return fieldFetShortPresent.GetValueAsBool(dataValue);
			}
			set
			{
				fieldFetShortPresent.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Uses fieldEnPinStatus in the same get/set pattern as FET_SHORT_OCCURRED.
		/// </summary>
		[PropertyDisable]
		[SortedProperty(5)]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) ENB changed state",
			"(1'b 0) ENB unchanged"
		})]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool ENB_STATE_CHANGE
		{
			get
			{
				return fieldEnPinStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldEnPinStatus.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldPowerBad.
		/// </summary>
		[SortedProperty(6)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyDisable]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) Power was Bad When FB Went Low, while  Gate-to-Source was High",
			"(1'b 0) OK"
		})]
		public bool POWER_BAD_FAULT_OCCURRED
		{
			get
			{
				return fieldPowerBad.GetValueAsBool(dataValue);
			}
			set
			{
				fieldPowerBad.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldOCCooldownStatus.
		/// </summary>
		[PropertyDisable]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) An overcurrent fault occurred",
			"(1'b 0) OK"
		})]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(7)]
		[PropertyFeel("checkbox")]
		public bool OC_FAULT_OCCURRED
		{
			get
			{
				return fieldOCCooldownStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldOCCooldownStatus.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldUVStatus.
		/// </summary>
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) Input Undervoltage Fault Occurred",
			"(1'b 0) OK"
		})]
		[SortedProperty(8)]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool UV_FAULT_OCCURRED
		{
			get
			{
				return fieldUVStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldUVStatus.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldOVStatus.
		/// </summary>
		[SortedProperty(9)]
		[PropertyDisable]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) Input overvoltage fault occurred",
			"(1'b 0) OK"
		})]
		public bool OV_FAULT_OCCURRED
		{
			get
			{
				return fieldOVStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldOVStatus.SetValueAsBool(dataValue, value);
			}
		}
		public override string ValueString
		{
			get
			{
				// Puts dataValue into {0} and the raw word into {1}. For example, 5 and 5 give "5
				// (Ldo555)<now>".
				return string.Format("{0} (Ldo{0}{1}{0})<now>", new object[] { dataValue, _fvp.CurrentValue.RawUShortVal });
			}
		}
		private static FieldDef[] calcFields()
		{
			// Lists the definitions in the same order as their first FieldDef argument, 5 down to
			// 0.
			_fieldDefs = new FieldDef[]
			{
				fieldFetShortPresent,
				fieldEnPinStatus,
				fieldPowerBad,
				fieldOCCooldownStatus,
				fieldUVStatus,
				fieldOVStatus
			};
			return _fieldDefs;
		}
		static Obderen4215FaultRegModel()
		{
			// The first argument runs from 5 down to 0, in step with SortedProperty keys 4 to 9.
			// Every field takes 1 as its second argument, matching the single-bit 1'b labels.
			fieldFetShortPresent = new FieldDef(5, 1);
			fieldEnPinStatus = new FieldDef(4, 1);
			fieldPowerBad = new FieldDef(3, 1);
			fieldOCCooldownStatus = new FieldDef(2, 1);
			fieldUVStatus = new FieldDef(1, 1);
			fieldOVStatus = new FieldDef(0, 1);
		}
	}
}
