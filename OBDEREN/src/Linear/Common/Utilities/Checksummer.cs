using System;
using System.IO;

namespace Linear.Common.Utilities
{
    /// <summary>
    ///         Tell us how to:
    ///             Create checksummer
    ///             Add data bytes
    ///             Get checksum value 
    /// </summary>
    public class Checksummer
    {
        /// <summary>
        /// Checksum for the first 16 bits, which does actually get included in the file
        /// </summary>
        private UInt16 _checksum16;

        private UInt32 _checksum32;

        /// <summary>
        /// Backup on data file
        /// </summary>
        private FileStream _file;

        #region Constructors

        /// <summary>
        /// No Backup copy f/ PRG file
        /// </summary>
        public Checksummer()
            : this(null)
        {
        }

        /// <summary>
        /// Setup with backup file of checksummed data
        /// </summary>
        /// <param name="fs"></param>
        public Checksummer(FileStream fs)
        {
            _file = fs;
            Clear();
        }


        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Return the computed checksum
        /// 
        /// Note: The only part of the 32bit, 64bit (no 64 bit support effort made) results that is valid -- is the lower 16 bits
        ///     The MathEngineV2 ignores the rest, and there is no reason to include it in the stream.
        /// </summary>
        public UInt16 ChecksumValue
        {
            get
            {
                // Two's complement of the 16-bit sum: the data sum plus this value wraps to zero.
                // Bytes 0x01 and 0x02 sum to 0x0003, and the value is 0xFFFD.
                return (UInt16)(~_checksum16 + 1);
            }
        }

        /// <summary>
        /// Add Raw Byte
        /// </summary>
        /// <param name="b"></param>
        public void AddByte(byte b)
        {
            // When a backup stream is given, every summed byte is also written to it, in the same
            // order.
            if (_file != null)
                _file.WriteByte(b);

            _checksum32 += b;
            // The addition wraps modulo 65536 without an exception; 0xFFFF plus 0x01 gives 0x0000.
            _checksum16 += b;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Clear Checksum
        /// </summary>
        private void Clear()
        {
            _checksum32 = _checksum16 = 0x0000;
        }

        #endregion Private Methods
    }
}
