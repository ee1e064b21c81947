using System;
using System.Collections.Generic;
using System.Text;

namespace Linear.Common.UserInputValidators
{
    public class HexUtils
    {
        /// <summary>
        /// Converts a series of bytes into an ASCII-safe hexadecimal string, i.e. 0x10, 0x11, 0x12 (raw bytes) will be converted to 0x101112
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string RawBytesToHexString(byte[] bytes)
        {
            // The output is built from this copy, so the caller's array is only read.
            byte[] tmpBytes = new byte[bytes.Length];

            //Create a copy of the byte array (Arrays are passed by reference in C#!):
            bytes.CopyTo(tmpBytes, 0);

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("0x");

            
            
            // Each byte becomes exactly two upper-case digits, so leading zero bytes stay, e.g.
            // {0x00, 0x0A} gives "0x000A"; an empty array gives just "0x".
            for (int i = 0; i < bytes.Length; ++i)
            {
                sb.AppendFormat("{0:X2}", tmpBytes[i]);
                    
            }

            return sb.ToString();

        }
    }
}
