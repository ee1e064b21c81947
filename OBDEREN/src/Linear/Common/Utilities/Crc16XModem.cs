namespace Linear.Common.Utilities
{
    /// <summary>
    /// CRC-16/XMODEM: polynomial 0x1021, most significant bit first, register preset to 0.
    /// </summary>
    public class Crc16XModem
    {
        public ushort GetCrc(byte[] bytes)
        {
            ushort crc = 0;
            foreach (byte b in bytes)
            {
                crc ^= (ushort)(b << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
