/*
 * Maps a control register onto twelve grid-editable properties. Eight are on/off flags for ON-pin
 * behaviour, mass write, the FET command and auto-retry, and four are mode selectors with four
 * choices each. Every property reads or writes its own slice of the inherited dataValue through a
 * static FieldDef, so all of them share and change one value. The static constructor builds the
 * FieldDefs first, and the instance constructor passes calcFields' array of them to the base
 * class. VerificationMask overrides the base class with a 16-bit all-ones mask.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using VisualHint.SmartPropertyGrid;

	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen4282ControlRegModel : RegisterModelBase
	{
		/// <summary>
		/// A null fvp gives the base a null name and a null pair instead of failing here. The
		/// static FieldDefs are already set when calcFields runs in this base call, because the
		/// static constructor runs before the first instance constructor.
		/// </summary>
		public Obderen4282ControlRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// The four mode enums all use the values 0 to 3, one for each two-bit code in their
		/// labels. For example, Percent10 = 2 matches "2'b 10".
		/// </summary>
		public enum eOVMode
		{
			[PropertyValueDisplayedAs("(2'b 00) External")]
			External = 0,
			[PropertyValueDisplayedAs("(2'b 01) 5%")]
			Percent5 = 1,
			[PropertyValueDisplayedAs("(2'b 10) 10%")]
			Percent10 = 2,
			[PropertyValueDisplayedAs("(2'b 11) 15%")]
			Percent15 = 3
		}

		public enum eUVMode
		{
			[PropertyValueDisplayedAs("(2'b 00) External")]
			External = 0,
			[PropertyValueDisplayedAs("(2'b 01) 5%")]
			Percent5 = 1,
			[PropertyValueDisplayedAs("(2'b 10) 10%")]
			Percent10 = 2,
			[PropertyValueDisplayedAs("(2'b 11) 15%")]
			Percent15 = 3
		}

		public enum eFBMode
		{
			[PropertyValueDisplayedAs("(2'b 00) External")]
			External = 0,
			[PropertyValueDisplayedAs("(2'b 01) 5%")]
			Percent5 = 1,
			[PropertyValueDisplayedAs("(2'b 10) 10%")]
			Percent10 = 2,
			[PropertyValueDisplayedAs("(2'b 11) 15%")]
			Percent15 = 3
		}

		/// <summary>
		/// Codes 0 to 3 are labelled with supply voltages rather than percentages, though the
		/// member names match the other mode enums. So code 2 is the member Percent10 and is
		/// labelled 12V.
		/// </summary>
		public enum eVinMode
		{
			[PropertyValueDisplayedAs("(2'b 00) 3.3V")]
			External = 0,
			[PropertyValueDisplayedAs("(2'b 01) 5V")]
			Percent5 = 1,
			[PropertyValueDisplayedAs("(2'b 10) 12V")]
			Percent10 = 2,
			[PropertyValueDisplayedAs("(2'b 11) 24V")]
			Percent15 = 3
		}

		/// <summary>
		/// Holds the array built by the most recent call to calcFields. Every construction replaces
		/// it.
		/// </summary>
		private static FieldDef[] _fieldDefs;

		private static FieldDef fieldOnFaultMask;

		private static FieldDef fieldOnDelay;

		private static FieldDef fieldOnEnb;

		private static FieldDef fieldMassWriteEnable;

		private static FieldDef fieldFetOn;

		private static FieldDef fieldOCAutoRetry;

		private static FieldDef fieldUVAutoRetry;

		private static FieldDef fieldOVAutoRetry;

		private static FieldDef fieldFBMode;

		private static FieldDef fieldUVMode;

		private static FieldDef fieldOVMode;

		private static FieldDef fieldVINMode;

		/// <summary>
		/// 65535 is 0xFFFF, which selects bits 15 through 0. That is the same span the FieldDefs in
		/// the static constructor reach down from bit 15.
		/// </summary>
		public override ulong VerificationMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 65535uL;
			}
		}

		/// <summary>
		/// For each flag, the first label describes the state when the bit is 1 and the second when
		/// it is 0, as their "1'b 1" and "1'b 0" prefixes show.
		/// </summary>
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Block the ON pin from resetting the FAULT register to prevent repeated logged faults and alerts", "(1'b 0) Do Not Block the ON pin from resetting the FAULT register " })]
		[PropertyFeel("checkbox")]
		[SortedProperty(2)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool ON_FAULT_MASK
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldOnFaultMask.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldOnFaultMask.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) a 50ms debounce is applied to the ON pin commanding the part to turn on", "(1'b 0) the part turns on immediately" })]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(3)]
		public bool ON_DELAY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldOnDelay.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldOnDelay.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyValueDisplayedAs(new string[] { "(1'b 1) ON pin is active high", "(1'b 0) ON pin is active low" })]
		[SortedProperty(4)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		public bool ON_ENB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldOnEnb.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldOnEnb.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Mass write is enabled", "(1'b 0) Mass write is disabled" })]
		[SortedProperty(5)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool MASS_WRITE_ENABLE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldMassWriteEnable.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldMassWriteEnable.SetValueAsBool(dataValue, value);
			}
		}

		[SortedProperty(6)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) FET Commanded ON", "(1'b 0) FET Commanded OFF" })]
		public bool FET_ON
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldFetOn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldFetOn.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// The three auto-retry flags are separate bits. The labels give different retry delays:
		/// 256 timer cycles for OC and 50ms for UV and OV.
		/// </summary>
		[SortedProperty(7)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) auto-retry 256 timer cycles after an OC fault", "(1'b 0) do not auto-retry after OC fault" })]
		[PropertyFeel("checkbox")]
		public bool OC_AUTORETRY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldOCAutoRetry.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldOCAutoRetry.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[SortedProperty(8)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) auto-retry 50ms after an UV fault", "(1'b 0) do not auto-retry after UV fault" })]
		public bool UV_AUTORETRY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldUVAutoRetry.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldUVAutoRetry.SetValueAsBool(dataValue, value);
			}
		}

		[SortedProperty(9)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) auto-retry 50ms after an OV fault", "(1'b 0) do not auto-retry after OV fault" })]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool OV_AUTORETRY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldOVAutoRetry.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldOVAutoRetry.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// The mode properties use radio buttons, one for each member of their enum. Each button
		/// shows the label attached to that member.
		/// </summary>
		[PropertyFeel("radiobutton")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(10)]
		public eFBMode FB_MODE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The code read from dataValue comes back as an eFBMode member, so code 3 reads as
				// Percent15. The other mode getters work the same way with their own enums.
				return fieldFBMode.GetValueAsEnum<eFBMode>(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldFBMode.SetValueAsEnum(dataValue, value);
			}
		}

		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[SortedProperty(11)]
		public eUVMode UV_Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldUVMode.GetValueAsEnum<eUVMode>(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldUVMode.SetValueAsEnum(dataValue, value);
			}
		}

		[PropertyFeel("radiobutton")]
		[SortedProperty(10)]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		public eOVMode OV_Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldOVMode.GetValueAsEnum<eOVMode>(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldOVMode.SetValueAsEnum(dataValue, value);
			}
		}

		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[SortedProperty(10)]
		public eVinMode VIN_MODE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldVINMode.GetValueAsEnum<eVinMode>(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldVINMode.SetValueAsEnum(dataValue, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static FieldDef[] calcFields()
		{
			// The array lists the fields in the same order as the properties and the static
			// constructor, from bit 15 downwards. A new array replaces the static _fieldDefs each
			// time an instance is constructed.
			_fieldDefs = new FieldDef[12]
			{
				fieldOnFaultMask, fieldOnDelay, fieldOnEnb, fieldMassWriteEnable, fieldFetOn, fieldOCAutoRetry, fieldUVAutoRetry, fieldOVAutoRetry, fieldFBMode, fieldUVMode,
				fieldOVMode, fieldVINMode
			};
			return _fieldDefs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Obderen4282ControlRegModel()
		{
			// If each FieldDef is (highest bit, width), the eight flags take bits 15 to 8 one bit
			// each. The four modes take bits 7-6, 5-4, 3-2 and 1-0. Each start is the previous
			// start minus the previous width, for example 7 - 2 = 5, so the 16 bits are covered
			// with no gaps or overlap.
			fieldOnFaultMask = new FieldDef(15, 1);
			fieldOnDelay = new FieldDef(14, 1);
			fieldOnEnb = new FieldDef(13, 1);
			fieldMassWriteEnable = new FieldDef(12, 1);
			fieldFetOn = new FieldDef(11, 1);
			fieldOCAutoRetry = new FieldDef(10, 1);
			fieldUVAutoRetry = new FieldDef(9, 1);
			fieldOVAutoRetry = new FieldDef(8, 1);
			// These four two-bit fields hold the codes 0 to 3 of the mode enums above. Moving a
			// start here without moving its neighbours would make two modes share bits.
			fieldFBMode = new FieldDef(7, 2);
			fieldUVMode = new FieldDef(5, 2);
			fieldOVMode = new FieldDef(3, 2);
			fieldVINMode = new FieldDef(1, 2);
		}
	}
}
