/*
 * Wraps an SMBus transport so callers can address devices by seven-bit address and plain numeric
 * command codes and word values. The constructor swaps the supplied transport for one built by
 * CltSmbusTransportFactory, hands it the supplied transport's I2CTransport, and sets it to fail
 * rather than retry on NACK. Each read and write follows the same path. An autoConnector scope
 * connects if AutoConnect is set. The address, and where used the command and word, are converted
 * to SMBus types before the transport call runs. If FailOnNack is set and the I2C layer reports a
 * NACK, an Exception is thrown, and the scope then disconnects when AutoConnect is set.
 */
using System;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using PRINOMEX;
using Linear.Common.Interfaces;

namespace Linear.Common.HardwareLibrary
{
    public partial class SmBusUtil : ISmBusUtil, IConnectableTransport
    {
        readonly ISmBusTransport _transport;
        bool _olderDongleCompatibilityMode = false;

        /// <summary>
        /// Create from a ISmBusTransport object; therefore, any ISmBusTransport object can be used (as opposed to a Dc590LibSmBusAdapter object as was required in older software revisions)
        /// </summary>
        public SmBusUtil(ISmBusTransport transport)
        {

            _transport = transport;

            // The field initializer has already run, so the flag is still false here and this
            // branch is taken. The supplied transport is then replaced, and only its I2CTransport
            // is kept.
            if (!_olderDongleCompatibilityMode)
            {
                // The factory transport becomes the one every operation below uses, wired to the
                // caller's I2CTransport object.
                _transport = CltSmbusTransportFactory.CreateDC1613();
                _transport.SetI2CTransport(transport.I2CTransport);

            }

            // Defaults: a NACK makes each operation throw, with no retry. The FailOnNack setter
            // keeps RetryOnNack false as well.
            _transport.FailOnNack = true;
            _transport.RetryOnNack = false;
        }

        public IDc590Device DC590Lib
        {
            get
            {
                return _transport.DC590Lib;
            }
        }

        /// <summary>
        /// Read at the start and end of every operation. When true, each operation opens and closes
        /// its own connection instead of relying on an explicit Connect.
        /// </summary>
        private bool _autoConnect;
        public bool AutoConnect
        {
            get
            {
                return _autoConnect;
            }
            set
            {
                _autoConnect = value;
            }
        }

        /// <summary>
        /// Reports the SMBus transport's own flag, whereas the operations below test
        /// I2CTransport.TransactionNacked to decide whether to throw.
        /// </summary>
        public bool LastTransactionNacked { get { return _transport.TransactionNacked; } }

        public bool FailOnNack
        {
            get { return _transport.FailOnNack; }
            set
            {
                _transport.FailOnNack = value;
                // Setting FailOnNack through this property always turns retrying off, so NACK
                // handling is either throw or ignore.
                _transport.RetryOnNack = false;
            }
        }

        public bool UsePEC
        {
            get { return _transport.UsePec; }
            set { _transport.UsePec = value; }
        }

        public bool TransmitBadPEC
        {
            get { return _transport.TransmitBadPEC; }
            set { _transport.TransmitBadPEC = value; }
        }

        /// <summary>
        /// Each read builds a fresh autoConnector, so a using block over this property connects on
        /// entry and disconnects on exit when AutoConnect is true.
        /// </summary>
        private IDisposable autoConnect
        {
            get { return new autoConnector(this); }
        }


        /// <summary>
        /// Given the SmBusUtil itself, so Connect and Disconnect pass through this class's members
        /// to the inner transport. AutoConnect is read separately in the constructor and in
        /// Dispose. Changing it inside a transaction can therefore leave a connection open or
        /// disconnect one not opened here.
        /// </summary>
        class autoConnector : IDisposable
        {
            readonly IConnectableTransport _transport;
            public autoConnector(IConnectableTransport transport)
            {
                _transport = transport;
                if (_transport.AutoConnect)
                    _transport.Connect();
            }

            /// <summary>
            /// Runs at the end of each using block even when the operation throws on NACK, so an
            /// auto-opened connection is closed on failure too.
            /// </summary>
            public void Dispose()
            {
                if (_transport.AutoConnect)
                    _transport.Disconnect();
            }
        }

        #region IConnectableTransport Members

        public void Connect()
        {
            _transport.Connect();
        }

        public void Connect(int timeoutMs)
        {
            _transport.Connect(timeoutMs);
        }

        public void Disconnect()
        {
            _transport.Disconnect();
        }

        #endregion

        #region ISmBusUtil Members

        public void WriteByte(byte sevenBitAddress, ushort commandCode, byte dataByte)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                _transport.WriteByte(smbusAddress(sevenBitAddress), smbusCommand(commandCode), dataByte);
                // Checked only after the transport call returns. With FailOnNack false a NACK
                // raises nothing, and callers can consult LastTransactionNacked instead.
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Write byte failed (addr:{0} cmd:{1} data:{2})", sevenBitAddress, commandCode, dataByte));

            }
        }

        public void WriteByteNoCommand(byte sevenBitAddress, byte dataByte)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                _transport.WriteByteNoCommand(smbusAddress(sevenBitAddress), dataByte);
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Write byte failed (addr:{0} data:{1})", sevenBitAddress, dataByte));
            }
        }

        public byte ReadByte(byte sevenBitAddress, ushort commandCode)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                byte res = _transport.ReadByte(smbusAddress(sevenBitAddress), smbusCommand(commandCode));
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("getOBDERENDataByte failed (ADR:{0}  CMD:{1})", sevenBitAddress, commandCode));

                // Returned from inside the using block, so the auto-disconnect happens after the
                // value has been read.
                return res;
            }
        }

        public void WriteWord(byte sevenBitAddress, ushort commandCode, ushort dataWord)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                _transport.WriteWord(smbusAddress(sevenBitAddress), smbusCommand(commandCode), smbusWord(dataWord));
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Write word failed (addr:{0}  cmd:{1}, data:{2})", sevenBitAddress, commandCode, dataWord));
            }
        }

        public ushort ReadWord(byte sevenBitAddress, ushort commandCode)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                // The transport yields an SMBus word; EntireWord gives it back as one ushort.
                ushort res = _transport.ReadWord(smbusAddress(sevenBitAddress), smbusCommand(commandCode)).EntireWord;
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("getOBDERENDataWord failed (ADR:{0}  CMD:{1})", sevenBitAddress, commandCode));
                return res;
            }
        }

        #region sendByte

        public void SendByte(byte sevenBitAddress, byte byteToSend)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                _transport.SendByte(smbusAddress(sevenBitAddress), byteToSend);
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Send byte failed (addr:{0}  data:{1}", sevenBitAddress, byteToSend));
            }
        }

        #endregion

        public byte[] BlockRead(byte sevenBitAddress, ushort commandCode)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                byte[] res = _transport.BlockRead(smbusAddress(sevenBitAddress), smbusCommand(commandCode));
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Block read failed (addr:{0}  cmd:{1}", sevenBitAddress, commandCode));
                return res;
            }
        }

        public byte[] ReadFixedBlock(byte sevenBitAddress, ushort commandCode, int numDataBytes)
        {
            // Starts empty, but a NACK with FailOnNack set throws before the return, so callers
            // only ever receive the transport's result.
            byte[] res = new byte[0];

            using (autoConnect)
            {
                connectState(sevenBitAddress);

                res = _transport.ReadFixedBlock(smbusAddress(sevenBitAddress), smbusCommand(commandCode), numDataBytes);

                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Block read failed (addr:{0}  cmd:{1}", sevenBitAddress, commandCode));
            }

            return res;
        }

        public void WriteBlock(byte sevenBitAddress, ushort commandCode, byte[] block)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                _transport.BlockWrite(smbusAddress(sevenBitAddress), smbusCommand(commandCode), block);
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Block write failed (addr:{0}  cmd:{1}", sevenBitAddress, commandCode));
            }
        }

        public uint Read32(byte sevenBitAddress, ushort commandCode)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                var temp= _transport.Read32(smbusAddress(sevenBitAddress), smbusCommand(commandCode));
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Read32 failed (addr:{0} cmd:{1}", sevenBitAddress, commandCode));
                return temp;
            }
        }

        public void Write32(byte sevenBitAddress, ushort commandCode, uint value)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                _transport.Write32(smbusAddress(sevenBitAddress), smbusCommand(commandCode), value);
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Block write failed (addr:{0}  cmd:{1}", sevenBitAddress, commandCode));
            }
        }

        public void RawBlockWrite(byte sevenBitAddress, ushort cmdCode, byte[] data)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                _transport.RawBlockWrite(smbusAddress(sevenBitAddress), smbusCommand(cmdCode), data);
                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Block write failed (addr:{0}  cmd:{1}", sevenBitAddress, cmdCode));
            }
        }

        public void SendCommand(byte sevenBitAddress, ushort commandCode)
        {
            using (autoConnect)
            {
                connectState(sevenBitAddress);
                // Goes through ExtendedCmdHelper with the inner transport instead of a transport
                // method; the NACK check afterwards works the same way.
                ExtendedCmdHelper.SendCommand(_transport, smbusAddress(sevenBitAddress), smbusCommand(commandCode));

                if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
                    throw new Exception(String.Format("Send command failed (addr:{0}  cmd:{1}", sevenBitAddress, commandCode));
            }
        }

        #endregion

        #region Private/helper functions

        private SmBusAddress smbusAddress(byte sevenBitAddress)
        {
            // Shifts the seven-bit address into the upper bits of the address byte, leaving bit 0
            // clear, so 0x50 becomes 0xA0. Bit 7 of the input is lost in the byte cast, so 0xD0
            // also becomes 0xA0.
            return new SmBusAddress((byte)(sevenBitAddress << 1));
        }

        private SmBusCommand smbusCommand(ushort commandCode)
        {
            // The full ushort command code is passed on unchanged, so values above 0xFF reach the
            // transport as given.
            return new SmBusCommand(commandCode);
        }

        private SmBusWord smbusWord(ushort wordValue)
        {
            return new SmBusWord(wordValue);
        }

        /// <summary>
        /// Called at the start of every transaction with the target address. Its body is empty, so
        /// the call has no effect.
        /// </summary>
        private void connectState(byte sevenBitAddress)
        {
        }

        #endregion
    }
}
