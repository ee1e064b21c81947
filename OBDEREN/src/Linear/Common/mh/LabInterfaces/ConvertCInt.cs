/*
 * Holds an int that can be built from a decimal string or a "0x"-prefixed hex string, and prints
 * it back in either form.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces
{
    /// <summary>
    /// ConvertCInt class.  Class to convert Hex to Decimal and vice versa
    /// </summary>
    public class ConvertCInt
    {
        private int value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConvertCInt(int value)
        {
            this.value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConvertCInt(string szValue)
        {
            // Lowering the case first lets an upper-case "0X" prefix match too. A null argument
            // throws here.
            string szBuf = szValue.ToLower();
            szBuf = szBuf.Trim();
            if (szBuf.StartsWith("0x"))
            {
                szBuf = szBuf.Substring(2);
                // AllowHexSpecifier accepts digits only, so the prefix is stripped first. Hex is
                // read as a 32-bit pattern: "0xFFFFFFFF" gives -1.
                value = Int32.Parse(szBuf, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            else
            {
                // Without a prefix the default integer style applies, which allows a leading sign
                // and follows the current culture.
                value = Int32.Parse(szBuf);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ToHex()
        {
            // "X" gives upper-case digits with no padding: 255 gives "0xFF" and -1 gives
            // "0xFFFFFFFF".
            return String.Format("0x{0:X}",this.value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ToDecimal()
        {
            // "D" keeps the sign, so -5 gives "-5".
            return String.Format( "{0:D}",this.value);
        }

        public int Value  
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return this.value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{ this.value = value; }
        }

    }
}
