namespace Linear.Common.Utilities
{
    /// <summary>
    /// CRC-16/CCITT, polynomial 0x1021, bits taken most significant first, register preset to
    /// 0xFFFF and no augmentation: the form commonly (and wrongly) sold as CCITT, hence "Bad".
    /// </summary>
    public static class Crc16Ccitt
    {
        public static ushort CalculateCrcBad(byte[] bytes, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= (ushort)(bytes[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
