namespace Linear.common.mh.LabInterfaces
{
    /// <summary>
    /// Running CRC-32 (IEEE 802.3: reflected polynomial 0xEDB88320, preset and final inversion
    /// 0xFFFFFFFF) over the command bytes an LTPROD production file carries.
    /// </summary>
    public class LtprodCrc
    {
        private uint _register = 0xFFFFFFFF;

        public void AddByte(byte value)
        {
            _register ^= value;
            for (int bit = 0; bit < 8; bit++)
            {
                _register = (_register & 1) != 0 ? (_register >> 1) ^ 0xEDB88320 : _register >> 1;
            }
        }

        /// <summary>
        /// CRC of the bytes added so far.
        /// </summary>
        public uint Crc
        {
            get { return ~_register; }
        }
    }
}
