using System;

namespace Linear.Common.HardwareLibrary
{
    public partial class SmBusUtil
    {
        /// <summary>
        /// Writes a block of a length both sides know, with no length byte on the bus (the
        /// counterpart of ReadFixedBlock).
        /// </summary>
        public void WriteFixedBlock(byte sevenBitAddress, ushort commandCode, byte[] block)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                _transport.WriteFixedBlock(smbusAddress(sevenBitAddress), smbusCommand(commandCode), block);
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Block write failed (addr:{0}  cmd:{1}", sevenBitAddress, commandCode));
            }
        }
    }
}
