using System;
using System.Collections.Generic;

namespace Linear.Common.Interfaces
{
    /// <summary>
    /// A class to calculate the SMBus PEC 
    /// </summary>
    public class PECCalc
    {
        /// <summary>
        /// The table is static and shared, yet every constructor rebuilds it, including the one run
        /// for the static instance; each build writes the same values.
        /// </summary>
        static byte[] lookup = new byte[256];
        private static PECCalc msInstance = new PECCalc();

        private bool mComputeBadTxPEC;

        /// <summary>
        /// Per-instance buffer for the AddByte/Clear API; the shared Instance means callers using
        /// that buffer share it.
        /// </summary>
        private List<byte> bytes;

        /// <summary>
        /// Default constructor
        /// </summary>
        public PECCalc()
        {
            bytes = new List<byte>();
            mCompute8BitLookup();
        }

        public static PECCalc Instance
        {
            get
            {
                return PECCalc.msInstance;
            }	
        }


        public bool ComputeBadTxPEC
        {
            get
            {
                return mComputeBadTxPEC;
            }
            set
            {
                mComputeBadTxPEC = value;
            }
        }
        /// <summary>
        /// Compute the PEC for the given byte.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public byte GetTxPEC(byte b)
        {
            return GetTxPEC(new byte[] { b });
        }

        public byte GetTxPEC()
        {
            return GetTxPEC(bytes.ToArray());
        }

        public byte GetTxPEC(byte[] bytes)
        {
            byte txP = GetRxPEC(bytes);
            if (mComputeBadTxPEC)
            {
                // With ComputeBadTxPEC set, the transmit PEC is inverted so it never matches the
                // correct value, letting tests check that a device rejects bad PEC. Received PEC
                // is never inverted.
                return (byte)~txP;
            }

            return txP;
        }

        public byte GetRxPEC(byte b)
        {
            return GetRxPEC(new byte[] { b });
        }

        public byte GetRxPEC()
        {
            return GetRxPEC(bytes.ToArray());
        }

        public byte GetRxPEC(byte[] bytes)
        {
            return mLookupPEC8(bytes);
        }
        /// <summary>
        /// Carry out calculations of the Packet Error Code for a single byte.
        /// 
        /// Returns the Packet Error Code (PEC) of a byte.
        /// The PEC is used to verify that communications are successful
        /// between the CSMB and CSMB Device.
        /// 
        /// Make any comparisons to the PEC on the receive end of a transfer i.e.
        /// for writes, check within the CSMB Device, for reads, perform the test
        /// within CSMB.
        /// 
        /// This code is to be checked against the mathematical algorithm
        /// derived from the CSMB Specification - ie. do NOT use a lookup table.
        /// </summary>
        /// <param name="b">The byte to compute the PEC of.</param>
        /// <returns>The calculated PEC.</returns>
        public byte mComputePEC(byte b)
        {
            return mComputePEC(new byte[] { b });
        }

        /// <summary>
        /// Bitwise CRC-8 with polynomial x^8+x^2+x+1 (0x07), starting from 0 with no final XOR. For
        /// example, the single byte 0x01 gives 0x07.
        /// </summary>
        public byte mComputePEC(byte[] bytes)
        {
            byte crc = 0;

            for (int j = 0; j < bytes.Length; j++)
            {
                crc ^= bytes[j];

                for (int i = 0; i < 8; ++i)
                {
                    if ((crc & 0x80) == 0x80)
                        crc = (byte)((crc << 1) ^ 0x07);
                    else
                        crc <<= 1;
                }
            }
            return crc;
        }

        public void Clear()
        {
            bytes.Clear();
        }

        public void AddByte(byte b)
        {
            bytes.Add(b);
        }
        /// <summary>
        /// Create a 256*byte lookup table.
        /// </summary>
        void mCompute8BitLookup()
        {
            // The counter is UInt16 because a byte counter would wrap at 255 and never end the
            // loop.
            for (UInt16 i = 0; i <= 255; i++)
            {
                lookup[i] = mComputePEC((byte)i);
            }
        }
        /// <summary>
        /// Returns the Packet Error Code (PEC) of a series of bytes.
        /// The PEC is used to verify that communications are successful
        /// between the CSMB and CSMB Device.
        /// 
        /// Make any comparisons to the PEC on the receive end of a transfer i.e.
        /// for writes, check within the CSMB Device, for reads, perform the test
        /// within CSMB.
        /// 
        /// This code relies on the lookup table.
        /// </summary>
        /// <param name="bytes"> The byte array to be converted to PEC.</param>
        /// <returns>The calculated PEC for the sequence of bytes.</returns>
        byte mLookupPEC8(byte[] bytes)
        {
            byte crc = 0;

            for (int j = 0; j < bytes.Length; j++)
            {
                crc ^= bytes[j];
                // Because the running CRC is XORed with the next byte before the lookup, looking
                // up the single-byte CRC of that value equals running the eight bitwise steps, so
                // this matches mComputePEC. An empty array gives 0.
                crc = lookup[crc];
            }
            return crc;
        }
    }
}
