/*
 * Models an eight-bit status register as eight one-bit flags, with bit 7 as OVR_ALERT down to bit
 * 0 as UVLO_EVENT. Each bool property reads or writes its own bit of the shared dataValue through
 * a static FieldDef, read as (position, width). The constructor hands calcFields' list of those
 * same FieldDefs to the base class along with the FieldValuePair. Every flag is marked
 * PropertyDisable and ValueString is empty, so the register's state is shown only through the
 * individual checkboxes.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen9899StatusRegModel : RegisterModelBase
	{
		/// <summary>
		/// A null fvp gives a null register name, but the null pair itself is still passed on to
		/// the base constructor.
		/// </summary>
		public Obderen9899StatusRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		static Obderen9899StatusRegModel()
		{
		}


		/// <summary>
		/// Verification compares all eight status bits.
		/// </summary>
		public override UInt64 VerificationMask
		{
			get
			{
				// Fields cover bits 0 to 7 with none left over, so this mask matches exactly the
				// defined flags.
				return 0xFF;
			}
		}


		// --------------------
		// --- PROPERTIES
		// --------------------
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) Over ALERT has Occurred", "(1'b 0) OK" )]
		[SortedProperty(2)]
		[PropertyDisable]
		public bool OVR_ALERT
		{
			// Each flag is one bit, and these properties carry PropertyDisable, so they are shown
			// but normally not edited from the grid.
			get { return fieldOverAlert.GetValueAsBool(dataValue); }
			set { fieldOverAlert.SetValueAsBool(dataValue, value); }
		}


		/// <summary>
		/// UDR_ALERT has the same sort key as OVR_ALERT, so their relative order depends on the
		/// grid.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) Under ALERT has Occurred", "(1'b 0) OK")]
		[SortedProperty(2)]
		[PropertyDisable]
		public bool UDR_ALERT
		{
			get { return fieldUnderAlert.GetValueAsBool(dataValue); }
			set { fieldUnderAlert.SetValueAsBool(dataValue, value); }
		}



		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) Ripple ALERT has Occurred", "(1'b 0) OK")]
		[SortedProperty(4)]
		[PropertyDisable]
		public bool RIPPLE_ALERT
		{
			// For a raw value of 0xA0, bits 7 and 5 are set, so OVR_ALERT and RIPPLE_ALERT read
			// true and the other six read false.
			get { return fieldRippleAlert.GetValueAsBool(dataValue); }
			set { fieldRippleAlert.SetValueAsBool(dataValue, value); }
		}



		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) Data has been lost", "(1'b 0) Data has not been lost")]
		[SortedProperty(5)]
		[PropertyDisable]
		public bool DATA_LOST
		{
			get { return fieldDataLost.GetValueAsBool(dataValue); }
			set { fieldDataLost.SetValueAsBool(dataValue, value); }
		}



		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) Data is ready", "(1'b 0) Data is NOT ready")]
		[SortedProperty(6)]
		[PropertyDisable]
		public bool DATA_READY
		{
			// Bit 3; together with DATA_LOST on bit 4, these show whether a new reading is
			// available and whether an earlier one was overwritten.
			get { return fieldDataReady.GetValueAsBool(dataValue); }
			set { fieldDataReady.SetValueAsBool(dataValue, value); }
		}


		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) Blanking is active.", "(1'b 0) Blanking is not active")]
		[SortedProperty(7)]
		[PropertyDisable]
		public bool BLANK_ACTIVE
		{
			get { return fieldBlankActive.GetValueAsBool(dataValue); }
			set { fieldBlankActive.SetValueAsBool(dataValue, value); }
		}



		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) POR Event has occurred", "(1'b 0) No POR Event has occurred")]
		[SortedProperty(8)]
		[PropertyDisable]
		public bool POR_EVENT
		{
			get { return fieldPorEvent.GetValueAsBool(dataValue); }
			set { fieldPorEvent.SetValueAsBool(dataValue, value); }
		}


		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) UVLO Event has occurred", "(1'b 0) No UVLO Event has occurred")]
		[SortedProperty(9)]
		[PropertyDisable]
		public bool UVLO_EVENT
		{
			get { return fieldUVLOEvent.GetValueAsBool(dataValue); }
			set { fieldUVLOEvent.SetValueAsBool(dataValue, value); }
		}



		// --------------------
		// --- METHODS
		// --------------------

		public override string ValueString
		{
			get
			{
				// An empty format string yields an empty string, so no summary text is shown
				// beside the register.
				return String.Format("");
			}
		}



		// --------------------
		// --- PRIVATE METHODS
		// --------------------

		private static FieldDef
			fieldOverAlert		= new FieldDef(7, 1),
			fieldUnderAlert		= new FieldDef(6, 1),
			fieldRippleAlert	= new FieldDef(5, 1),
			fieldDataLost		= new FieldDef(4, 1),
			fieldDataReady		= new FieldDef(3, 1),
			fieldBlankActive	= new FieldDef(2, 1),
			fieldPorEvent		= new FieldDef(1, 1),
			fieldUVLOEvent		= new FieldDef(0, 1);

		private static FieldDef[] _fieldDefs;
		/// <summary>
		/// Static field initializers run before the first instance constructor, so the FieldDefs
		/// are already set when the constructor calls this. Each construction rebuilds _fieldDefs,
		/// but it always holds the same shared FieldDef objects.
		/// </summary>
		private static FieldDef[] calcFields()
		{
			// The list order follows the bit order from high to low.
			_fieldDefs = new FieldDef[]
							{
								fieldOverAlert,
								fieldUnderAlert,
								fieldRippleAlert,
								fieldDataLost,
								fieldDataReady,
								fieldBlankActive,
								fieldPorEvent,
								fieldUVLOEvent
							};
			// The caller receives the shared static array itself, not a copy.
			return _fieldDefs;
		}
	}
}
