/*
 * Adapts between two SMBus/PMBus master interfaces in both directions. The first nested class
 * presents an IPMBusMaster1p2 as an ISmBusUtil. It rejects 16-bit command codes with a nonzero
 * high byte, forwards the low byte to the wrapped master and clears its NACK flag around each
 * forwarded transfer. The second class presents an ISmBusUtil as IPMBusMaster1p2 and
 * ISMBusMaster2p0, masking each address to seven bits before forwarding. Its ReadByteUntilACK
 * retries a read with FailOnNack turned off until an attempt succeeds or a timeout passes,
 * reconnects the util and then restores the caller's FailOnNack setting. In both classes the PEC
 * setting lives only in the wrapped object.
 */
namespace Linear.Common.Interfaces
{
    using System;
    using Linear.common.mh.LabInterfaces;
    /// <summary>
    /// Wrapped interfaces.
    /// </summary>
    public class ConvertInterface
    {
        /// <summary>
        /// IPMBusMaster1p2
        /// </summary>
        public class IPMBusMaster1p2_To_ISmbusUtil : ISmBusUtil
        {
            /// <summary>
            /// Set once in the constructor; every forwarded transfer and the UsePEC property go
            /// through this object.
            /// </summary>
            readonly IPMBusMaster1p2 master;

            /// <summary>
            /// The constructor is protected, so code outside this class and its subclasses gets
            /// instances only here, typed as the ISmBusUtil interface.
            /// </summary>
            public static ISmBusUtil Create(IPMBusMaster1p2 wrappedInterface)
            {
                IPMBusMaster1p2_To_ISmbusUtil tr = new IPMBusMaster1p2_To_ISmbusUtil(wrappedInterface);
                
                return tr;
            }

            protected IPMBusMaster1p2_To_ISmbusUtil(IPMBusMaster1p2 master)
            {
                // Starts true; this class only stores the value and hands it back through
                // FailOnNack.
                failOnNACK = true;
                this.master = master;
            }

            public void Connect() { }

            public void Connect(int timeoutMs) { }

            public void Disconnect() { }

            /// <summary>
            /// The master takes a one-byte command, so any bit in the high byte is refused.
            /// Example: 0x0021 passes, while 0x1021 gives 0x1021 &amp; 0xFF00 = 0x1000 and throws,
            /// with the command printed in decimal (4129).
            /// </summary>
            protected void assertNonExtendedCommand(ushort cmd)
            {
                if ((cmd & 0xFF00) != 0)
                {
                    throw new NotImplementedException("Extended commands not allowed in " + cmd);
                }
            }
            public void WriteByte(byte sevenBitAddr, ushort cmd, byte dataByte)
            {
                assertNonExtendedCommand(cmd);
                // The cast to byte loses nothing here, because the assertion above has already
                // required the high byte to be zero.
                master.WriteByte(sevenBitAddr, (byte)(cmd & 0xFF), dataByte);
                // For writes the flag is cleared only after the master call returns, so if the
                // master throws, the flag keeps its previous value.
                lastTransactionNACKED = false;
            }

            public void WriteByteNoCommand(byte sevenBitAddr, byte dataByte)
            {
                master.WriteByteNoCommand(sevenBitAddr, dataByte);
                lastTransactionNACKED = false;
            }

            public void SendCommand(byte sevenBitAddr, ushort cmd)
            {
                assertNonExtendedCommand(cmd);
                master.SendCommand(sevenBitAddr, (byte)(cmd & 0xFF));
                lastTransactionNACKED = false;
            }

            public byte ReadByte(byte sevenBitAddr, ushort cmd)
            {
                assertNonExtendedCommand(cmd);
                // For reads the flag is cleared before the master call, so it is already false
                // even if that call throws.
                lastTransactionNACKED = false;
                return master.ReadByte(sevenBitAddr, (byte)(cmd & 0xFF));
            }

            public void WriteWord(byte sevenBitAddr, ushort cmd, ushort dataWord)
            {
                assertNonExtendedCommand(cmd);
                master.WriteWord(sevenBitAddr, (byte)(cmd & 0xFF), dataWord);
                lastTransactionNACKED = false;
            }

            public ushort ReadWord(byte sevenBitAddr, ushort cmd)
            {
                assertNonExtendedCommand(cmd);
                lastTransactionNACKED = false;
                return master.ReadWord(sevenBitAddr, (byte)(cmd & 0xFF));
            }

            public void SendByte(byte sevenBitAddr, byte byteToSend)
            {
                // Always throws; in this wrapper, WriteByteNoCommand is the method that sends a
                // lone data byte.
                throw new ApplicationException(" master accessories no longer support Write Byte without a command code.");
            }

            public byte[] BlockRead(byte sevenBitAddr, ushort cmd)
            {
                assertNonExtendedCommand(cmd);
                lastTransactionNACKED = false;
                return master.ReadBlock(sevenBitAddr, (byte)(cmd & 0xFF));
            }

            public byte[] ReadFixedBlock(byte address, ushort cmd, int numDataBytes)
            {
                throw new NotImplementedException();
            }

            public void WriteFixedBlock(byte address, ushort cmd, byte[] block)
            {
                throw new NotImplementedException();
            }

            public void WriteBlock(byte address, ushort cmd, byte[] block)
            {
                assertNonExtendedCommand(cmd);
                // The command passes the same high-byte check, but unlike the other transfers it
                // is forwarded without masking and the NACK flag is left as it was.
                master.WriteBlock(address, cmd, block);

            }

            public uint Read32(byte address, ushort cmd)
            {
                throw new NotImplementedException();
            }

            public void Write32(byte address, ushort cmd, uint value)
            {
                throw new NotImplementedException();
            }

            public void RawBlockWrite(byte sevenBitAddre, ushort cmdCode, byte[] data)
            {
                throw new NotImplementedException();
            }
            /// <summary>
            /// Defaults to false and is only ever assigned false in this class. A ReadByteUntilACK
            /// loop running over this wrapper therefore counts an attempt as successful whenever
            /// the read does not throw.
            /// </summary>
            private bool lastTransactionNACKED;
            public bool LastTransactionNacked
            {
                get
                {
                    return lastTransactionNACKED;
                }
            }

            private bool failOnNACK;
            /// <summary>
            /// ReadByteUntilACK in the opposite wrapper saves this value, sets it false during its
            /// retry loop and restores it afterwards.
            /// </summary>
            public bool FailOnNack
            {
                get
                {
                    return failOnNACK;
                }

                set
                {
                    failOnNACK = value;
                }
            }


            /// <summary>
            /// No local copy is kept, so reads always reflect the master's current PecEnabled
            /// state, including changes made directly on the master.
            /// </summary>
            public bool UsePEC
            {
                get
                {
                    return master.PecEnabled;
                }
                set
                {
                    master.PecEnabled = value;
                }
            }


            /// <summary>
            /// Both accessors throw, so bad-PEC transmission cannot be switched on or queried
            /// through this wrapper.
            /// </summary>
            public bool TransmitBadPEC
            {
                get
                {
                    throw new ApplicationException("Please use master.PecEnabled");
                }
                set
                {
                    throw new ApplicationException("Please use master.PecEnabled");
                }
            }
        }



        /// <summary>
        /// Wrap an ISmbusUtil as an IPMbusMaster1p2
        /// </summary>
        public class ISmBusUtil_To_IPMBusMaster1p2 : IPMBusMaster1p2, ISMBusMaster2p0
        {
            /// <summary>
            /// Set once in the constructor; every forwarded transfer goes through it, and
            /// PecEnabled reads and writes its UsePEC.
            /// </summary>
            private ISmBusUtil _util;

            /// <summary>
            /// Shared by both ReadByteUntilACK overloads; it is reset and restarted at the start of
            /// each call whose timeout is positive.
            /// </summary>
            private System.Diagnostics.Stopwatch _stopWatch;

            public static IPMBusMaster1p2 Create(ISmBusUtil util)
            {
                return new ISmBusUtil_To_IPMBusMaster1p2(util);
            }

            /// <summary>
            /// This constructor is private, so Create is the only way to build one. Create returns
            /// IPMBusMaster1p2, so a caller needing ISMBusMaster2p0 must cast the result.
            /// </summary>
            private ISmBusUtil_To_IPMBusMaster1p2(ISmBusUtil util)
            {
                _stopWatch = new System.Diagnostics.Stopwatch();
                _util = util;
            }
            #region Properties
            public int ReadARA
            {
                get
                {
                    throw new NotImplementedException();
                }
            }

            /// <summary>
            /// Always reports false; no alert state is read from the util.
            /// </summary>
            public bool SMBAlertActive
            {
                get
                {
                    return false;
                }
            }

            public bool PecEnabled
            {
                get
                {
                    return _util.UsePEC;
                }
                set
                {
                    _util.UsePEC = value;
                }
            }

            public int BusSpeed
            {
                get
                {
                    throw new NotImplementedException();
                }
                set
                {
                    throw new NotImplementedException();
                }
            }

            public bool AddSdaNoiseGlitch
            {
                get
                {
                    throw new NotImplementedException();
                }
                set
                {
                    throw new NotImplementedException();
                }
            }

            public bool ExcludeStop
            {
                get
                {
                    throw new NotImplementedException();
                }
                set
                {
                    throw new NotImplementedException();
                }
            }

            public bool WP
            {
                get
                {
                    throw new NotImplementedException();
                }
                set
                {
                    throw new NotImplementedException();
                }
            }
            #endregion
            #region Methods
            public void QuickCommand(int address, bool read)
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// The byte command widens to ushort and stays within 0 to 255, so the high-byte check
            /// in the other wrapper always passes for this overload.
            /// </summary>
            public void SendCommand(int address, byte command)
            {
                _util.SendCommand(sevenBitAddress(address), command);
            }

            public byte ReceiveByte(int address)
            {
                throw new NotImplementedException();
            }

            public void WriteByte(int address, byte register, byte wrData)
            {
                _util.WriteByte(sevenBitAddress(address), register, wrData);
            }

            public void WriteByteNoCommand(byte address, byte wrData)
            {
                _util.WriteByteNoCommand(sevenBitAddress(address), wrData);
            }

            public void WriteWord(int address, byte register, ushort wrData)
            {
                _util.WriteWord(sevenBitAddress(address), register, wrData);
            }

            public void WriteBlock(int address, byte register, byte[] wrData)
            {

                _util.WriteBlock(sevenBitAddress(address), register, wrData);
            }

            public byte ReadByte(int address, byte register)
            {
                return _util.ReadByte(sevenBitAddress(address), register);
            }

            public ushort ReadWord(int address, byte register)
            {
                return _util.ReadWord(sevenBitAddress(address), register);
            }

            public byte[] ReadBlock(int address, byte register)
            {
                return _util.BlockRead(sevenBitAddress(address), register);
            }

            public ushort ProcessCall(int address, byte register, ushort wrData)
            {
                throw new NotImplementedException();
            }

            public void SendRawByteSequence(byte[] bytesToSend, bool stop)
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Returns the first byte read without a NACK or exception. Example: with timeout 100,
            /// attempts repeat until one succeeds or more than 100 ms have elapsed. With timeout 0
            /// or less, the stopwatch is never consulted and the loop runs until an attempt
            /// succeeds.
            /// </summary>
            public byte ReadByteUntilACK(int address, byte register, int timeout)
            {
                // The caller's setting is saved so that the finally block can restore it, whether
                // the method returns normally or throws TimeoutException.
                bool failOnNACK = _util.FailOnNack;
                _util.FailOnNack = false;
                try
                {

                    // The stopwatch runs only for positive timeouts; otherwise timedOut stays
                    // false for the whole loop.
                    if (timeout > 0)
                    {
                        _stopWatch.Reset();
                        _stopWatch.Start();
                    }
                    bool timedOut = false;
                    byte rtnValue=0;
                    Exception lastError = null;
                    bool sucessfullRead = false;
                    do
                    {
                        // Reset at the top of each pass, so an attempt that throws counts as
                        // failed even though an earlier attempt set this flag.
                        sucessfullRead = false;
                        try
                        {
                            // Exceptions are caught so a failed attempt counts as one more
                            // retry; on timeout a TimeoutException is raised carrying the last
                            // exception, if any.
                            rtnValue=ReadByte(address, register);
                            // An attempt succeeds only if ReadByte did not throw and the util
                            // reports no NACK for that transaction.
                            sucessfullRead = !_util.LastTransactionNacked;
                        }
                        catch (Exception ex)
                        { lastError = ex; }
                        // The check comes after each attempt, so at least one read is always made,
                        // and the comparison is strict: it must be more than timeout milliseconds.
                        if (timeout > 0)
                        {
                            timedOut = _stopWatch.ElapsedMilliseconds > timeout;
                        }
                    } while (!sucessfullRead && !timedOut);
                    // Disconnect and reconnect with a 2000 ms timeout run after the loop on both
                    // success and failure, before any exception is thrown.
                    _util.Disconnect();
                    _util.Connect(2000);

                    if (!sucessfullRead)
                    {
                        // The inner exception is the most recent one caught in any attempt. It is
                        // null if every failure was a NACK without an exception.
                        throw new TimeoutException("Device did not acknowledge before the timeout expired.", lastError);
                    }
                    return rtnValue;
                }
                finally
                {
                    _util.FailOnNack = failOnNACK;
                }
            }

            public byte ReadByteLoopMask(int address, byte register, int timeout, byte mask, byte maskData)
            {
                throw new NotImplementedException();
            }

            public ushort ReadWordLoopMask(int address, byte register, int timeout, ushort mask, ushort maskData)
            {
                throw new NotImplementedException();
            }
            /// <summary>
            /// Only bit 7 and above are dropped; the address is not shifted. Examples: 0xB0 &amp;
            /// 0x7F = 0x30, 0x5A stays 0x5A, and 0x1FF becomes 0x7F.
            /// </summary>
            private byte sevenBitAddress(int addr)
            {
                return (byte)(addr & 0X7F);
            }

            /// <summary>
            /// The UInt16 overloads pass the full register to the util. When the util is the other
            /// wrapper in this class, a register above 0xFF throws NotImplementedException from its
            /// high-byte check.
            /// </summary>
            public void WriteByte(int address, UInt16 register, byte wrData)
            {
                _util.WriteByte(sevenBitAddress(address), register, wrData);
            }

            public void WriteWord(int address, UInt16 register, ushort wrData)
            {
                _util.WriteWord(sevenBitAddress(address), register, wrData);
            }

            public void WriteBlock(int address, UInt16 register, byte[] wrData)
            {
                throw new NotImplementedException();
            }

            public byte ReadByte(int address, UInt16 register)
            {
                return _util.ReadByte(sevenBitAddress(address), register);
            }

            public ushort ReadWord(int address, UInt16 register)
            {
                return _util.ReadWord(sevenBitAddress(address), register);
            }

            public byte[] ReadBlock(int address, UInt16 register)
            {
                return _util.BlockRead(sevenBitAddress(address), register);
            }

            public void SendCommand(int address, UInt16 command)
            {
                _util.SendCommand(sevenBitAddress(address), command);
            }

            public ushort ProcessCall(int address, UInt16 register, UInt16 wrData)
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Behaves like the byte-register overload: the same saved FailOnNack, the same shared
            /// stopwatch, strict timeout comparison and reconnect step. Only the register type
            /// differs, and it reaches the util unmasked.
            /// </summary>
            public byte ReadByteUntilACK(int address, UInt16 register, int timeout)
            {                
                bool failOnNACK = _util.FailOnNack;
                _util.FailOnNack = false;

                try
                {
                    if (timeout > 0)
                    {
                        _stopWatch.Reset();
                        _stopWatch.Start();
                    }
                    bool timedOut = false;
                    byte rtnValue = 0;
                    Exception lastError = null;
                    bool sucessfullRead = false;
                    do
                    {
                        sucessfullRead = false;
                        try
                        {
                            rtnValue = ReadByte(address, register);
                            sucessfullRead = !_util.LastTransactionNacked;
                        }
                        catch (Exception ex)
                        { lastError = ex; }
                        if (timeout > 0)
                        {
                            timedOut = _stopWatch.ElapsedMilliseconds > timeout;
                        }
                    } while (!sucessfullRead && !timedOut);
                    _util.Disconnect();
                    _util.Connect(2000);

                    if (!sucessfullRead)
                    {
                        throw new TimeoutException("Device did not acknowledge before the timeout expired.", lastError);
                    }
                    return rtnValue;
                }
                finally
                {
                    _util.FailOnNack = failOnNACK;
                }
            }

            public byte ReadByteLoopMask(int address, UInt16 register, int timeout, byte mask, byte maskData)
            {
                throw new NotImplementedException();
            }

            public ushort ReadWordLoopMask(int address, UInt16 register, int timeout, ushort mask, ushort maskData)
            {
                throw new NotImplementedException();
            }
            #endregion
        }



    }
}
