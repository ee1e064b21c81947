using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces
{
    /// <summary>
    /// Holds 16-bit words and remembers the byte order used to convert between them and bytes.
    /// </summary>
    public class WordData
    {

        #region variables
        private ushort[] data;
        private bool bigEndean;
        #endregion
        /// <summary>
        /// creates a new instance of the WordData class.
        /// </summary>
        /// <param name="data">An array of ushorts'</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WordData(ushort[] data)
        {
            // The array is stored by reference, not copied. BigEndean stays false here, so
            // ByteData writes the low byte first.
            this.Data = data;
        }

        /// <summary>
        /// creates a new instance of the WordData class.
        /// </summary>
        /// <param name="byteData">An array of bytes.  It is assumed that they
        /// are stored LSB first, and that the array can be divided by two.
        /// As in data = byteData.Length / 2.  if it can't be divided by two,
        /// an Application exception is thrown.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WordData(byte[] byteData)
        {
            // A null or empty buffer is rejected with ArgumentNullException in both cases. The
            // single string passed becomes the parameter name, not the message.
            if (byteData == null || byteData.Length == 0)
            {
                throw new ArgumentNullException("WordData - " +
                   "Byte Data may not be null or zero length");
            }
            // An odd length would leave a trailing byte with no partner.
            if (byteData.Length % 2 == 1)
            {
                throw new ApplicationException("WordData - " +
                    "Array length of Byte Data must be divisible by two");
            }
            data = new ushort[byteData.Length / 2];
            for (int i = 0; i < byteData.Length; i += 2)
            {
                // Little-endian: the bytes 0x34, 0x12 give the word 0x1234.
                data[i / 2] = (ushort)(byteData[i] |
                                         (byteData[i + 1] << 8));
            }
            bigEndean = false;
        }

        /// <summary>
        /// creates a new instance of the WordData class.
        /// </summary>
        /// <param name="byteData">An array of bytes.  It is assumed that they
        /// are stored LSB first, which is now unless 
        /// otherwise Specified.  <br />    
        /// 
        /// If the array cannot be divided by two, i.e.,
        /// as in data = byteData.Length / 2, then <br />
        /// an Application exception is thrown.
        /// </param>
        /// <param name="bigEndean">The ordering of bytes for the input data. 
        /// True means Most significant byte is on Left. <br />
        /// False means Least significant byte is on Left</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WordData(byte[] byteData, bool bigEndean)
        {
            if (byteData == null || byteData.Length == 0)
            {
                throw new ArgumentNullException("WordData - " +
                   "Byte Data may not be null or zero length");
            }
            if (byteData.Length % 2 == 1)
            {
                throw new ApplicationException("WordData - " +
                    "Array length of Byte Data must be divisible by two");
            }
            // Word i is built from bytes 2i and 2i+1. The order flag only chooses which of the two
            // is the high byte.
            data = new ushort[byteData.Length / 2];
            for (int i = 0; i < byteData.Length; i += 2)
            {
                if (bigEndean)
                {
                    // i.e., most significant on Left, Least significant on Right
                    data[i / 2] = (ushort)(byteData[i + 1] |
                                          (byteData[i] << 8));
                }
                else
                {
                    // i.e., Least significant on Left, Most Significant on Right
                    data[i / 2] = (ushort)(byteData[i] |
                                          (byteData[i + 1] << 8));
                }
            }
            // The flag is stored so that ByteData writes bytes back in the same order they were
            // read.
            this.bigEndean = bigEndean;
        }

        /// <summary>
        /// Gets/sets the value set by the user in the constructor.<br />
        /// Byte data is stored either Least significant first and most
        /// significant last.<br />
        /// or Most significant byte first, Least significant byte second.<br />
        /// </summary>
        public bool BigEndean
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bigEndean; }
            // Changing this after construction does not reorder Data. It only affects the order
            // ByteData produces.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { bigEndean = value; }
        }

        /// <summary>
        /// Returns the data stored in this class.
        /// </summary>
        public ushort[] Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { data = value; }
        }

        /// <summary>
        /// Returns the data stored in this class as byte array.
        /// </summary>
        public byte[] ByteData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                byte[] retVal = null;
                // Returns null when Data has been set to null.
                if (data != null)
                {
                    retVal = new byte[data.Length * 2];
                    for (int i = 0; i < retVal.Length; i += 2)
                    {
                        if (bigEndean)
                        {
                            // Big-endian output: the word 0x1234 becomes 0x12, 0x34.
                            retVal[i] = (byte)((data[i / 2] >> 8) & 0xFF);
                            retVal[i + 1] = (byte)(data[i / 2] & 0xFF);
                        }
                        else
                        {
                            retVal[i + 1] = (byte)((data[i / 2] >> 8) & 0xFF);
                            retVal[i] = (byte)(data[i / 2] & 0xFF);
                        }
                    }
                }
                return retVal;
            }
        }
    }
}
