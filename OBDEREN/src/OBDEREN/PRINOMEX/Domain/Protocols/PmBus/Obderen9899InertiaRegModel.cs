/*
 * Models an inertia register as three enum-valued fields shown as radio buttons in a property
 * grid. Each property reads or writes its field of the current data value through a static
 * FieldDef. calcFields hands all three definitions to the base constructor. The four eInertia
 * members cover the four codes of a two-bit field, as their displayed texts show.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen9899InertiaRegModel : RegisterModelBase
	{
		/// <summary>
		/// A null fvp passes a null register name instead of failing on fvp.PmbusCommand.
		/// </summary>
		public Obderen9899InertiaRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		public enum eInertia
		{
			[PropertyValueDisplayedAs("(2'b 00) No Inertia")]
			Inertia_None = 0,
			[PropertyValueDisplayedAs("(2'b 01) Low Inertia")]
			Inertia_Low = 1,
			[PropertyValueDisplayedAs("(2'b 10) High Inertia")]
			Inertia_High = 2,
			[PropertyValueDisplayedAs("(2'b 11) Infinite Inertia")]
			Inertia_Infinite = 3,
		}


		private static FieldDef fieldInertiaRipple = new FieldDef(5, 2);
		private static FieldDef fieldInertiaUnder = new FieldDef(3, 2);
		private static FieldDef fieldInertiaOver = new FieldDef(1, 2);

		/// <summary>
		/// An explicit static constructor, even an empty one, makes the static field initializers
		/// run right before the type is first used.
		/// </summary>
		static Obderen9899InertiaRegModel()
		{
		}



		/// <summary>
		/// Reports 0xFF, which covers the low eight bits.
		/// </summary>
		public override UInt64 VerificationMask
		{
			get
			{
				return 0xFF;
			}
		}


		// --------------------
		// --- PROPERTIES
		// --------------------
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[SortedProperty(5)]
		public eInertia INERTIA_RIPPLE
		{
			get
			{
				return fieldInertiaRipple.GetValueAsEnum<eInertia>(dataValue);
			}
			set
			{
				fieldInertiaRipple.SetValueAsEnum(dataValue, value);
			}
		}


		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[SortedProperty(6)]
		public eInertia INERTIA_UDR
		{
			get
			{
				return fieldInertiaUnder.GetValueAsEnum<eInertia>(dataValue);
			}
			set
			{
				fieldInertiaUnder.SetValueAsEnum(dataValue, value);
			}
		}


		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[SortedProperty(7)]
		public eInertia INERTIA_OVR
		{
			get
			{
				return fieldInertiaOver.GetValueAsEnum<eInertia>(dataValue);
			}
			set
			{
				fieldInertiaOver.SetValueAsEnum(dataValue, value);
			}
		}


		// --------------------
		// --- METHODS
		// --------------------

		public override string ValueString
		{
			// Always yields an empty text.
			get
			{
				return String.Format("");
			}
		}



		// --------------------
		// --- PRIVATE METHODS
		// --------------------

		private static FieldDef[] _fieldDefs;
		/// <summary>
		/// Called from each constructor, it rebuilds the shared array every time. The static
		/// definitions are already set by then, because static initializers run before any instance
		/// constructor.
		/// </summary>
		private static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[]
							{
								fieldInertiaRipple,
								fieldInertiaUnder,
								fieldInertiaOver
							};
			return _fieldDefs;
		}
	}
}
