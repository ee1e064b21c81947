/*
 * Exposes a register value as two property-grid fields, a reboot flag and a delay code. Each is
 * read from and written to the inherited dataValue through a static FieldDefLong definition. The
 * constructor gives the base class the command name and the field list from calcFields.
 */
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class LT4201MfrRebootControlRegModel : RegisterModelLongFieldsBase
	{
		/// <summary>
		/// A null fvp passes a null name instead of dereferencing PmbusCommand.
		/// </summary>
		public LT4201MfrRebootControlRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		#region -------- (1) ---- fields ---------------

		private static FieldDefLong[] _FieldDefLongs;



		/// <summary>
		/// Static readonly initializers run before the first instance constructor, so the three
		/// definitions are already set when the base-constructor call reaches this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static FieldDefLong[] calcFields()
		{
			_FieldDefLongs = new FieldDefLong[] { _reserved, _reboot, _rebootDelay };
			return _FieldDefLongs;
		}


		private static readonly FieldDefLong _reserved = new FieldDefLong(7, 4);
		/// <summary>
		/// The second argument of _rebootDelay, 3, matches the three-bit codes listed in eDelay.
		/// </summary>
		private static readonly FieldDefLong _reboot = new FieldDefLong(3, 1);
		private static readonly FieldDefLong _rebootDelay = new FieldDefLong(2, 3);



		#endregion




		#region -------- (2) ---- properties ----------------

		[SortedProperty(1)]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[PropertyValueDisplayedAs(true, false, @"0b: Default", true, @"1b: Write 1 to reboot (this bit is not cleared by the reboot operation so software can check that a reboot just took place)")]
		public bool REBOOT { get => _reboot.GetValueAsBool(dataValue); set => _reboot.SetValueAsBool(dataValue, value); }

		[SortedProperty(2)]
		[PropertyFeel("list")]
		public eDelay REBOOT_DELAY { get => _rebootDelay.GetValueAsEnum<eDelay>(dataValue); set => _rebootDelay.SetValueAsEnum(dataValue, value); }


		/// <summary>
		/// X8 pads to eight hex digits, so a ULongVal of 13 displays as 0x0000000D.
		/// </summary>
		public override string ValueString => $"0x{ULongVal.ToString("X8")}";

		/// <summary>
		/// Each member's value is the raw code stored in the delay field, as its display text
		/// shows.
		/// </summary>
		public enum eDelay
		{
			[PropertyValueDisplayedAs(@"000b: 0.6 sec (Off->On interval)")]
			eDelay_0 = 0,

			[PropertyValueDisplayedAs(@"001b: 1.2 sec (Off->On interval)")]
			eDelay_1 = 1,

			[PropertyValueDisplayedAs(@"010b: 2.4 sec (Off->On interval)")]
			eDelay_2 = 2,

			[PropertyValueDisplayedAs(@"011b: 4.8 sec (Off->On interval)")]
			eDelay_3 = 3,

			[PropertyValueDisplayedAs(@"100b: 9.6 sec (Off->On interval)")]
			eDelay_4 = 4,

			[PropertyValueDisplayedAs(@"101b: 19.2 sec (Off->On interval)")]
			eDelay_5 = 5,

			[PropertyValueDisplayedAs(@"110b: 38.4 sec (Off->On interval)")]
			eDelay_6 = 6,

			[PropertyValueDisplayedAs(@"111b: 76.8 sec (Off->On interval)")]
			eDelay_7 = 7,
		}

		#endregion


	}
}
