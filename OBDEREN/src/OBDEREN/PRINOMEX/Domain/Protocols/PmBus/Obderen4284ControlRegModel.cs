using System.ComponentModel;

using Linear.Common.Utilities;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
	/// <summary>
	/// Each property reads or writes its own bit field inside dataValue, so the checkboxes and
	/// choice lists always reflect the current raw register word.
	/// </summary>
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen4284ControlRegModel : RegisterModelBase {
		public Obderen4284ControlRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		private static FieldDef[] _fieldDefs;
		private static FieldDef fieldOnControl;
		private static FieldDef fieldDvdt;
		private static FieldDef fieldThermCbtmr;
		private static FieldDef fieldFetBadTurnOff;
		private static FieldDef fieldPwrgdResetControl;
		private static FieldDef fieldModePlusEnable;
		private static FieldDef fieldMassWriteEnable;
		private static FieldDef fieldPageReadWriteEnable;
		private static FieldDef fieldExtFaultRetry;
		private static FieldDef fieldPgiRetry;
		private static FieldDef fieldFetBadRetry;
		private static FieldDef fieldOcRetry;
		private static FieldDef fieldUvRetry;
		private static FieldDef fieldOvRetry;

		/// <summary>
		/// The values 0 to 3 are exactly the codes a 2-bit retry field can hold, so every raw value
		/// read from the register maps to a named member.
		/// </summary>
		public enum eFaultRetry {
			[PropertyValueDisplayedAs("(2'b 00) Latch Off")]
			NoRetry = 0,

			[PropertyValueDisplayedAs("(2'b 01) Retry 1x")]
			Retry1x = 1,

			[PropertyValueDisplayedAs("(2'b 10) Retry 7x")]
			Retry7x = 2,

			[PropertyValueDisplayedAs("(2'b 11) Infinite Retry")]
			InfiniteRetry = 3
		}

		/// <summary>
		/// All 16 bits of the control word take part in verification, because every bit from 15
		/// down to 0 belongs to a field.
		/// </summary>
		public override ulong VerificationMask => 0xffffUL;

		// (15) ON
		// - Enable FET
		// Bit = 1 Turn FET On
		// Bit = 0 Turn FET Off
		[SortedProperty(1)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Turn FET On", "(1'b 0) Turn FET Off")]
		public bool FET_ON_CONTROL {
			get => fieldOnControl.GetValueAsBool(dataValue);
			set => fieldOnControl.SetValueAsBool(dataValue, value);
		}

		// (14) DVDT
		// - Enables dV/dT Output on DVDT Pin
		// Bit = 1 Turn on integrated dV/dT Inrush Current Control
		// Bit = 0 Turn off integrated dV/dT Inrush Current Control
		[SortedProperty(2)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Startup dV/dt Inrush Current Control Enabled", "(1'b 0) Startup dV/dt Inrush Current Control Disabled")]
		public bool DVDT {
			get => fieldDvdt.GetValueAsBool(dataValue);
			set => fieldDvdt.SetValueAsBool(dataValue, value);
		}

		// (13) THERM_CBTMR
		// - Enables / Disables Auxiliary Pull Down on the CBTMR pin when the Circuit Breaker Timer (CBTMR) Terminates
		// Bit = 1 Auxiliary Pull Down Disabled on CBTMR Pin when it Terminates
		// Bit = 0 2µA Pulldown on CBTMR Pin when it Terminates
		[SortedProperty(3)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) CBTMR Pull Down Disabled", "(1'b 0) 2uA CBTMR Pull Down Enabled")]
		public bool THERM_CBTMR {
			get => fieldThermCbtmr.GetValueAsBool(dataValue);
			set => fieldThermCbtmr.SetValueAsBool(dataValue, value);
		}

		// (12) FET_BAD_TURN_OFF
		// - Enables / Disables the Automatic Turn Off of External FET when the FET_BAD Fault is Triggered
		// Bit = 1 Turn FET Off Following a FET_BAD_FAULT
		// Bit = 0 Keep FET On Following a FET_BAD_FAULT
		[SortedProperty(5)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Turn FET Off Following a FET_BAD_FAULT", "(1'b 0) Keep FET On Following a FET_BAD_FAULT")]
		public bool FET_BAD_TURN_OFF {
			get => fieldFetBadTurnOff.GetValueAsBool(dataValue);
			set => fieldFetBadTurnOff.SetValueAsBool(dataValue, value);
		}

		// (11) PWRGD_RESET_CNTRL
		// - Controls Power Good Reset Function
		// Bit = 1 Vout Low Resets Power Good
		// Bit = 0 FET Off Resets Power Good
		[SortedProperty(6)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Vout Low Resets Power Good", "(1'b 0) FET Off Resets Power Good")]
		public bool PWRGD_RESET_CNTRL {
			get => fieldPwrgdResetControl.GetValueAsBool(dataValue);
			set => fieldPwrgdResetControl.SetValueAsBool(dataValue, value);
		}

		// (10) MODE2_PLUS_ENABLE
		// - Enables / Disables the PGIO2 as the switch drive in Mode2
		// Bit = 1 PGIO2 as the Switch Drive in Mode2
		// Bit = 0 Normal PGIO2 Functions
		[SortedProperty(7)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) PGIO2 as the Switch Drive in Mode2", "(1'b 0) Normal PGIO2 Functions")]
		[DisplayName("MODE2+_ENABLE")]
		public bool MODE2_PLUS_ENABLE {
			get => fieldModePlusEnable.GetValueAsBool(dataValue);
			set => fieldModePlusEnable.SetValueAsBool(dataValue, value);
		}

		// (9) MASS_WRITE_ENABLE
		// - Enables / Disables the Mass Write Address Function
		// Bit = 1 Mass Write Address Enabled
		// Bit = 0 Mass Write Address Disabled
		[SortedProperty(8)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Mass Write Address Enabled", "(1'b 0) Mass Write Address Disabled")]
		public bool MASS_WRITE_ENABLE {
			get => fieldMassWriteEnable.GetValueAsBool(dataValue);
			set => fieldMassWriteEnable.SetValueAsBool(dataValue, value);
		}

		// (8) PAGE_RW_ENABLE
		// - Enables / Disables the Page Read / Write
		// Bit = 1 I2C Page Read / Write Enabled
		// Bit = 0 I2C Page Read / Write Disabled
		[SortedProperty(9)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) I2C Page Read/Write Enabled", "(1'b 0) I2C Page Read/Write Disabled")]
		public bool PAGE_RW_ENABLE {
			get => fieldPageReadWriteEnable.GetValueAsBool(dataValue);
			set => fieldPageReadWriteEnable.SetValueAsBool(dataValue, value);
		}

		// (7) EXT_FAULT_RETRY
		// - Enables / Disables the Automatic Unlimited Retries Following an EXTFAULT Fault
		// Bit = 1 Unlimited Retries Following EXTFAULT
		// Bit = 0 No Retry(Latch Off) Following EXTFAULT
		[SortedProperty(10)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Unlimited Retries following EXT_FAULT", "(1'b 0) No Retry (Latch Off) following EXT_FAULT")]
		public bool EXT_FAULT_RETRY {
			get => fieldExtFaultRetry.GetValueAsBool(dataValue);
			set => fieldExtFaultRetry.SetValueAsBool(dataValue, value);
		}

		// (6) PGI_FAULT_RETRY
		// - Enables / Disables the Automatic Unlimited Retries Following a PGI_FAULT Fault
		// Bit = 1 Unlimited Retries Following PGI_FAULT
		// Bit = 0 No Retry(Latch Off) Following PGI_FAULT
		[SortedProperty(11)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Unlimited Retries following PGI_FAULT", "(1'b 0) No Retry (Latch Off) following PGI_FAULT")]
		public bool PGI_FAULT_RETRY {
			get => fieldPgiRetry.GetValueAsBool(dataValue);
			set => fieldPgiRetry.SetValueAsBool(dataValue, value);
		}

		// (5:4) FET_BAD_RETRY
		// - Controls the Number of Consecutive Retries Following a FET_BAD Fault Before Latching Off
		// Bit = 11 Infinite Retry
		// Bit = 10 Retry 7x
		// Bit = 01 Retry 1x
		// Bit = 00 No Retry(Latch Off)
		[SortedProperty(12)]
		[PropertyFeel("radiobutton")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		public eFaultRetry FET_BAD_RETRY {
			// Bits 5:4 decode straight into eFaultRetry, for example 2'b10 gives Retry7x.
			get {
				return fieldFetBadRetry.GetValueAsEnum<eFaultRetry>(dataValue);
			}

			set {
				fieldFetBadRetry.SetValueAsEnum(dataValue, value);
			}
		}

		// (3:2) OC_RETRY
		// - Controls the Number of Consecutive Retries Following OC_FAULT Before Latching Off
		// Bit = 11 Infinite Retry
		// Bit = 10 Retry 7x
		// Bit = 01 Retry 1x
		// Bit = 00 No Retry(Latch Off)
		[SortedProperty(13)]
		[PropertyFeel("radiobutton")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		public eFaultRetry OC_RETRY {
			get {
				return fieldOcRetry.GetValueAsEnum<eFaultRetry>(dataValue);
			}

			set {
				fieldOcRetry.SetValueAsEnum(dataValue, value);
			}
		}

		// (1) UV_RETRY
		// - Enables / Disables the Automatic Retries Following a UV Fault
		// Bit = 1 Unlimited Retries Following UV Fault
		// Bit = 0 No Retry(Latch Off) Following UV Fault
		[SortedProperty(14)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Unlimited Retries following UV Fault", "(1'b 0) No Retry (Latch Off) following UV Fault")]
		public bool UV_RETRY {
			get => fieldUvRetry.GetValueAsBool(dataValue);
			set => fieldUvRetry.SetValueAsBool(dataValue, value);
		}

		// (0) OV_RETRY
		// - Enables / Disables the Automatic Retries Following a OV Fault
		// Bit = 1 Unlimited Retries Following OV Fault
		// Bit = 0 No Retry(Latch Off) Following OV Fault
		[SortedProperty(15)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Unlimited Retries following OV Fault", "(1'b 0) No Retry (Latch Off) following OV Fault")]
		public bool OV_RETRY {
			get => fieldOvRetry.GetValueAsBool(dataValue);
			set => fieldOvRetry.SetValueAsBool(dataValue, value);
		}

		/// <summary>
		/// The array lists the fields from the top bit down, the same order used in the static
		/// constructor.
		/// </summary>
		private static FieldDef[] calcFields() {
			_fieldDefs = new FieldDef[] { fieldOnControl, fieldDvdt, fieldThermCbtmr, fieldFetBadTurnOff, fieldPwrgdResetControl, fieldModePlusEnable, fieldMassWriteEnable,
				fieldPageReadWriteEnable, fieldExtFaultRetry, fieldPgiRetry, fieldFetBadRetry, fieldOcRetry, fieldUvRetry, fieldOvRetry };
			return _fieldDefs;
		}

		public override string ValueString => $"0x{dataValue:X}";

		/// <summary>
		/// The first argument is the top bit of the field and the second is its width, so
		/// FieldDef(5, 2) covers bits 5:4 and FieldDef(3, 2) covers bits 3:2. Taken together the
		/// fields cover bits 15 down to 0 with no gaps and no overlaps.
		/// </summary>
		static Obderen4284ControlRegModel() {
			fieldOnControl = new FieldDef(15, 1);
			fieldDvdt = new FieldDef(14, 1);
			fieldThermCbtmr = new FieldDef(13, 1);
			fieldFetBadTurnOff = new FieldDef(12, 1);
			fieldPwrgdResetControl = new FieldDef(11, 1);
			fieldModePlusEnable = new FieldDef(10, 1);
			fieldMassWriteEnable = new FieldDef(9, 1);
			fieldPageReadWriteEnable = new FieldDef(8, 1);
			fieldExtFaultRetry = new FieldDef(7, 1);
			fieldPgiRetry = new FieldDef(6, 1);
			// This field is two bits wide, which is why its property is an eFaultRetry choice
			// rather than a checkbox.
			fieldFetBadRetry = new FieldDef(5, 2);
			fieldOcRetry = new FieldDef(3, 2);
			fieldUvRetry = new FieldDef(1, 1);
			fieldOvRetry = new FieldDef(0, 1);
		}
	}
}
