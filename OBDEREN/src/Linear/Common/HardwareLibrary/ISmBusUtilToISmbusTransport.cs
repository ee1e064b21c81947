/*
 * Adapts an ISmBusUtil to the ISmBusTransport interface, so code written against the transport can
 * drive the util. Implemented reads and writes unwrap SmBusAddress to its seven-bit address and
 * SmBusCommand to its command byte, then forward the call; word values are wrapped or unwrapped
 * through SmBusWord. Nack status comes from the util's last-transaction flag, and nack policy and
 * bus locking return fixed answers. Many other members throw NotImplementedException when called,
 * so callers must keep to the forwarded subset.
 */
using System;
using System.Collections.Generic;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.I2C;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace Linear.Common.HardwareLibrary
{
    public class ISmBusUtilToISmbusTransport : ISmBusTransport
    {
        /// <summary>
        /// Every forwarded call and nack query goes through this util, and it is not null-checked
        /// at construction.
        /// </summary>
        private ISmBusUtil _smbusUtil;

        public ISmBusUtilToISmbusTransport(ISmBusUtil util)
        {
            _smbusUtil = util;
        }

        #region Unimplemented ISmBusTransport members

        /// <summary>
        /// These settings throw on both get and set, so callers cannot toggle packet error
        /// checking, logging or legacy block reads through this adapter.
        /// </summary>
        public bool UsePec
        {
            get { throw new NotImplementedException(); } 
            set { throw new NotImplementedException(); }
        }

        public bool Logging { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public bool UseLegacyBlockReads { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }

        #endregion

        #region Implemented members

        /// <summary>
        /// AnyNack, TransactionNacked and TransactionSuccess all read the same flag, so success is
        /// just its negation and reflects only the most recent util transaction.
        /// </summary>
        public bool AnyNack
        {
            get { return _smbusUtil.LastTransactionNacked; }
        }

        public bool TransactionSuccess
        {
            get { return !_smbusUtil.LastTransactionNacked; }
        }

        public bool TransactionNacked { get { return _smbusUtil.LastTransactionNacked; } }

        #endregion

        #region Unused members

        public bool DongleIsDc1613Type
        {
            get { throw new NotImplementedException(); }
        }

        public IDc590Device DC590Lib
        {
            get { throw new NotImplementedException(); }
        }

        public II2CTransport I2CTransport
        {
            get { throw new NotImplementedException(); }
        }

        public bool TransmitBadPEC
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Fixed policy: reads report fail-on-nack as true and retry as false, and assignments are
        /// silently ignored.
        /// </summary>
        public bool FailOnNack { get { return true; } set {} }
        public bool RetryOnNack { get { return false; } set { } }
        public byte LastReadPec { get { throw new NotImplementedException(); } }
        public byte LastWritePec { get { throw new NotImplementedException(); } }

        #endregion

        #region Unimplemented functions

        public void SetI2CTransport(II2CTransport transport) { throw new NotImplementedException(); }
        public void QuickCommand(SmBusAddress address, bool read) { throw new NotImplementedException(); }
        public void SendByte(SmBusAddress address, byte byteToSend) { throw new NotImplementedException(); }
        public bool PingTCA9545(PmBusAddress addr) { throw new NotImplementedException(); }
        public byte ReceiveByte(SmBusAddress address) { throw new NotImplementedException(); }
        public SmBusWord ProcessCall(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite) { throw new NotImplementedException(); }
        public void BlockWrite(SmBusAddress address, SmBusCommand command, byte[] data) { throw new NotImplementedException(); }

        #endregion

        #region Implemented functions

        /// <summary>
        /// Connection calls forward directly to the util, while Purge does nothing.
        /// </summary>
        public void Connect() { _smbusUtil.Connect(); }
        public void Connect(Int32 timeoutMs) { _smbusUtil.Connect(timeoutMs); }
        public void Disconnect() { _smbusUtil.Disconnect(); }
        public void Purge()
        {
            //Unimplemented!
        }

        /// <summary>
        /// Pings the given address to determine if a device is responding on that address.
        /// </summary>
        /// <param name="addr">The address to ping</param>
        /// <returns>If True, a device is responding at that address.</returns>
        public bool Ping(PmBusAddress addr)
        {
            // Reads one byte at command 0 from the seven-bit address; any exception, not only a
            // nack, is reported as no device.
            try
            {
                _smbusUtil.ReadByte(addr.SevenBitAddress, 0);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Unimplemented even with raw layer above!

        public void SameGroupWriteByteCommand(List<SmBusAddress> addresses, SmBusCommand cmd, byte value)
        {
            throw new NotImplementedException();
        }

        public void SimReceivedString(string result)
        {
            throw new NotImplementedException();
        }

        public byte ReadARA()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Locking always reports success and unlocking does nothing, so callers that lock before a
        /// transaction go ahead with no coordination.
        /// </summary>
        public void UnlockBus(PmBusAddress address) { }
        public Boolean LockBus(PmBusAddress address, UInt16 priority) { return true; }
        public List<PmBusAddress> EnumerateBus() { throw new NotImplementedException(); }
        public List<PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses) { throw new NotImplementedException(); }
        public List<PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses, List<byte> tca95457BitAddresses) { throw new NotImplementedException(); }

        public byte[] BlockWriteBlockReadProcessCall(PmBusAddress mAddress, CltPmbusCommand pagePlus, byte[] blockWrite)
        {
            throw new NotImplementedException();
        }

        public void SMBAlertMaskWrite(PmBusAddress mAddress, SmBusCommand cmd, byte valToWrite)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Block and word functions
        
        /// <summary>
        /// Block calls pass the seven-bit address and raw command byte, and numDataBytes and arrays
        /// go through unchanged.
        /// </summary>
        public byte[] ReadFixedBlock(SmBusAddress address, SmBusCommand cmd, int numDataBytes)
        {
            return _smbusUtil.ReadFixedBlock(address.SevenBitAddress, cmd.Command, numDataBytes);
        }

        public void WriteFixedBlock(SmBusAddress address, SmBusCommand cmd, byte[] block)
        {
            _smbusUtil.WriteFixedBlock(address.SevenBitAddress, cmd.Command, block);
        }

        public void GroupCommand(List<CommandWriteInfo> commandWrites)
        {
            throw new NotImplementedException();
        }

        public uint Read32(SmBusAddress address, SmBusCommand cmd)
        {
            return _smbusUtil.Read32(address.SevenBitAddress, cmd.Command);
        }

        public void Write32(SmBusAddress address, SmBusCommand cmd, uint valToWrite)
        {
            _smbusUtil.Write32(address.SevenBitAddress, cmd.Command, valToWrite);
        }

        public byte ReadByte(SmBusAddress address, SmBusCommand command)
        {
            return _smbusUtil.ReadByte(address.SevenBitAddress, command.Command);
        }

        public SmBusWord ReadWord(SmBusAddress address, SmBusCommand command)
        {
            // The raw word from the util is wrapped in SmBusWord; WriteWord does the reverse
            // through EntireWord.
            return new SmBusWord(_smbusUtil.ReadWord(address.SevenBitAddress, command.Command));
        }

        public void WriteByte(SmBusAddress address, SmBusCommand command, byte byteToWrite)
        {
            _smbusUtil.WriteByte(address.SevenBitAddress, command.Command, byteToWrite);
        }

        /// <summary>
        /// Sends a byte with no command code, addressed by the seven-bit address only.
        /// </summary>
        public void WriteByteNoCommand(SmBusAddress address, byte byteToWrite)
        {
            _smbusUtil.WriteByteNoCommand(address.SevenBitAddress, byteToWrite);
        }

        public void WriteWord(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite)
        {
            _smbusUtil.WriteWord(address.SevenBitAddress, command.Command, wordToWrite.EntireWord);
        }

        public void RawBlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
        {
            _smbusUtil.RawBlockWrite(address.SevenBitAddress, command.Command, data);
        }

        public byte[] BlockRead(SmBusAddress address, SmBusCommand command)
        {
            return _smbusUtil.BlockRead(address.SevenBitAddress, command.Command);
        }

        #endregion
    }
}
