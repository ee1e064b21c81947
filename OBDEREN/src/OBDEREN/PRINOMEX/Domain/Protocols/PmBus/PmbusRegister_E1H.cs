/*
 * Decodes a hysteresis status register into four flag bits and shows them in the property grid
 * through the flags converter. Create stores the raw value as eStatusFlags after the private
 * constructor has filled the fault and warning masks from EnumHelper. AnyFaults and AnyWarns then
 * test the stored value against those masks, and the per-bit properties each test one flag.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	using OBDEREN.PRINOMEX.PropertyStuff;

	using VisualHint.SmartPropertyGrid;


	[TypeConverter(typeof(RegModelEnumFlagsConverter<Max165XXHystStatus.eStatusFlags>))]
	public class Max165XXHystStatusRegModel : EnumFlagsRegModelBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Max165XXHystStatusRegModel(FieldValuePair fvp)
			: base(fvp)
		{
		}
	}

	public class Max165XXHystStatus
	{
		[Flags()]
		public enum eStatusFlags : int
		{
			None = 0b0000,
			[BooleanDescriptions("1b: HYST > REG_F2", "0b: Ok")]
			HYST_REG_F2 = 1 << 0,
			[BooleanDescriptions("1b: HYST > REG_F3", "0b: Ok")]
			HYST_REG_F3 = 1 << 1,
			[BooleanDescriptions("1b: 1", "0b: 0")]
			HYST_PIN_STATUS = 1 << 2,
			[BooleanDescriptions("1b: IOUT > OC_WARN_LIMIT", "0b: Ok")]
			IOUT_OC_WARN_LIMIT = 1 << 3
		}

		private eStatusFlags mDataValue;

		private ushort _faultWhenOneBits;
		private ushort _faultWhenZeroBits;
		private ushort _warnWhenOneBits;
		private ushort _warnWhenZeroBits;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Max165XXHystStatus()
		{
			setFaultWarnBits();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Max165XXHystStatus Create(ushort b)
		{
			// Bits above bit 3 are kept in mDataValue even though no flag names them.
			Max165XXHystStatus retval = new Max165XXHystStatus() { mDataValue = (eStatusFlags)b };
			return retval;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setFaultWarnBits()
		{
			eStatusFlags allZeroFlags = eStatusFlags.None;
			_faultWhenOneBits = EnumHelper.GetFaultWhenOneBits(allZeroFlags);
			_faultWhenZeroBits = EnumHelper.GetFaultWhenZeroBits(allZeroFlags);
			_warnWhenOneBits = EnumHelper.GetWarnWhenOneBits(allZeroFlags);
			_warnWhenZeroBits = EnumHelper.GetWarnWhenZeroBits(allZeroFlags);
		}

		public bool AnyFaults
		{
			get
			{
				// A fault is either a fault-when-one bit that is set or a fault-when-zero bit that
				// is clear; for example, with a zero-mask of 0100b and a value of 0000b, 0000b !=
				// 0100b, so this returns true.
				return (((int)mDataValue & _faultWhenOneBits) != 0)
					|| (((int)mDataValue & _faultWhenZeroBits) != _faultWhenZeroBits);
			}
		}

		public bool AnyWarns
		{
			get
			{
				return (((int)mDataValue & _warnWhenOneBits) != 0)
					|| (((int)mDataValue & _warnWhenZeroBits) != _warnWhenZeroBits);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool mBitsSet(eStatusFlags mask)
		{
			// Requires every bit in mask to be set; each caller passes a single flag, so this acts
			// as a single-bit test.
			return (mDataValue & mask) == mask;
		}

		public bool IOUT_OC_WARN_LIMIT
		{
			get
			{
				return mBitsSet(eStatusFlags.IOUT_OC_WARN_LIMIT);
			}
		}

		public bool HYST_PIN_STATUS
		{
			get
			{
				return mBitsSet(eStatusFlags.HYST_PIN_STATUS);
			}
		}

		public bool HYST_REG_F3
		{
			get
			{
				return mBitsSet(eStatusFlags.HYST_REG_F3);
			}
		}

		public bool HYST_REG_F2
		{
			get
			{
				return mBitsSet(eStatusFlags.HYST_REG_F2);
			}
		}
	}

}
