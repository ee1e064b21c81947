/*
 * Models a 16-bit write-protect status register: a key field in bits 15 to 2, a hardware lock flag
 * in bit 1 and a software lock flag in bit 0. The flags are read and written in dataValue through
 * static FieldDefs, and calcFields hands the field array to the base constructor. ValueString
 * recolors the two flag rows, then appends "Protected" or "OK" to the hex value. A set lock is
 * shown as a warning both per row and for the whole register.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using static OBDEREN.PRINOMEX.PmbusConstants;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public partial class Obderen2937StatusWriteProtectRegModel : RegisterModelBase
	{
		/// <summary>
		/// When fvp is null, the register name passed to the base is null.
		/// </summary>
		public Obderen2937StatusWriteProtectRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		private static FieldDef[] _fieldDefs=null;
		/// <summary>
		/// (15, 14) spans b[15:2], the top fourteen bits. No property exposes this field;
		/// ExtraLtProdFields names it as "key" instead.
		/// </summary>
		private static FieldDef fieldKey = new FieldDef(15, 14);
		private static FieldDef fieldHardwareProtectState = new FieldDef(1, 1);
		private static FieldDef fieldSoftwareProtectState = new FieldDef(0, 1);

		public override ulong VerificationMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 0xFFFD, which covers every bit except bit 1, the hardware protect state.
				return 65533uL;
			}
		}

		public override List<string> ExtraLtProdFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Builds a new one-element list on every read.
				return new List<string>(new string[1] { "key" });
			}
		}

		[PropertyValueDisplayedAs(new string[] { "(1'b 1) WP Pin is locked", "(1'b 0) WP Pin is unlocked" })]
		[SortedProperty(2)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[Description("b[1] 'Hardware Write Protect State': State of external WP Input. If b[1] = 1, no writes are possible except for b[0], using the WRITE_PROTECT command.")]
		[DisplayName("hw_lock_bit (b[1])")]
		[PropertyDisable]
		public bool hw_lock_bit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWriteProtectRegModel.fieldHardwareProtectState.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWriteProtectRegModel.fieldHardwareProtectState.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Unlike hw_lock_bit, this property carries no PropertyDisable attribute.
		/// </summary>
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Locked", "(1'b 0) Unlocked" })]
		[Description("b[0] 'Write Lock Bit': Write lock bit. If b[0]=1, no write is possible except for b[0], using the WRITE_PROTECT command.")]
		[SortedProperty(2)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[DisplayName("sw_lock_bit (b[0])")]
		public bool sw_lock_bit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWriteProtectRegModel.fieldSoftwareProtectState.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWriteProtectRegModel.fieldSoftwareProtectState.SetValueAsBool(dataValue, value);
			}
		}

		public override string ValueString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				updateColors();
				// Either lock gives "Protected". For example, 0x0002 yields "0x0002 Protected" and
				// 0x0000 yields "0x0000 OK".
				string text = ((hw_lock_bit || sw_lock_bit) ? "Protected" : "OK");
				return $"0x{dataValue:X4} {text}";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetRegisterColor()
		{
			bool locked = hw_lock_bit || sw_lock_bit;
			Color goodColor = ColorDefs.GetColor(ColorDefs.eStatusColor.GoodColor);
			Color badColor = ColorDefs.GetColor(ColorDefs.eStatusColor.BadColor);
			Color warnColor = ColorDefs.GetColor(ColorDefs.eStatusColor.WarnColor);
			// Locked returns warn and unlocked returns good, so this register never takes the bad
			// color.
			if (!locked)
			{
				return goodColor;
			}
			return warnColor;
		}

		/// <summary>
		/// Forwards to the constructor and nothing more.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Obderen2937StatusWriteProtectRegModel Create(FieldValuePair fvp)
		{
			return new Obderen2937StatusWriteProtectRegModel(fvp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static FieldDef[] calcFields()
		{
			// Builds a new array on each call, stores it in _fieldDefs and returns it for the base
			// constructor.
			return _fieldDefs = new FieldDef[3] { fieldKey, fieldHardwareProtectState, fieldSoftwareProtectState };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateColors()
		{
			Color goodColor = ColorDefs.GetColor(ColorDefs.eStatusColor.GoodColor);
			_ = ColorDefs.GetColor(ColorDefs.eStatusColor.BadColor);
			Color warnColor = ColorDefs.GetColor(ColorDefs.eStatusColor.WarnColor);
			// Both flag rows use the same warn and good pair as GetRegisterColor, so the row
			// colors agree with the register color.
			setFieldColor("hw_lock_bit", hw_lock_bit ? warnColor : goodColor);
			setFieldColor("sw_lock_bit", sw_lock_bit ? warnColor : goodColor);
		}
	}
}
