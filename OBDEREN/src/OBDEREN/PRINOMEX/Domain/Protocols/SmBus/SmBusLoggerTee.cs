namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    using System.Collections.Generic;
    using Diagnostics = System.Diagnostics;

    using I2C = Domain.Protocols.I2C;
    using PmBus = Domain.Protocols.PmBus;

    /// <summary>
    /// A transport implementation that wraps another SmBus object and provides
    /// methods to log activity to the trace output.
    /// </summary>
    public class SmBusLoggerTee : ISmBusTransport
    {
        #region FIELDS    

        /// <summary>
        /// The wrapped transport that performs the actual bus operations.
        /// </summary>
        private ISmBusTransport _realTransport = null;

        /// <summary>
        /// Started in the private constructor, so it runs for the tee's whole lifetime; nothing
        /// shown here reads it.
        /// </summary>
        private Diagnostics.Stopwatch _stopWatch;

        #endregion            

        #region PROPERTIES

        /// <summary>
        /// Gets or sets a value that indicates whether the SM bus transport is configured to use
        /// packet error codes.
        /// </summary>
        public bool UsePec
        {
            // Every setting is stored on the wrapped transport, so changing it through the tee
            // also changes it for anyone holding the real transport directly.
            get { return _realTransport.UsePec; }
            set { _realTransport.UsePec = value; }
        }

        /// <summary>
        /// Forwarded like UsePec; TransportUtil toggles this through the interface, so a tee and
        /// its wrapped transport always agree on the mode.
        /// </summary>
        public bool UseLegacyBlockReads
        {
            get { return _realTransport.UseLegacyBlockReads; }
            set { _realTransport.UseLegacyBlockReads = value; }
        }

        public bool Logging
        {
            get { return _realTransport.Logging; }
            set { _realTransport.Logging = value; }
        }
        /// <summary>
        /// Read-only pass-through; the tee never records NACKs of its own, so this reflects only
        /// what the wrapped transport observed.
        /// </summary>
        public bool AnyNack
        {
            get { return _realTransport.AnyNack; }
        }

        /// <summary>
        /// Gets a value indicating whether the transaction is successful (no NACKs received).
        /// </summary>
        public bool TransactionSuccess
        {
            get { return _realTransport.TransactionSuccess; }
        }

        /// <summary>
        /// Reports the wrapped transport's state from its last transaction, not anything the tee
        /// itself saw.
        /// </summary>
        public bool TransactionNacked
        {
            get { return _realTransport.TransactionNacked; }
        }

        public bool DongleIsDc1613Type
        {
            get { return _realTransport.DongleIsDc1613Type; }
        }

        /// <summary>
        /// Exposes the wrapped transport's device object directly, so calls made on it bypass the
        /// tee and are never traced.
        /// </summary>
        public Linear.Common.IDc590Device DC590Lib
        {
            get { return _realTransport.DC590Lib; }
        }

        /// <summary>
        /// Traffic sent straight through this I2C transport bypasses the tee and produces no trace
        /// line.
        /// </summary>
        public I2C.II2CTransport I2CTransport
        {
            get { return _realTransport.I2CTransport; }
        }

        /// <summary>
        /// Setter forwards to the wrapped transport; the tee adds no PEC handling of its own.
        /// </summary>
        public bool TransmitBadPEC
        {
            get { return _realTransport.TransmitBadPEC; }
            set { _realTransport.TransmitBadPEC = value; }
        }

        public bool FailOnNack
        {
            get { return _realTransport.FailOnNack; }
            set { _realTransport.FailOnNack = value; }
        }

        public bool RetryOnNack
        {
            get { return _realTransport.RetryOnNack; }
            set { _realTransport.RetryOnNack = value; }
        }

        public byte LastReadPec
        {
            get { return _realTransport.LastReadPec; }
        }

        public byte LastWritePec
        {
            get { return _realTransport.LastWritePec; }
        }

        /// <summary>
        /// Returns an empty string when PEC is off, so a message built with it gains no suffix;
        /// with PEC on and LastReadPec 0x3C it yields " PEC:0x3C".
        /// </summary>
        private string pecReadString
        {
            get
            {
                // Checks the wrapped transport's current UsePec at the moment of formatting, not
                // when the transfer began.
                if (!_realTransport.UsePec)
                {
                    return string.Empty;
                }
                return $" PEC:0x{_realTransport.LastReadPec:X2}";
            }
        }
        /// <summary>
        /// Write-side counterpart of pecReadString, formatted from LastWritePec, e.g. " PEC:0x07".
        /// </summary>
        private string pecWriteString
        {
            get
            {
                if (!_realTransport.UsePec)
                {
                    return string.Empty;
                }
                return $" PEC:0x{_realTransport.LastWritePec:X2}";
            }
        }
        #endregion PROPERTIES

        /// <summary>
        /// Initializes a new instance of the <see cref="SmBusLoggerTee"/> class.
        /// </summary>
        /// <param name="realTransport">An existing SmBus transport.</param>
        public SmBusLoggerTee(ISmBusTransport realTransport)
            : this()
        {
            // The tee does not check for null here; a null transport only fails on the first
            // forwarded call.
            _realTransport = realTransport;
        }

        /// <summary>
        /// Private so every instance has a wrapped transport; the public constructor chains here
        /// first to create and start the stopwatch.
        /// </summary>
        private SmBusLoggerTee()
        {
            _stopWatch = new Diagnostics.Stopwatch();
            _stopWatch.Start();
        }

        public void SetI2CTransport(I2C.II2CTransport transport)
        {
            _realTransport.SetI2CTransport(transport);
        }

        /// <summary>
        /// Sends the 7-bit address on the bus with the read/write bit set appropriately.
        /// </summary>
        /// <param name="address">We should always get a 7-bit address passed in.</param>
        /// <param name="read">Indicates whether this is a write or a read.</param>
        public void QuickCommand(SmBusAddress address, bool read)
        {
            _realTransport.QuickCommand(address, read);
        }

        /// <summary>
        /// Sends a byte on the bus to the specific address.
        /// </summary>
        /// <param name="address">The 7-bit address of the destination.</param>
        /// <param name="byteToSend">The byte to send.</param>
        public void SendByte(SmBusAddress address, byte byteToSend)
        {
            // The transfer runs first and the trace line follows, so a transfer that throws is
            // never logged.
            _realTransport.SendByte(address, byteToSend);
            // Single-space gaps and 0x-prefixed two-digit hex fields give lines like "TX:> S
            // [0x40]   D [0x03]".
            this.printLogMessage($"TX:> S [0x{address.SevenBitAddress:X2}]   D [0x{byteToSend:X2}]");
        }

        /// <summary>
        /// Receives a byte over the SM bus.
        /// </summary>
        /// <param name="address">The address of the sending device.</param>
        /// <returns>
        /// The byte read from the SM bus.
        /// </returns>
        public byte ReceiveByte(SmBusAddress address)
        {
            // Passed through without a trace line, unlike SendByte.
            return _realTransport.ReceiveByte(address);
        }

        /// <summary>
        /// Reads a single byte from the given address on the SM bus.
        /// </summary>
        /// <param name="address">The 7-bit address of the SM bus device.</param>
        /// <param name="command">The command to write to the SM bus device.</param>
        /// <returns>
        /// The SM bus byte read.
        /// </returns>
        public byte ReadByte(SmBusAddress address, SmBusCommand command)
        {
            // The byte read is kept before logging and returned unchanged; the trace line leaves
            // out the value itself.
            var result = _realTransport.ReadByte(address, command);
            this.printLogMessage($"TX:> S [0x{address.SevenBitAddress:X2}]   CMD [0x{command.Command:X2}]   Rd   A");
            return result;
        }

        /// <summary>
        /// Reads a single word from the given address on the SM bus.
        /// </summary>
        /// <param name="address">The 7-bit address of the SM bus device.</param>
        /// <param name="command">The command to write to the SM bus device.</param>
        /// <returns>
        /// The SM bus word read.
        /// </returns>
        public SmBusWord ReadWord(SmBusAddress address, SmBusCommand command)
        {
            var result = _realTransport.ReadWord(address, command);
            // Same text as ReadByte, so a word read and a byte read look alike in the trace.
            printLogMessage($"TX:> S [0x{address.SevenBitAddress:X2}]   CMD [0x{command.Command:X2}]   Rd   A");
            return result;
        }

        /// <summary>
        /// Writes a single byte to the given address on the SM bus.
        /// </summary>
        /// <param name="address">The 7-bit address of the SM bus device.</param>
        /// <param name="command">The command to write to the SM bus device.</param>
        /// <param name="byteToWrite">The SM bus byte to write.</param>
        public void WriteByte(SmBusAddress address, SmBusCommand command, byte byteToWrite)
        {
            _realTransport.WriteByte(address, command, byteToWrite);
            // Example: address 0x40, command 0x01, byte 0x80 gives "TX:> S [0x40]   CMD [0x01]
            // Data [0x80]   A".
            printLogMessage($"TX:> S [0x{address.SevenBitAddress:X2}]   CMD [0x{command.Command:X2}]   Data [0x{byteToWrite:X2}]   A");
        }

        /// <summary>
        /// Writes just a command onto the bus. This is a byte-sized writing, where
        /// the byte written is the command given.
        /// </summary>
        /// <param name="address">The 7-bit address of the SM bus device.</param>
        /// <param name="byteToWrite">The command to write to the SM bus device.</param>
        public void WriteByteNoCommand(SmBusAddress address, byte byteToWrite)
        {
            _realTransport.WriteByteNoCommand(address, byteToWrite);

            // Logs no CMD field, because the byte itself is what gets sent.
            printLogMessage($"TX:> S [0x{address.SevenBitAddress:X2}]   Data [0x{byteToWrite:X2}]   A");
        }

        /// <summary>
        /// Writes a single word to the given address on the SM bus.
        /// </summary>
        /// <param name="address">The 7-bit address of the SM bus device.</param>
        /// <param name="command">The command to write to the SM bus device.</param>
        /// <param name="wordToWrite">The SM bus word to write.</param>
        public void WriteWord(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite)
        {
            _realTransport.WriteWord(address, command, wordToWrite);
            // EntireWord is printed as four hex digits, e.g. 0x1A2B, and there is no space after
            // "Data" in this format.
            printLogMessage($"TX:> S [0x{address.SevenBitAddress:X2}]   CMD [0x{command.Command:X2}]   Data[0x{wordToWrite.EntireWord:X4}]   A");
        }

        /// <summary>
        /// Writes a single word to the address and follows it with a read from the bus
        /// to get the remaining information. The bus is expected to drive the response.
        /// </summary>
        /// <param name="address">The 7-bit address of the SM bus device.</param>
        /// <param name="command">The command to write to the SM bus device.</param>
        /// <param name="wordToWrite">The SM bus word to write.</param>
        /// <returns>The value returned by the remote device.</returns>
        public SmBusWord ProcessCall(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite)
        {
            // This and every call below pass straight through with no trace line; only the
            // single-byte and word transfers above are logged.
            return _realTransport.ProcessCall(address, command, wordToWrite);
        }

        /// <summary>
        /// Performs a block write to the 7-bit address with the given command and data.
        /// The first byte of the data should be the count of the packet.
        /// </summary>
        /// <param name="address">The 7-bit address.</param>
        /// <param name="command">The command.</param>
        /// <param name="data">The data to be written to the device.</param>
        public void BlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
        {
            _realTransport.BlockWrite(address, command, data);
        }

        /// <summary>
        /// Forwarded as-is; how it differs from BlockWrite is left to the wrapped transport.
        /// </summary>
        public void RawBlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
        {
            _realTransport.RawBlockWrite(address, command, data);
        }

        /// <summary>
        /// Performs a block read from the 7-bit address with the given command.
        /// </summary>
        /// <param name="address">The 7-bit address.</param>
        /// <param name="command">The command.</param>
        /// <returns>The data read from the bus.</returns>
        public byte[] BlockRead(SmBusAddress address, SmBusCommand command)
        {
            return _realTransport.BlockRead(address, command);
        }

        /// <summary>
        /// Connects this instance to the first SM bus device.
        /// </summary>
        public void Connect()
        {
            _realTransport.Connect();
        }

        /// <summary>
        /// Connects this instance to the first SM bus device.
        /// </summary>
        /// <param name="timeoutMs">The timeout ms.</param>
        public void Connect(int timeoutMs)
        {
            _realTransport.Connect(timeoutMs);
        }

        /// <summary>
        /// Disconnects this instance from the SM bus device.
        /// </summary>
        public void Disconnect()
        {
            _realTransport.Disconnect();
        }

        /// <summary>
        /// Purges the underlying transport.
        /// </summary>
        public void Purge()
        {
            _realTransport.Purge();
        }

        /// <summary>
        /// Sends a quick command to the specific address to see if there is an
        /// ACK or NAK received.
        /// </summary>
        /// <param name="addr">Address to "Ping".</param>
        /// <returns>
        /// True if an ACK was received after the address was written. False if a NAK was
        /// returned after the address was written.
        /// </returns>
        public bool Ping(PmBus.PmBusAddress addr)
        {
            return _realTransport.Ping(addr);
        }

        /// <summary>
        /// Pings the TCA 9545.
        /// </summary>
        /// <param name="addr">The address.</param>
        /// <returns>
        /// True if the address has ACKed; False otherwise.
        /// </returns>
        public bool PingTCA9545(PmBus.PmBusAddress addr)
        {
            return _realTransport.PingTCA9545(addr);
        }

        /// <summary>
        /// The address list is handed on unchanged; empty or duplicate entries are handled by the
        /// wrapped transport.
        /// </summary>
        public void SameGroupWriteByteCommand(List<SmBusAddress> addresses, SmBusCommand cmd, byte value)
        {
            _realTransport.SameGroupWriteByteCommand(addresses, cmd, value);
        }

        /// <summary>
        /// Forwarded without logging, so simulated input does not show up in the trace.
        /// </summary>
        public void SimReceivedString(string result)
        {
            _realTransport.SimReceivedString(result);
        }

        /// <summary>
        /// Reads from the ARA (Alert Response Register).
        /// </summary>
        /// <returns>The 7-bit address that matches the ALERT line.</returns>
        public byte ReadARA()
        {
            return _realTransport.ReadARA();
        }

        /// <summary>
        /// Unlocks the bus at the specified address.
        /// </summary>
        /// <param name="address">The address.</param>
        public void UnlockBus(PmBus.PmBusAddress address)
        {
            _realTransport.UnlockBus(address);
        }

        /// <summary>
        /// Locks the bus at the given address with the given priority.
        /// </summary>
        /// <param name="address">The address of the locking device.</param>
        /// <param name="priority">The priority of this configuration request.</param>
        /// <returns>
        /// True if the bus was locked; false otherwise.
        /// </returns>
        public bool LockBus(PmBus.PmBusAddress address, ushort priority)
        {
            return _realTransport.LockBus(address, priority);
        }

        /// <summary>
        /// Enumerates this instance.
        /// </summary>
        /// <returns>A list of devices that acknowledged the 7-bit addresses on 0x00-0x7F.</returns>
        public List<PmBus.PmBusAddress> EnumerateBus()
        {
            return _realTransport.EnumerateBus();
        }

        /// <summary>
        /// Enumerates this instance.
        /// </summary>
        /// <param name="avoidPinging7BitAddresses">A list of addresses to avoid pinging.</param>
        /// <returns>
        /// A list of devices that acknowledged the 7-bit addresses on 0x00-0x7F.
        /// </returns>
        public List<PmBus.PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses)
        {
            return _realTransport.EnumerateBus(avoidPinging7BitAddresses);
        }

        /// <summary>
        /// Enumerates this instance.
        /// </summary>
        /// <param name="avoidPinging7BitAddresses">A list of addresses to avoid pinging.</param>
        /// <param name="tca95457BitAddresses">A list of TCA9545 chips to ping first.</param>
        /// <returns>
        /// A list of devices that acknowledged the 7-bit addresses on 0x00-0x7F.
        /// </returns>
        public List<PmBus.PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses, List<byte> tca95457BitAddresses)
        {
            return _realTransport.EnumerateBus(avoidPinging7BitAddresses, tca95457BitAddresses);
        }

        /// <summary>
        /// Sends a custom block write read process call command to the specified address.
        /// </summary>
        /// <param name="mAddress">The address.</param>
        /// <param name="pagePlus">The page plus page byte to write.</param>
        /// <param name="blockWrite">The block write byte array.</param>
        /// <returns>
        /// The block read value after the command is completed.
        /// </returns>
        public byte[] BlockWriteBlockReadProcessCall(PmBus.PmBusAddress mAddress, PmBus.CltPmbusCommand pagePlus,
            byte[] blockWrite)
        {
            return _realTransport.BlockWriteBlockReadProcessCall(mAddress, pagePlus, blockWrite);
        }

        /// <summary>
        /// Sends an SMB Alert mask command.
        /// </summary>
        /// <param name="mAddress">The m address.</param>
        /// <param name="cmd">The command to write.</param>
        /// <param name="valToWrite">The value to write.</param>
        public void SMBAlertMaskWrite(PmBus.PmBusAddress mAddress, SmBusCommand cmd, byte valToWrite)
        {
            _realTransport.SMBAlertMaskWrite(mAddress, cmd, valToWrite);
        }

        /// <summary>
        /// Reads the fixed block.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="cmd">The command code.</param>
        /// <param name="numDataBytes">The expected number of data bytes.</param>
        /// <returns>
        /// The read array.
        /// </returns>
        public byte[] ReadFixedBlock(SmBusAddress address, SmBusCommand cmd, int numDataBytes)
        {
            return _realTransport.ReadFixedBlock(address, cmd, numDataBytes);
        }

        /// <summary>
        /// Writes the fixed block.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="cmd">The command code.</param>
        /// <param name="block">The block.</param>
        public void WriteFixedBlock(SmBusAddress address, SmBusCommand cmd, byte[] block)
        {
            _realTransport.WriteFixedBlock(address, cmd, block);
        }

        /// <summary>
        /// Sends a command consisting of a 7-bit address, a command, and 0..2 bytes
        /// of data.
        /// </summary>
        /// <param name="commandWrites">The command writes list.</param>
        public void GroupCommand(List<PmBus.CommandWriteInfo> commandWrites)
        {
            _realTransport.GroupCommand(commandWrites);
        }

        /// <summary>
        /// Sends a write command with a 8-bit command and gets a 32-bit value.
        /// </summary>
        /// <param name="address">The 7-bit address to write.</param>
        /// <param name="cmd">The command to issue.</param>
        /// <returns>
        /// A 32-bit value from the bus.
        /// </returns>
        public uint Read32(SmBusAddress address, SmBusCommand cmd)
        {
            return _realTransport.Read32(address, cmd);
        }

        /// <summary>
        /// Sends a write command with a 8-bit command and a 32-bit value.
        /// </summary>
        /// <param name="address">The 7-bit address to write.</param>
        /// <param name="cmd">The command to issue.</param>
        /// <param name="valToWrite">The value to write.</param>
        public void Write32(SmBusAddress address, SmBusCommand cmd, uint valToWrite)
        {
            _realTransport.Write32(address, cmd, valToWrite);
        }

        /// <summary>
        /// Prints the log message.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        private void printLogMessage(string msg)
        {
            // Goes through System.Diagnostics.Trace, so output reaches only the listeners
            // registered with Trace; the Logging property is not consulted.
            Diagnostics.Trace.WriteLine($"{msg}");
        }
    }
}
