/*
 * Describes a bit field of up to 64 bits inside a PmBusDataValue by its top bit and its width. It
 * converts the field's raw value to and from enums, booleans, hex strings and rounded numbers.
 * Every typed helper builds on GetValue and SetValue, which pass the top bit and width to the data
 * value's long bit-field accessors. Factory methods give whole-value fields of 8 to 64 bits, and
 * Append lets a layout be built from the top bit downward with a shared cursor. Hex input is
 * clamped to the field's range, and malformed hex is ignored.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class FieldDefLong
    {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FieldDefLong(int bitOffset, int bitWidth) 
		{ 
			// bitOffset is the field's most significant bit, so a field spans bitOffset down to
			// bitOffset - bitWidth + 1.
			_startBit = bitOffset; 
			_numBits = bitWidth; 
		}

		public int NumBits
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _numBits; }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ulong GetValue(PmBusDataValue value)
		{
			ulong ret = value.GetBitFieldLong(_startBit, _numBits);
			return ret;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetValue(PmBusDataValue value, ulong val)
		{
			value.SetBitFieldLong(_startBit, _numBits, val);
		}


		#region Factory Methods
		/// <summary>
		/// Whole-value fields: each one starts at bit width-1 and spans every bit. For example,
		/// Create24 covers bits 23 down to 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Create24()
		{
			return new FieldDefLong(23, 24);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Create32()
		{
			return new FieldDefLong(31, 32);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Create40()
		{
			return new FieldDefLong(39, 40);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Create48()
		{
			return new FieldDefLong(47, 48);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Create56()
		{
			return new FieldDefLong(55, 56);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Create64()
		{
			return new FieldDefLong(63, 64);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Create16()
		{
			return new FieldDefLong(15, 16);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Create8()
		{
			return new FieldDefLong(7, 8);
		}

		/// <summary>
		/// Creates a field whose top bit is the cursor, then moves the cursor to just below it, so
		/// consecutive calls lay fields out downward with no gaps. Example: with currentBit 15,
		/// Append(ref currentBit, 4) covers bits 15 to 12 and leaves currentBit at 11.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static FieldDefLong Append(ref int currentBit, int numBits)
		{
			var fd = new FieldDefLong(currentBit, numBits);

			currentBit -= numBits;
			return fd;
		}

		#endregion Factory Methods


		#region SetValueAs Methods
		/// <summary>
		/// Enum.ToObject accepts any raw value, including one with no named member, so the result
		/// may not be a defined value of T.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetValueAsEnum<T>(PmBusDataValue value)
		{
			ulong val = GetValue(value);
			return (T)Enum.ToObject(typeof(T), val);
		}


		/// <summary>
		/// Convert.ToUInt64 throws OverflowException for a negative underlying value, so enum
		/// members with negative values cannot be stored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetValueAsEnum<T>(PmBusDataValue dv, T val)
		{
			ulong uval = Convert.ToUInt64(val);
			SetValue(dv, uval);
		}

		/// <summary>
		/// True only when the raw value is exactly 1. On a field wider than one bit, a value such
		/// as 2 or 3 reads as false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetValueAsBool(PmBusDataValue dv)
		{
			ulong val = GetValue(dv);
			return val == 1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetValueAsBool(PmBusDataValue value, bool newVal)
		{
			var val = newVal ? 1UL : 0UL;
			SetValue(value, val);
		}

		/// <summary>
		/// X4 pads the value to at least four digits. The branches then drop leading digits, so
		/// fields of up to 4, 8 or 12 bits show 1, 2 or 3 digits. Example: the 8-bit value 0x3C
		/// formats as 003C, becomes 3C and is returned as 0x3C. Wider fields keep at least four
		/// digits and grow as the value needs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetValueAsHexString(PmBusDataValue dv)
		{
			var val = GetValue(dv);

			string ret = val.ToString("X4");

			if(_numBits <= 4)
			{
				ret = ret.Substring(3);
			}
			else if(_numBits <= 8)
			{
				ret = ret.Substring(2);
			}
			else if(_numBits <= 12)
			{
				ret = ret.Substring(1);
			}

			return "0x" + ret;
		}

		/// <summary>
		/// Accepts input with or without a 0x prefix and with surrounding spaces. Empty input
		/// leaves the value unchanged. Any failure, such as a null string, non-hex characters or
		/// more than 64 bits, is swallowed, and nothing is written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetValueAsHexString(PmBusDataValue dv, string hexString)
		{
			try
			{
				hexString = hexString.Trim().ToUpper();
				if(hexString.StartsWith("0X"))
				{
					hexString = hexString.Substring(2).Trim();
				}

				if(hexString.Length > 0)
				{
					// ToUInt64 accepts up to 64 bits, and the value is clamped to the field's
					// maximum without passing through double.
					ulong val = Convert.ToUInt64(hexString, 16);
					// The explicit 64-bit branch is needed because C# masks a ulong shift count to
					// six bits, so 1UL << 64 would equal 1 and give a maximum of 0. Example: a
					// 4-bit field given 0x1F parses to 31 and is written as 15.
					ulong max = _numBits >= 64 ? ulong.MaxValue : (1UL << _numBits) - 1;
					if(val > max) val = max;
					SetValue(dv, val);
				}
			}
			catch {  }
		}


		/// <summary>
		/// Rounds half up by adding 0.5 and truncating, then clamps into the range 0 to
		/// 2^NumBits-1, and writes nothing. Example for 8 bits: 200.6 gives 201, 300 gives 255, and
		/// -0.4 becomes 0.1, which truncates to 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ulong GetValidBitValue(double value)
		{
			long ival = (long)(value + 0.5);

			if(ival <= 0)
			{
				return 0;
			}

			ulong max = _numBits >= 64 ? ulong.MaxValue : (1UL << _numBits) - 1;

			if((ulong)ival >= max)
			{
				return max;
			}

			return (ulong)ival;
		}
		#endregion SetValueAs Methods

		/// <summary>
		/// These two fields are set only in the constructor, so a field definition never changes
		/// after creation and one instance can serve any number of data values.
		/// </summary>
		int _startBit;
        int _numBits;
    }
}
