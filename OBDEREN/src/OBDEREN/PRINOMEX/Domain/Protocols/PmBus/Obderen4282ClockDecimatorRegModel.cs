/*
 * Presents one register value as four typed properties for a property grid: three on/off flags and
 * a clock decimator setting. Each property reads or writes its own slice of the inherited
 * dataValue through a static FieldDef, so all four work on the same underlying value. The static
 * constructor creates the FieldDefs before any instance exists. The instance constructor then
 * hands them to the base class through calcFields.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using VisualHint.SmartPropertyGrid;

	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4282ClockDecimatorRegModel : RegisterModelBase
	{
		/// <summary>
		/// The register name comes from the command in fvp. A null fvp passes a null name and a
		/// null pair to the base rather than failing here. calcFields runs inside the base-call
		/// expression, but the static constructor has already run by then, so the FieldDefs it
		/// collects are set.
		/// </summary>
		public Obderen4282ClockDecimatorRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// Members take the implicit values 0 to 31. PassThrough is 0 and Divide_Nx is N/2, so
		/// Divide_10x is 5 and Divide_62x is 31. That gives 32 values, as many as 5 bits encode.
		/// </summary>
		public enum eClockDecimator
		{
			PassThrough,
			Divide_2x,
			Divide_4x,
			Divide_6x,
			Divide_8x,
			Divide_10x,
			Divide_12x,
			Divide_14x,
			Divide_16x,
			Divide_18x,
			Divide_20x,
			Divide_22x,
			Divide_24x,
			Divide_26x,
			Divide_28x,
			Divide_30x,
			Divide_32x,
			Divide_34x,
			Divide_36x,
			Divide_38x,
			Divide_40x,
			Divide_42x,
			Divide_44x,
			Divide_46x,
			Divide_48x,
			Divide_50x,
			Divide_52x,
			Divide_54x,
			Divide_56x,
			Divide_58x,
			Divide_60x,
			Divide_62x
		}

		private static FieldDef[] _fieldDefs;

		private static FieldDef fieldCoulombMeter;

		private static FieldDef fieldTickOut;

		private static FieldDef fieldIntClkOut;

		private static FieldDef fieldClockDecimator;

		/// <summary>
		/// The first label describes the flag when its bit is 1 and the second when it is 0, as
		/// their "1'b" prefixes show.
		/// </summary>
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Accumulate Current (Coulomb Meter)", "(1'b 0) Accumulate Power (Energy Meter)" })]
		[PropertyFeel("checkbox")]
		[SortedProperty(10)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool COULOMB_METER
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldCoulombMeter.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldCoulombMeter.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Output Tick Count to CLK_OUT", "(1'b 0) Do not output Tick Count to CLK_OUT" })]
		[SortedProperty(11)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool TICK_OUT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldTickOut.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldTickOut.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(12)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Output internal sytem clock to CLK_OUT", "(1'b 0) Do not output internal system clock to CLK_OUT" })]
		public bool INT_CLK_OUT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldIntClkOut.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldIntClkOut.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("list")]
		[SortedProperty(13)]
		public eClockDecimator CLOCK_DECIMATOR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldClockDecimator.GetValueAsEnum<eClockDecimator>(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fieldClockDecimator.SetValueAsEnum(dataValue, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static FieldDef[] calcFields()
		{
			// Each construction builds a new array and stores it in the static _fieldDefs, which
			// every instance shares. Its order follows the order in which the properties are
			// declared.
			_fieldDefs = new FieldDef[4] { fieldCoulombMeter, fieldTickOut, fieldIntClkOut, fieldClockDecimator };
			return _fieldDefs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Obderen4282ClockDecimatorRegModel()
		{
			// If the arguments are read as (highest bit, width), the three flags sit at bits 7, 6
			// and 5 and the decimator fills bits 4 down to 0. The fields then cover one byte with
			// no overlap.
			fieldCoulombMeter = new FieldDef(7, 1);
			fieldTickOut = new FieldDef(6, 1);
			fieldIntClkOut = new FieldDef(5, 1);
			fieldClockDecimator = new FieldDef(4, 5);
		}
	}
}
