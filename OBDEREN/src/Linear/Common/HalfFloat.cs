/*
 * Converts between 32-bit floats and 16-bit half-precision bit patterns, using lookup tables that
 * the static constructor fills once. Half to single splits the 16 bits into a 6-bit
 * sign-and-exponent index and a 10-bit mantissa. It then adds a mantissaTable entry, picked
 * through offsetTable, to an exponentTable entry. Single to half indexes baseTable and shiftTable
 * by the float's 9 sign-and-exponent bits, then checks whether the next half value up lies nearer.
 * toFloat reaches a single from half bits by plain bit arithmetic instead of the tables.
 */
using System;

namespace Linear.Common
{
  public struct HalfFloat
  {
      private ushort _raw;

      public float ToFloat32()
      {
          return HalfFloat.halfFloatToSingle(_raw);
      }

    private static uint[] mantissaTable;
    private static uint[] exponentTable;
    private static ushort[] offsetTable;
    private static ushort[] baseTable;
    private static sbyte[] shiftTable;
    private static bool _tablesBuilt;
    /// <summary>
    /// Sizes every table and lets init fill it before any static member runs, so the conversions
    /// can use the tables from the first call.
    /// </summary>
    static HalfFloat()
    {
      mantissaTable = new uint[2048];
      exponentTable = new uint[64];
      offsetTable = new ushort[64];
      baseTable = new ushort[512];
      shiftTable = new sbyte[512];
      _tablesBuilt = false;
      HalfFloat.init();
    }

    public static float toFloat(int hbits)
    {
      // The low 10 bits are the mantissa and bits 10 to 14 the exponent. The exponent stays at bit
      // 10 and is moved into single position by the final shift of 13.
      int mantissa = hbits & 1023;
      int exponent = hbits & 31744;
      // An all-ones exponent (infinity or NaN) becomes the all-ones single exponent, and any other
      // nonzero exponent is rebiased.
      if (exponent == 31744)
        exponent = 261120;
      else if (exponent != 0)
      {
        exponent += 114688;
        if (mantissa == 0 && exponent > 115712)
          return BitConverter.ToSingle(BitConverter.GetBytes((hbits & 32768) << 16 | exponent << 13 | 1023), 0);
      }
      else if (mantissa != 0)
      {
        // A subnormal half shifts its mantissa left until the leading bit reaches bit 10, lowering
        // the exponent one step per shift. It then drops that bit, since a normal single leaves it
        // implicit.
        exponent = 115712;
        do
        {
          mantissa <<= 1;
          exponent -= 1024;
        }
        while ((mantissa & 1024) == 0);
        mantissa &= 1023;
      }
      return BitConverter.ToSingle(BitConverter.GetBytes((hbits & 32768) << 16 | (exponent | mantissa) << 13), 0);
    }

    public static unsafe float halfFloatToSingle(ushort raw)
    {
      // offsetTable sends indices 0 and 32 (zero exponent, either sign) to the first 1024
      // mantissaTable entries, which hold normalized subnormals, and every other index to the
      // second 1024.
      uint singleBits = HalfFloat.mantissaTable[HalfFloat.offsetTable[raw >> 10] + (raw & 1023)] + HalfFloat.exponentTable[raw >> 10];
        HalfFloat.toFloat(raw);
      return *(float*) &singleBits;
    }

    private static void init()
    {
      if (HalfFloat._tablesBuilt)
        return;
      HalfFloat.buildTables();
      HalfFloat._tablesBuilt = true;
    }

    private static void buildTables()
    {
      // Entry 0 stays zero so a half of zero decodes to a signed zero; convertMantissa would never
      // return for 0.
      HalfFloat.mantissaTable[0] = 0U;
      for (int index = 1; index < 1024; ++index)
        HalfFloat.mantissaTable[index] = HalfFloat.convertMantissa(index);
      for (int index = 1024; index < 2048; ++index)
        HalfFloat.mantissaTable[index] = (uint) (939524096 + (index - 1024 << 13));
      for (int index = 1; index <= 30; ++index)
        HalfFloat.exponentTable[index] = (uint) (index << 23);
      for (int index = 33; index <= 62; ++index)
        HalfFloat.exponentTable[index] = (uint) (2147483648L + ((long) (index - 32) << 23));
      // Indices 0 and 32 carry only the sign and leave subnormals to mantissaTable; 31 and 63 are
      // the all-ones-exponent halves.
      HalfFloat.exponentTable[0] = 0U;
      HalfFloat.exponentTable[31] = 1199570944U;
      HalfFloat.exponentTable[32] = 2147483648U;
      HalfFloat.exponentTable[63] = 3347054592U;
      for (int index = 1; index < 64; ++index)
        HalfFloat.offsetTable[index] = 1024;
      HalfFloat.offsetTable[0] = 0;
      HalfFloat.offsetTable[32] = 0;
      HalfFloat.buildReverseTables();
    }

    private static void buildReverseTables()
    {
      for (int index = 0; index < 256; ++index)
      {
        // This is the unbiased float exponent, negated; index 255 wraps to -128, the only value
        // reaching the last branch. Shift 24 discards all 23 mantissa bits, while shift 13 keeps
        // the top 10.
        sbyte negatedExponent = (sbyte) (127 - index);
        if (negatedExponent > 24)
        {
          HalfFloat.baseTable[index | 0] = 0;
          HalfFloat.baseTable[index | 256] = 32768;
          HalfFloat.shiftTable[index | 0] = 24;
          HalfFloat.shiftTable[index | 256] = 24;
        }
        else if (negatedExponent > 14)
        {
          // C# masks int shift counts to 5 bits, so 18 + negatedExponent acts as negatedExponent -
          // 14: for 15 the shift of 33 becomes 1 and the base is 512.
          HalfFloat.baseTable[index | 0] = (ushort) (1024 >> 18 + negatedExponent);
          HalfFloat.baseTable[index | 256] = (ushort) (1024 >> 18 + negatedExponent | 32768);
          HalfFloat.shiftTable[index | 0] = (sbyte) (negatedExponent - 1);
          HalfFloat.shiftTable[index | 256] = (sbyte) (negatedExponent - 1);
        }
        else if (negatedExponent >= -15)
        {
          // Example: 1.0f has exponent 127, so negatedExponent is 0, the base is 15 << 10 = 15360, and the
          // shifted mantissa adds 0.
          HalfFloat.baseTable[index | 0] = (ushort) (15 - negatedExponent << 10);
          HalfFloat.baseTable[index | 256] = (ushort) (15 - negatedExponent << 10 | 32768);
          HalfFloat.shiftTable[index | 0] = 13;
          HalfFloat.shiftTable[index | 256] = 13;
        }
        else if (negatedExponent > -128)
        {
          // Too large for a half, so the result is the all-ones exponent with the sign and an
          // empty mantissa.
          HalfFloat.baseTable[index | 0] = 31744;
          HalfFloat.baseTable[index | 256] = 64512;
          HalfFloat.shiftTable[index | 0] = 24;
          HalfFloat.shiftTable[index | 256] = 24;
        }
        else
        {
          // A float with an all-ones exponent keeps its top 10 mantissa bits, so a NaN with any of
          // them set stays a NaN.
          HalfFloat.baseTable[index | 0] = 31744;
          HalfFloat.baseTable[index | 256] = 64512;
          HalfFloat.shiftTable[index | 0] = 13;
          HalfFloat.shiftTable[index | 256] = 13;
        }
      }
    }

    private static uint convertMantissa(int i)
    {
      // The value is shifted until bit 23, the implicit bit, is set, taking one exponent unit per
      // shift. Then that bit is cleared and a fixed rebias is added.
      uint mantissa = (uint) (i << 13);
      uint exponent = 0;
      while (((int) mantissa & 8388608) == 0)
      {
        exponent -= 8388608U;
        mantissa <<= 1;
      }
      uint strippedMantissa = mantissa & 4286578687U;
      uint biasedExponent = exponent + 947912704U;
      return strippedMantissa | biasedExponent;
    }

    public static unsafe ushort SingleToHalfFloat(float floatVal)
    {
      uint singleBits = *(uint*) &floatVal;
      // The tables truncate the mantissa, so the result is never larger in magnitude than exact.
      // The check below moves up one step when that is nearer.
      ushort half = (ushort) (HalfFloat.baseTable[singleBits >> 23 & 511] + ((singleBits & 8388607U) >> HalfFloat.shiftTable[singleBits >> 23 & 511]));
      // Skipped for 65535 so nextHalf cannot wrap to 0. Otherwise the next half up is kept when it lies
      // closer to the input.
      if (half < ushort.MaxValue)
      {
        float halfAsSingle = HalfFloat.halfFloatToSingle(half);
        ushort nextHalf = (ushort) (half + 1);
        if ((double) Math.Abs(HalfFloat.halfFloatToSingle(nextHalf) - floatVal) < (double) Math.Abs(halfAsSingle - floatVal))
          half = nextHalf;
      }
      return half;
    }

    public static float ClipValue(float floatValue)
    {
      // Round-trips through half precision and returns the nearest float a half can hold; on a tie
      // the lower pattern is kept.
      return HalfFloat.halfFloatToSingle(HalfFloat.SingleToHalfFloat(floatValue));
    }
  }
}
