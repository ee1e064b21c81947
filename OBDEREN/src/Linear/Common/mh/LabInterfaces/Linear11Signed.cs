/*
 * Holds a 16-bit LINEAR11 number as an integer mantissa y and exponent n, with value y·2^n. Every
 * constructor except the copy constructor, and the RAW and DoubleValue setters and all arithmetic
 * operators, end by normalizing. Normalizing doubles the mantissa until it has at least 10
 * significant bits or the exponent reaches -16. RAW packs and unpacks the two fields as 5-bit and
 * 11-bit two's complement, and Bytes splits that word high byte first. The operators work directly
 * on mantissas and exponents with truncating halving, and ==, Equals and GetHashCode all use the
 * normalized RAW word.
 */
using System;

namespace Linear.common.mh.LabInterfaces
{
  /// <summary>
  /// LINEAR11 is a 16-bit floating-point notation consisting of 
  /// a signed 5-bit exponent N and 11-bit signed mantissa Y. 
  /// The base of the exponent is 2; result is Y * 2N.
  /// </summary>
  public class Linear11Signed : IConvertible
  {
    /// <summary>
    /// Mantissa, kept within -1024..1023; once normalized it lies in 512..1023 or -1024..-513
    /// unless n has reached -16.
    /// </summary>
    private int y;
    /// <summary>
    /// Exponent, kept within -16..15.
    /// </summary>
    private int n;

    /// <summary>
    /// Copies both fields as they are without normalizing; the source already went through its own
    /// normalizing construction.
    /// </summary>
    public Linear11Signed(Linear11Signed a)
    {
      y = a.y;
      n = a.n;
    }

    #region Конструкторы
    /// <summary>
    /// Создаёт структуру, представляющую число LINEAR11 со значениями из y и n.
    /// Если входные данные выходят за пределы, то возбуждается OverflowException. 
    /// Вы -1024 &lt; y &lt; 1023; -16 &lt; n &lt; 15.
    /// </summary>
    /// <param name="y">Мантисса.</param>
    /// <param name="n">Показатель степени</param>
    public Linear11Signed(int y, int n)
    {
      // Both bounds are accepted, so -1024 and 1023 pass, matching an 11-bit two's complement
      // field; n likewise accepts -16 and 15 as a 5-bit field.
      if (y > 1023 || y < -1024)
      {
        throw new OverflowException(string.Format("Linear11Signed: Q incorrect for Linear11. Q must be -1024 < Q < 1023. Q == {0}", y));
      }
      if (n > 15 || n < -16)
      {
        throw new OverflowException(string.Format("Linear11Signed: N incorrect for Linear11. N must be -16 < N < 15. N == {0}", n));
      }
      this.y = y;
      this.n = n;
      // For example, (3, 0) becomes (768, -8): eight doublings bring 3 up to 768, and 768·2^-8 is
      // still 3.
      Normalize();
    }

    /// <summary>
    /// Создаёт структуру, представляющую число LINEAR11, равное числу double x.
    /// </summary>
    /// <param name="x">Значение, которым будет инициализирована структура.</param>
    public Linear11Signed(double x)
    {
      DoubleValue = x;
    }

    /// <summary>
    /// Создаёт структуру, представляющую число LINEAR11, равное числу float x.
    /// </summary>
    /// <param name="x">Значение, которым будет инициализирована структура.</param>
    public Linear11Signed(float x)
    {
      Value = x;
    }

    /// <summary>
    /// Создаёт структуру, представляющую число LINEAR11, равное содержимому сырых байтов raw.
    /// </summary>
    /// <param name="raw">Значение, представляющее сырые байты.</param>
    public Linear11Signed(int raw)
    {
      RAW = raw;
    }
    /// <summary>
    /// Создаёт структуру, представляющую число LINEAR11, равное содержимому сырых байтов raw.
    /// </summary>
    /// <param name="raw">Значение, представляющее сырые байты.</param>
    public Linear11Signed(ushort raw)
    {
      // A ushort is always within 0..0xFFFF, so the RAW setter's range check passes for any input.
      RAW = raw & 0xffff;
    }
    #endregion Конструкторы

    #region Методы
    /// <summary>
    /// Zero takes the positive branch, never reaches 512, and ends as y = 0, n = -16.
    /// </summary>
    private void Normalize()
    {
      if (y >= 0)
      {
        NormalizePositive();
      }
      else
      {
        NormalizeNegative();
      }
    }

    private void NormalizeNegative()
    {

      // The loop continues while y is -512 or above, so -512 itself is doubled to -1024; negative
      // mantissas end in -1024..-513.
      while (y >= -512 && n > -16)
      {
        y <<= 1;
        n--;
      }
    }

    private void NormalizePositive()
    {
      // Stops at 512..1023, or earlier when n hits -16, e.g. y = 1, n = -16 stays unchanged.
      while (y < 512 && n > -16)
      {
        y <<= 1;
        n--;
      }
    }
    #endregion Методы

    #region Свойства
    /// <summary>
    /// Экспонента числа.
    /// </summary>
    public int N
    {
      get { return n; }
    }

    /// <summary>
    /// Мантисса числа.
    /// </summary>
    public int Y
    {
      get { return y; }
    }

    /// <summary>
    /// Сырые байты числа в LINEAR11.
    /// </summary>
    public int RAW
    {
      get
      {
        // Places n in bits 11-15 and y in bits 0-10, each in two's complement; (768, -8) gives 24
        // << 11 = 0xC000, OR 0x300 = 0xC300.
        int bits = n;
        if (bits < 0)
        {
          bits += 32;
        }
        bits = bits << 11;
        int bits2 = y;
        if (bits2 < 0)
        {
          bits2 += 2048;
        }
        int bits3 = bits | bits2;
        return bits3;
      }

      set
      {
        if (value < 0 || value > 0xFFFF)
        {
          throw new OverflowException(string.Format("Linear11Signed: RAW incorrect for Linear11: RAW == {0}", value));
        }

        // Sign-extends the low 11 bits: values above 0x3FF are negative, so 0x7FF decodes as -1.
        int y = (value & 0x7FF);
        if (y > 0x3FF)
        {
          y -= 0x800;
        }
        int n = (value & 0xF800) >> 11;
        // Sign-extends the top 5 bits, so field value 24 decodes as -8.
        if (n > 15) n -= 32;

        this.n = n; this.y = y;
        // Because decoding is followed by normalizing, a word read back can differ from the one
        // written: 0x0003 (y = 3, n = 0) reads back as 0xC300.
        Normalize();
      }
    }

    /// <summary>
    /// Значение числа как тип float.
    /// </summary>
    public float Value
    {
      get { return Convert.ToSingle(DoubleValue); }
      set { DoubleValue = Convert.ToDouble(value); }
    }

    /// <summary>
    /// Значение числа как тип double.
    /// </summary>
    public double DoubleValue
    {
      get { return Convert.ToDouble(y) * Math.Pow(2, Convert.ToDouble(n)); }
      set
      {
        // These two checks sit outside the try, so the caller sees them as OverflowException
        // directly; range failures inside the try reach the caller as ApplicationException with
        // the OverflowException inside.
        if (double.IsNaN(value)) { throw new OverflowException("Linear11Signed: Input number out of range Linear11. Value == double.Nan"); }
        if (double.IsInfinity(value)) { throw new OverflowException("Linear11Signed: Input number out of range Linear11. Value == double.IsInfinity"); }
        try
        {
          double sign = 1;  // знак мантиссы, либо 1.0 либо -1.0
          double d = value;
          double mantissa = d / 0x8000;

          // The limits are 1023·2^15 and -1024·2^15, the largest and smallest values the two
          // fields can hold.
          if (value > 33521664.0)
          {
            throw new OverflowException(string.Format("Linear11Signed: Linear11 overflow. Value == {0} is too big.", value));
          }
          if (value < -33554432.0)
          {
            throw new OverflowException(string.Format("Linear11Signed: Linear11 overflow. Value == {0} is too small.", value));
          }

          if (d < 0)
          {
            sign = -1.0;
            d *= sign;
          }

          // Tries exponents from 15 downward and keeps the first one at which |value|/2^xN reaches
          // 512, leaving the mantissa in 512..1023.99. For 3.0, xN = -7 gives 384 and xN = -8
          // gives 768, so n = -8. At -16 the loop stops regardless, so tiny inputs can keep a
          // mantissa below 512.
          int xN = 15;
          for (; xN >= -16; xN--)
          {
            mantissa = d / Math.Pow(2, xN);
            if (mantissa < 0x200 && xN != -16) { continue; }
            break;
          }

          n = xN;
          // Convert.ToInt32 rounds to nearest, with ties to even. A mantissa just under 1024 can
          // round up to 1024, which the next line halves: 1023.9 gives xN = 0, y = 1024, then y =
          // 512, n = 1.
          y = Convert.ToInt32(mantissa * sign);
          if (y > 1023) { y /= 2; n++; }
          Normalize();
        }
        catch (Exception e)
        {
          throw (new ApplicationException(string.Format("Linear11Signed: Error encoding LINEAR11 value, input == {0}", value), e));
        }
      }
    }

    /// <summary>
    /// Байты числа в LINEAR11
    /// </summary>
    public byte[] Bytes
    {
      get
      {
        byte[] raw = new byte[2];
        int normal = RAW;
        // High byte first, so 0xC300 becomes { 0xC3, 0x00 }.
        raw[0] = (byte)((normal >> 8) & 0xFF);
        raw[1] = (byte)(normal & 0xFF);
        return raw;
      }
    }

    #endregion Свойства

    #region IConvertable Members

    public TypeCode GetTypeCode()
    {
      return TypeCode.Object;
    }

    public bool ToBoolean(IFormatProvider provider)
    {
      // Zero always normalizes to y = 0, so a nonzero mantissa means a nonzero value.
      return y == 0 ? false : true;
    }

    public byte ToByte(IFormatProvider provider)
    {
      throw new InvalidCastException("Linear11Signed: Conversion to Byte not supported");
    }

    public char ToChar(IFormatProvider provider)
    {
      throw new InvalidCastException("Linear11Signed: Conversion to Char not supported");
    }

    public DateTime ToDateTime(IFormatProvider provider)
    {
      throw new InvalidCastException("Linear11Signed: Conversion to DateTime not supported");
    }

    public decimal ToDecimal(IFormatProvider provider)
    {
      return Convert.ToDecimal(DoubleValue);
    }

    public double ToDouble(IFormatProvider provider)
    {
      return DoubleValue;
    }

    public short ToInt16(IFormatProvider provider)
    {
      // The integer conversions go through Convert on the double value, which rounds and throws
      // OverflowException when the value does not fit the target type.
      return Convert.ToInt16(DoubleValue);
    }

    public int ToInt32(IFormatProvider provider)
    {
      return Convert.ToInt32(DoubleValue);
    }

    public long ToInt64(IFormatProvider provider)
    {
      return Convert.ToInt64(DoubleValue);
    }

    public sbyte ToSByte(IFormatProvider provider)
    {
      return Convert.ToSByte(DoubleValue);
    }

    public float ToSingle(IFormatProvider provider)
    {
      return Value;
    }

    public string ToString(IFormatProvider provider)
    {
      return string.Format(provider, "{0}", DoubleValue);
    }

    public object ToType(Type conversionType, IFormatProvider provider)
    {
      return Convert.ChangeType(DoubleValue, conversionType);
    }

    public ushort ToUInt16(IFormatProvider provider)
    {
      // The sign of the value is the sign of the mantissa, so negatives are rejected with
      // ArithmeticException before Convert is reached.
      if (y < 0) { throw new ArithmeticException(string.Format("Linear11Signed: Cannot convert value {0} to unsigned type", ToSingle(provider))); }
      return Convert.ToUInt16(DoubleValue);
    }

    public uint ToUInt32(IFormatProvider provider)
    {
      if (y < 0) { throw new ArithmeticException(string.Format("Linear11Signed: Cannot convert value {0} to unsigned type", ToSingle(provider))); }
      return Convert.ToUInt32(DoubleValue);
    }

    public ulong ToUInt64(IFormatProvider provider)
    {
      if (y < 0) { throw new ArithmeticException(string.Format("Linear11Signed: Cannot convert value {0} to unsigned type", ToSingle(provider))); }
      return Convert.ToUInt64(DoubleValue);
    }
    #endregion IConvertable Members

    #region Overloads

    /// <summary>
    /// Aligns both operands to the larger exponent by halving the other mantissa, adds, and
    /// renormalizes. For 3 + 1 = (768, -8) + (512, -9): b becomes (256, -8), the sum 1024 is halved
    /// to (512, -7), giving 4.
    /// </summary>
    public static Linear11Signed operator +(Linear11Signed a, Linear11Signed b)
    {
      int ay = a.y;
      int by = b.y;
      int an = a.n;
      int bn = b.n;
      // Integer division truncates toward zero, so the smaller operand loses its low bits while
      // being aligned.
      while (an > bn)
      {
        bn++;
        by /= 2;
      }
      while (bn > an)
      {
        an++;
        ay /= 2;
      }
      ay += by;
      // Two aligned mantissas sum to -2048..2046, so one halving always brings the result back
      // into 11 bits.
      if (ay > 1023 || ay < -1024)
      {
        if (an >= 0xF)
        {
          throw new OverflowException(string.Format("Linear11Signed: Result value out of range: {0}*(2^{1}) + {2}*(2^{3})", a.y, a.n, b.y, b.n));
        }
        an++;
        ay /= 2;
      }
      Linear11Signed c = new Linear11Signed(ay, an);
      c.Normalize();
      return c;
    }

    /// <summary>
    /// Works like addition; the difference of two aligned mantissas lies in -2047..2047, so again
    /// one halving is enough.
    /// </summary>
    public static Linear11Signed operator -(Linear11Signed a, Linear11Signed b)
    {
      int ay = a.y;
      int by = b.y;
      int an = a.n;
      int bn = b.n;
      while (an > bn)
      {
        bn++;
        by /= 2;
      }
      while (bn > an)
      {
        an++;
        ay /= 2;
      }
      ay -= by;
      if (ay > 1023 || ay < -1024)
      {
        if (an >= 0xF)
        {
          throw new OverflowException(string.Format("Linear11Signed: Result value out of range: {0}*(2^{1}) - {2}*(2^{3})", a.y, a.n, b.y, b.n));
        }
        an++;
        ay /= 2;
      }
      Linear11Signed c = new Linear11Signed(ay, an);
      c.Normalize();
      return c;
    }

    /// <summary>
    /// Multiplies the mantissas and adds the exponents, then halves until the product fits. For
    /// 3·3: 768·768 = 589824 at n = -16 is halved ten times to (576, -6), giving 9.
    /// </summary>
    public static Linear11Signed operator *(Linear11Signed a, Linear11Signed b)
    {
      int ay = a.y;
      int by = b.y;
      int an = a.n;
      int bn = b.n;
      ay *= by;
      an += bn;
      while (an < (-16)) { ay /= 2; an++; };
      while (ay > 1023 || ay < -1024)
      {
        if (an >= 0xF)
        {
          throw new OverflowException(string.Format("Linear11Signed: Result value out of range: {0}*(2^{1}) * {2}*(2^{3})", a.y, a.n, b.y, b.n));
        }
        an++;
        ay /= 2;
      }
      Linear11Signed c = new Linear11Signed(ay, an);
      c.Normalize();
      return c;
    }

    public static Linear11Signed operator /(Linear11Signed a, Linear11Signed b)
    {
      // Works on magnitudes and reapplies the combined sign after dividing.
      int sign = 1;
      int ay = a.y;
      int by = b.y;
      int an = a.n;
      int bn = b.n;

      if (ay < 0) { ay *= -1; sign *= -1; };
      if (by < 0) { by *= -1; sign *= -1; };
      while ((by * 1024) > ay && ay != 0) { ay <<= 1; an--; };
      // The dividend is first doubled until it is at least 1024 times the divisor, which keeps
      // precision in the integer quotient. For 9/3 = (576, -6)/(768, -8): eleven doublings give
      // 1179648 at n = -17, the quotient is 1536, the exponent becomes -17 - (-8) = -9, and one
      // halving gives (768, -8) = 3. A zero divisor reaches this division unchanged and raises
      // DivideByZeroException.
      ay /= by;
      ay *= sign;
      an -= bn;
      while (an < (-16)) { ay /= 2; an++; };
      while (ay > 1023 || ay < -1024)
      {
        if (an >= 0xF)
        {
          throw new OverflowException(string.Format("Linear11Signed: Result value out of range: {0}*(2^{1}) / {2}*(2^{3})", a.y, a.n, b.y, b.n));
        }
        an++;
        ay /= 2;
      }
      Linear11Signed c = new Linear11Signed(ay, an);
      c.Normalize();
      return c;
    }

    /// <summary>
    /// Both mantissas are taken as magnitudes before the exponents are aligned, so the result is
    /// never negative.
    /// </summary>
    public static Linear11Signed operator %(Linear11Signed a, Linear11Signed b)
    {
      int ay = a.y;
      int by = b.y;
      int an = a.n;
      int bn = b.n;
      if (ay < 0) { ay *= -1; }
      if (by < 0) { by *= -1; }
      while (an > bn) { ay %= by; ay <<= 1; an--; };
      while (bn > an && by <= ay) { by <<= 1; bn--; };
      if (bn == an) { ay %= by; }
      while (an < (-16)) { ay /= 2; an++; };
      while (ay > 1023 || ay < -1024)
      {
        if (an >= 0xF)
        {
          throw new OverflowException(string.Format("Linear11Signed: Result value out of range: {0}*(2^{1}) % {2}*(2^{3})", a.y, a.n, b.y, b.n));
        }
        an++;
        ay /= 2;
      }
      Linear11Signed c = new Linear11Signed(ay, an);
      c.Normalize();
      return c;
    }

    public static bool operator ==(Linear11Signed a, Linear11Signed b)
    {
      // Two nulls compare equal; a single null compares unequal.
      if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) { return ReferenceEquals(a, b); }
      // Compares the normalized packed words instead of the double values.
      return a.RAW == b.RAW;
    }
    public static bool operator !=(Linear11Signed a, Linear11Signed b)
    {
      return !(a == b);
    }

    public static implicit operator double(Linear11Signed x)
    {
      return x.DoubleValue;
    }

    public static implicit operator float(Linear11Signed x)
    {
      return x.Value;
    }

    public override bool Equals(object obj)
    {
      if (obj.GetType() != this.GetType())
        return false;
      return ((Linear11Signed)obj).RAW == this.RAW;
    }

    public override int GetHashCode()
    {
      // Returns the same RAW word that Equals compares, so equal objects hash alike.
      return this.RAW;
    }
    #endregion Overloads
  }
}
