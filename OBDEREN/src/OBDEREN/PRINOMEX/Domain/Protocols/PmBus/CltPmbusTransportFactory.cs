/*
 * Turns PMBus command reads and writes into SMBus transactions on an underlying SMBus transport,
 * or hands them to a simulated chip. The abstract layer base picks the SMBus transport again on
 * every access. That is the standard one, the alternate transport when DongleIsDc1613Type is true,
 * or a logging tee over either when logging is on. Each command is then sent as a byte, word,
 * block or send-byte transaction according to its data type and byte count. The base keeps a
 * per-property cache of the last written hex strings so unchanged values can be skipped, raises an
 * event when the status byte changes, and purges the transport after NACKs. The real subclass
 * needs a standard transport installed before any bus call; the factory keeps one shared real
 * instance in a static field, while CreateSimulation returns a new instance each time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Linear.Common.Interfaces;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.I2C;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The outer class holds only the shared static transport and the factory methods; all
    /// transport classes are nested inside it.
    /// </summary>
    public class CltPmbusTransportFactory
    {
        /// <summary>
        /// Must create a real transport
        /// </summary>
        private static IPmbusTransport mTransport;

        #region Transport
        #region Base
        /// <summary>
        /// Shared PMBus layer: subclasses must supply bus enumeration and pinging, and may override
        /// reads, writes, connect and disconnect. A standard transport must be installed through
        /// SetSmbusTransport before any bus call, because the private transport property
        /// dereferences it on every read.
        /// </summary>
        public abstract class CltPmbusTransportLayerBase : IPmbusTransport
        {
            #region Implementation of IPmbusTransport
            #region Lifetime
            private delegate void VoidDelegate();

            /// <summary>
            /// Set only after mConnect returns without throwing and cleared only after mDisconnect
            /// does, so repeated Connect or Disconnect calls do nothing.
            /// </summary>
            private bool mConnected;

            /// <summary>
            /// Created lazily by SimResponse and SimWriter around the transport resolved at that
            /// first access, then reused for the object's lifetime.
            /// </summary>
            private SmbusSimResponse _simResponse;
            private SmbusSimWriter _simWriter;

            /// <summary>
            /// Wraps the standard or alternate transport; the private transport property returns it
            /// in place of either while _logging is true.
            /// </summary>
            private SmBusLoggerTee _loggerTransport = null;
            /// <summary>
            /// Backing flag for Logging; the transport property also reads it to decide whether the
            /// tee is returned.
            /// </summary>
            private bool _logging;

            private string _dongleSerialNum;

            /// <summary>
            /// This is standard even if imagining
            /// </summary>
            protected SmbusTransportBase _standardTransport = null;

            #region Simulation Facilities
            /// <summary>
            /// SMBus transport in which only three kinds of member do anything: WriteByte accepts
            /// and discards its data, Logging always reads false and ignores sets, and
            /// Read32/Write32 forward to the wrapped transport. Every other member throws
            /// NotImplementedException.
            /// </summary>
            public class SmbusSimWriter : ISmBusTransport
            {
                private ISmBusTransport _realTransport;
                private string _writeString;
                /// <summary>
                /// Keeps the transport that was resolved when SimWriter was first read; later
                /// changes to logging or dongle type do not reach it.
                /// </summary>
                public SmbusSimWriter(ISmBusTransport realTransport)
                {
                    _realTransport = realTransport;
                }
                #region ISmBusTransport Members

                public bool UsePec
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

                public bool UseLegacyBlockReads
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

                public bool Logging
                {
                    get
                    {
                        return false;
                    }
                    set
                    {
                    }
                }

                public bool AnyNack
                {
                    get { throw new NotImplementedException(); }
                }

                public bool TransactionSuccess
                {
                    get { throw new NotImplementedException(); }
                }

                public bool TransactionNacked
                {
                    get { throw new NotImplementedException(); }
                }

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
                    get
                    {
                        throw new NotImplementedException();
                    }
                    set
                    {
                        throw new NotImplementedException();
                    }
                }

                public bool FailOnNack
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

                public bool RetryOnNack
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

                public string WriteString
                {
                    get { return _writeString; }
                }

                public byte LastReadPec
                {
                    get { throw new NotImplementedException(); }
                }

                public byte LastWritePec
                {
                    get { throw new NotImplementedException(); }
                }

                public void SetI2CTransport(II2CTransport transport)
                {
                    throw new NotImplementedException();
                }

                public void QuickCommand(SmBusAddress address)
                {
                    throw new NotImplementedException();
                }

                public void SendCommand(SmBusAddress address, SmBusCommand command)
                {
                    throw new NotImplementedException();
                }

                public void QuickCommand(SmBusAddress address, bool read)
                {
                    throw new NotImplementedException();
                }

                public void SendByte(SmBusAddress address, byte byteToSend)
                {
                    throw new NotImplementedException();
                }

                public byte ReceiveByte(SmBusAddress address)
                {
                    throw new NotImplementedException();
                }

                public byte ReadByte(SmBusAddress address, SmBusCommand command)
                {
                    throw new NotImplementedException();
                }

                public SmBusWord ReadWord(SmBusAddress address, SmBusCommand command)
                {
                    throw new NotImplementedException();
                }

                /// <summary>
                /// The write is accepted and dropped; nothing reaches the bus.
                /// </summary>
                public void WriteByte(SmBusAddress address, SmBusCommand command, byte byteToWrite)
                {

                }

                public void WriteByteNoCommand(SmBusAddress address, byte byteToWrite)
                {
                    throw new NotImplementedException();
                }

                public void WriteWord(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite)
                {
                    throw new NotImplementedException();
                }

                public SmBusWord ProcessCall(SmBusAddress address, SmBusCommand command,
                    SmBusWord wordToWrite)
                {
                    throw new NotImplementedException();
                }

                public void BlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
                {
                    throw new NotImplementedException();
                }

                public void RawBlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
                {
                    throw new NotImplementedException();
                }

                public byte[] BlockRead(SmBusAddress address, SmBusCommand command)
                {
                    throw new NotImplementedException();
                }

                public void Connect()
                {
                    throw new NotImplementedException();
                }

                public void Connect(int timeoutMs)
                {
                    throw new NotImplementedException();
                }

                public void Disconnect()
                {
                    throw new NotImplementedException();
                }

                public void Purge()
                {
                    throw new NotImplementedException();
                }

                public bool Ping(PmBusAddress addr)
                {
                    throw new NotImplementedException();
                }

                public bool PingTCA9545(PmBusAddress addr)
                {
                    throw new NotImplementedException();
                }
                public void SameGroupWriteByteCommand(List<SmBusAddress> addresses,
                    SmBusCommand cmd, byte value)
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

                public void UnlockBus(PmBusAddress address)
                {
                    throw new NotImplementedException();
                }

                public bool LockBus(PmBusAddress address, ushort priority)
                {
                    throw new NotImplementedException();
                }

                public List<PmBusAddress> EnumerateBus()
                {
                    throw new NotImplementedException();
                }

                public List<PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses)
                {
                    throw new NotImplementedException();
                }

                public List<PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses, List<byte> tca95457BitAddresses)
                {
                    throw new NotImplementedException();
                }

                public byte[] BlockWriteBlockReadProcessCall(PmBusAddress mAddress,
                    CltPmbusCommand pagePlus, byte[] blockWrite)
                {
                    throw new NotImplementedException();
                }

                public void SMBAlertMaskWrite(PmBusAddress mAddress, SmBusCommand cmd, byte valToWrite)
                {
                    throw new NotImplementedException();
                }

                public byte[] ReadFixedBlock(SmBusAddress address, SmBusCommand cmd, int numDataBytes)
                {
                    throw new NotImplementedException();
                }

                public void WriteFixedBlock(SmBusAddress address, SmBusCommand cmd, byte[] block)
                {
                    throw new NotImplementedException();
                }

                public void GroupCommand(List<CommandWriteInfo> commandWrites)
                {
                    throw new NotImplementedException();
                }

                /// <summary>
                /// The only bus path in this class: 32-bit reads and writes go straight to the
                /// wrapped transport.
                /// </summary>
                public uint Read32(SmBusAddress address, SmBusCommand cmd)
                {
                    return _realTransport.Read32(address, cmd);
                }

                public void Write32(SmBusAddress address, SmBusCommand cmd, uint valToWrite)
                {
                    _realTransport.Write32(address, cmd, valToWrite);
                }
                #endregion
            }
            /// <summary>
            /// Answers byte and word reads from values the wrapped transport's I2C layer has
            /// already received, without issuing a transaction. Every other member throws
            /// NotImplementedException.
            /// </summary>
            public class SmbusSimResponse : ISmBusTransport
            {
                private ISmBusTransport _realTransport;
                public SmbusSimResponse(ISmBusTransport realTransport)
                {
                    _realTransport = realTransport;
                }
                #region ISmBusTransport Members

                public bool UsePec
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

                public bool UseLegacyBlockReads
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

                public bool Logging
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

                public bool AnyNack
                {
                    get { throw new NotImplementedException(); }
                }

                public bool TransactionSuccess
                {
                    get { throw new NotImplementedException(); }
                }

                public bool TransactionNacked
                {
                    get { throw new NotImplementedException(); }
                }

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
                    get
                    {
                        throw new NotImplementedException();
                    }
                    set
                    {
                        throw new NotImplementedException();
                    }
                }

                public bool FailOnNack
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

                public bool RetryOnNack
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

                public byte LastReadPec
                {
                    get { throw new NotImplementedException(); }
                }

                public byte LastWritePec
                {
                    get { throw new NotImplementedException(); }
                }

                public void SetI2CTransport(II2CTransport transport)
                {
                    throw new NotImplementedException();
                }

                public void QuickCommand(SmBusAddress address)
                {
                    throw new NotImplementedException();
                }

                public void SendCommand(SmBusAddress address, SmBusCommand command)
                {
                    throw new NotImplementedException();
                }

                public void QuickCommand(SmBusAddress address, bool read)
                {
                    throw new NotImplementedException();
                }

                public void SendByte(SmBusAddress address, byte byteToSend)
                {
                    throw new NotImplementedException();
                }

                public byte ReceiveByte(SmBusAddress address)
                {
                    throw new NotImplementedException();
                }

                /// <summary>
                /// Address and command are ignored; the result is the I2C layer's ReceivedByte,
                /// whatever transaction last set it.
                /// </summary>
                public byte ReadByte(SmBusAddress address, SmBusCommand command)
                {
                    return _realTransport.I2CTransport.ReceivedByte;
                }

                /// <summary>
                /// Same as ReadByte but returns the I2C layer's ReceivedWord, again without using
                /// the address or command.
                /// </summary>
                public SmBusWord ReadWord(SmBusAddress address, SmBusCommand command)
                {
                    return _realTransport.I2CTransport.ReceivedWord;
                }

                public void WriteByte(SmBusAddress address, SmBusCommand command, byte byteToWrite)
                {
                    throw new NotImplementedException();
                }

                public void WriteByteNoCommand(SmBusAddress address, byte byteToWrite)
                {
                    throw new NotImplementedException();
                }

                public void WriteWord(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite)
                {
                    throw new NotImplementedException();
                }

                public SmBusWord ProcessCall(SmBusAddress address, SmBusCommand command,
                    SmBusWord wordToWrite)
                {
                    throw new NotImplementedException();
                }

                public void BlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
                {
                    throw new NotImplementedException();
                }

                public void RawBlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
                {
                    throw new NotImplementedException();
                }

                public byte[] BlockRead(SmBusAddress address, SmBusCommand command)
                {
                    throw new NotImplementedException();
                }

                public void Connect()
                {
                    throw new NotImplementedException();
                }

                public void Connect(int timeoutMs)
                {
                    throw new NotImplementedException();
                }

                public void Disconnect()
                {
                    throw new NotImplementedException();
                }

                public void Purge()
                {
                    throw new NotImplementedException();
                }

                public bool Ping(PmBusAddress addr)
                {
                    throw new NotImplementedException();
                }

                public bool PingTCA9545(PmBusAddress addr)
                {
                    throw new NotImplementedException();
                }
                public void SameGroupWriteByteCommand(List<SmBusAddress> addresses,
                    SmBusCommand cmd, byte value)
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

                public void UnlockBus(PmBusAddress address)
                {
                    throw new NotImplementedException();
                }

                public bool LockBus(PmBusAddress address, ushort priority)
                {
                    throw new NotImplementedException();
                }

                public List<PmBusAddress> EnumerateBus()
                {
                    throw new NotImplementedException();
                }

                public List<PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses)
                {
                    throw new NotImplementedException();
                }

                public List<PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses, List<byte> tca95457BitAddresses)
                {
                    throw new NotImplementedException();
                }

                public byte[] BlockWriteBlockReadProcessCall(PmBusAddress mAddress,
                    CltPmbusCommand pagePlus, byte[] blockWrite)
                {
                    throw new NotImplementedException();
                }

                public void SMBAlertMaskWrite(PmBusAddress mAddress, SmBusCommand cmd, byte valToWrite)
                {
                    throw new NotImplementedException();
                }

                public byte[] ReadFixedBlock(SmBusAddress address, SmBusCommand cmd, int numDataBytes)
                {
                    throw new NotImplementedException();
                }

                public void WriteFixedBlock(SmBusAddress address, SmBusCommand cmd, byte[] block)
                {
                    throw new NotImplementedException();
                }

                public void GroupCommand(List<CommandWriteInfo> commandWrites)
                {
                    throw new NotImplementedException();
                }

                public uint Read32(SmBusAddress address, SmBusCommand cmd)
                {
                    throw new NotImplementedException();
                }

                public void Write32(SmBusAddress address, SmBusCommand cmd, uint valToWrite)
                {
                    throw new NotImplementedException();
                }
                #endregion
            }
            #endregion

            /// <summary>
            /// Dynamic binding of SmBus transport
            /// </summary>
            public ISmBusTransport SmBusTransport
            {
                // Returns the transport resolved by the private property, so the result depends on
                // the dongle type and the logging flag at the time of the call, not simply on what
                // SetSmbusTransport was given.
                get { return mTransport; }
            }

            /// <summary>
            /// Dont Change Transport Unless You Have To, If You Gotta, Set Here
            /// </summary>
            /// <param name="transport"></param>
            public void SetSmbusTransport(ISmBusTransport transport)
            {
                // Goes through the private property's setter, which keeps the argument only if it
                // is an SmbusTransportBase and rebuilds the logging tee around it.
                mTransport = transport;
            }

            /// <summary>
            /// Forwarded to the currently resolved transport, so with logging or the alternate
            /// transport active the flag lands on that object and not on the standard one.
            /// </summary>
            public bool FailOnNack
            {
                get { return mTransport.FailOnNack; }
                set { mTransport.FailOnNack = value; }
            }
            public bool RetryOnNack
            {
                get { return mTransport.RetryOnNack; }
                set { mTransport.RetryOnNack = value; }
            }

            /// <summary>
            /// Read from whichever transport is resolved at the moment of the call.
            /// </summary>
            public bool AnyNack
            {
                get { return mTransport.AnyNack; }
            }

            /// <summary>
            /// Built once from SmBusTransport at first access and then returned unchanged.
            /// </summary>
            public ISmBusTransport SimResponse
            {
                get
                {
                    if (_simResponse == null)
                    {
                        _simResponse = new SmbusSimResponse(SmBusTransport);
                    }
                    return _simResponse;
                }
            }
            /// <summary>
            /// Same lazy pattern as SimResponse, wrapping the transport resolved at first access.
            /// </summary>
            public ISmBusTransport SimWriter
            {
                get
                {
                    if (_simWriter == null)
                    {
                        _simWriter = new SmbusSimWriter(SmBusTransport);
                    }
                    return _simWriter;
                }
            }

            public bool Logging
            {
                get { return _logging; }
                // Pushes the flag into both the current tee and the standard transport, so both
                // must already exist; calling this before a transport is installed throws.
                set
                {
                    _logging = value;
                    _loggerTransport.Logging = value;
                    _standardTransport.Logging = value;
                }
            }

            public string DongleSerialNum
            {
                get { return _dongleSerialNum; }
                set { _dongleSerialNum = value; }
            }

            #endregion
            /// <summary>
            /// Passes a null value, which suits only commands with no data bytes: every
            /// data-carrying path of the full overload reads fields of the value.
            /// </summary>
            public void WriteCommandValue(PmBusAddress address, CltPmbusCommand command, IPageRef pageRef)
            {
                WriteCommandValue(address, command, pageRef, null);
            }
            /// <summary>
            /// Passed straight to the resolved transport; no caching, status check or NACK handling
            /// happens on this path.
            /// </summary>
            public void GroupCommand(List<CommandWriteInfo> commandWrites)
            {
                mTransport.GroupCommand(commandWrites);
            }
            public void WaitForAll()
            {
                // We don't need to wait right now
                throw new NotImplementedException();
            }
            /// <summary>
            /// Seeding the last-seen status with 0xFF makes the first status read raise
            /// StatusByteChanged unless the device also reports 0xFF.
            /// </summary>
            protected CltPmbusTransportLayerBase()
            {
                _dongleSerialNum = string.Empty;
                mOldStatusByte = 0xFF;
                mLastWrittenCommands = new Hashtable();
            }
            #region Pmbus
            public bool UsePec
            {
                get { return mTransport.UsePec; }
                set { mTransport.UsePec = value; }
            }

            public bool CheckStatusAfterEachCommand
            {
                get { return mDoCheckStatus; }
                set { mDoCheckStatus = value; }
            }

            /// <summary>
            /// Resolves the SMBus transport on every read. With DongleIsDc1613Type false the result
            /// is the standard transport, and a new logging tee around it is built on each read.
            /// With it true, the alternate transport and its tee are built once and reused. In both
            /// cases the tee is returned instead when _logging is set.
            /// </summary>
            private ISmBusTransport mTransport
            {
                get
                {
                    ISmBusTransport retVal = _standardTransport;
                    if (_standardTransport.DongleIsDc1613Type)
                    {
                        if (_dc1613Transport == null)
                        {
                            // This construction looks odd. Transport that deals with voodoo, just passes calls to Standard Transport
                            _dc1613Transport = new CltSmbusTransportFactory.SmbusTransportDc1613();
                            // The alternate transport is given the standard transport's I2C
                            // transport object, so both drive the same I2C layer.
                            _dc1613Transport.SetI2CTransport(_standardTransport.I2CTransport);
                            _loggerTransport = new SmBusLoggerTee(_dc1613Transport);
                        }
                        retVal = _dc1613Transport;
                    }
                    else
                    {
                        _loggerTransport = new SmBusLoggerTee(_standardTransport);
                    }

                    if (_logging)
                    {
                        retVal = _loggerTransport;
                    }

                    return retVal;
                }
                set
                {
                    // An argument that is not an SmbusTransportBase leaves _standardTransport
                    // null, and the next getter call then throws.
                    _standardTransport = value as SmbusTransportBase;
                    _loggerTransport = new SmBusLoggerTee(_standardTransport);
                }
            }

            /// <summary>
            /// Returns the resolved transport's DC590Lib object.
            /// </summary>
            public IDc590Device I2CTransport
            {
                get { return mTransport.DC590Lib; }
            }

            /// <summary>
            /// When true, WriteCommandValue skips a write whose hex string matches the one cached
            /// for the same property.
            /// </summary>
            private bool mSendDataOnChangeOnly;
            private CltSmbusTransportFactory.SmbusTransportDc1613 _dc1613Transport;
            /// <summary>
            /// Last status byte seen by mCheckStatus; ReadStatusByte hands it back.
            /// </summary>
            private byte mOldStatusByte;
            /// <summary>
            /// Maps a property identifier to the hex string last written for it. WriteCommandValue
            /// and SetCachedWriteValue fill it, a NACKed write removes its entry, and
            /// ClearLastWrittenCache and RestoreUserAll empty it.
            /// </summary>
            private Hashtable mLastWrittenCommands;
            /// <summary>
            /// Controls the status read after each write; the Raw read and write wrappers turn it
            /// off for a single call.
            /// </summary>
            private bool mDoCheckStatus;

            public bool SendDataOnChangeOnly
            {
                get
                {
                    return mSendDataOnChangeOnly;
                }
                set
                {
                    if (mSendDataOnChangeOnly != value)
                    {
                        mSendDataOnChangeOnly = value;
                    }
                }
            }

            public bool TransmitBadPEC
            {
                get { return mTransport.TransmitBadPEC; }
                set { mTransport.TransmitBadPEC = value; }
            }

            /// <summary>
            /// True only when Connect has succeeded and the resolved transport's DC590 device still
            /// reports itself open, so a closed device makes this false without any Disconnect
            /// call.
            /// </summary>
            public bool Connected
            {
                get
                {
                    return mConnected && mTransport.I2CTransport.Dc590Lib.Opened;
                }
            }

            /// <summary>
            /// After clearing, the next write of every property is sent even when
            /// SendDataOnChangeOnly is on.
            /// </summary>
            public void ClearLastWrittenCache()
            {
                mLastWrittenCommands.Clear();
            }

            /// <summary>
            /// Gives false only when an entry exists, the value is not a SendByte type and the
            /// cached hex string equals the new one. Example: cached "1F" and a new HexValueString
            /// of "1F" gives false, while "20" traces the change and gives true. A missing entry
            /// gives true.
            /// </summary>
            public bool DifferentFromLastWrittenValue(GroupPropertyBag.PropertyIdentifier propId, PmBusDataValue value)
            {
                bool retVal = true;
                if (mLastWrittenCommands.ContainsKey(propId))
                {
                    // SendByte values are always reported as different, so they are never
                    // suppressed.
                    if (value.DataType == PmBusDataValue.eDataType.SendByte)
                    {
                        retVal = true;
                    }
                    else if (mLastWrittenCommands[propId].Equals(value.HexValueString))
                    {
                        retVal = false;
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Detected New Different Cached Value {0}, old {1}, new {2}", propId.ToString().Replace("print_ret", ""), mLastWrittenCommands[propId], value.HexValueString));
                        retVal = true;
                    }
                }
                return retVal;
            }

            /// <summary>
            /// Records a write made elsewhere so later change-only writes compare against it; the
            /// hex string replaces any existing entry.
            /// </summary>
            public void SetCachedWriteValue(GroupPropertyBag.PropertyIdentifier propId, PmBusDataValue dv)
            {
                if (!mLastWrittenCommands.ContainsKey(propId))
                {
                    mLastWrittenCommands.Add(propId, dv.HexValueString);
                }
                else
                {
                    mLastWrittenCommands[propId] = dv.HexValueString;
                }

                // PECCounts updates are left out of the trace.
                if (propId.PropertyName != "PECCounts")
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Set New Cached Value {0}, New {1}", propId.ToString().Replace("print_ret", ""), dv.HexValueString));
                }
            }

            /// <summary>
            /// Only the value's ByteValue goes on the bus, so this fits byte-sized commands; the
            /// addresses are carried over as SmBusAddress values in the same order.
            /// </summary>
            public void SameGroupCommand(List<PmBusAddress> addresses, CltPmbusCommand cmd, PmBusDataValue value)
            {
                List<SmBusAddress> smBusAddresses = new List<SmBusAddress>();
                foreach (PmBusAddress addr in addresses)
                {
                    smBusAddresses.Add(addr);
                }
                mTransport.SameGroupWriteByteCommand(smBusAddresses, cmd, value.ByteValue);
            }

            /// <summary>
            /// Sends the command code with no data, then blocks the calling thread 10 ms before
            /// returning.
            /// </summary>
            public void FaultLogRestore(PmBusAddress address)
            {
                mTransport.SendByte(address, CltPmbusCommand.MFR_FAULT_LOG_RESTORE_OBDEREN2978.CommandByte);
                System.Threading.Thread.Sleep(10);
            }

            /// <summary>
            /// Same send-then-wait pattern as FaultLogRestore, with a 10 ms wait.
            /// </summary>
            public void FaultLogStore(PmBusAddress address)
            {
                mTransport.SendByte(address, CltPmbusCommand.MFR_FAULT_LOG_STORE_OBDEREN2978.CommandByte);
                System.Threading.Thread.Sleep(10);
            }

            /// <summary>
            /// Same pattern as store and restore, but the wait is ten times longer.
            /// </summary>
            public void FaultLogClear(PmBusAddress address)
            {
                mTransport.SendByte(address, CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978.CommandByte);
                System.Threading.Thread.Sleep(10 * 10); // at least 90+10 = 100ms see pg 32
            }
            #endregion

            #region Voodoo
            /// <summary>
            /// Forwarded unchanged to the resolved transport.
            /// </summary>
            public void SimReceivedString(string result)
            {
                mTransport.SimReceivedString(result);
            }
            #endregion
            #endregion

            /// <summary>
            /// A zero timeout is passed through to mConnect; its meaning is left to the transport.
            /// </summary>
            public void Connect()
            {
                Connect(0);
            }
            /// <summary>
            /// If mConnect throws, mConnected stays false and a later call tries again.
            /// </summary>
            public void Connect(int timeoutMs)
            {
                if (!mConnected)
                {
                    mConnect(timeoutMs);
                    mConnected = true;
                }
            }

            /// <summary>
            /// Disconnects only if a Connect has succeeded; the flag is cleared after mDisconnect
            /// returns.
            /// </summary>
            public void Disconnect()
            {
                if (mConnected)
                {
                    mDisconnect();
                    mConnected = false;
                }
            }

            /// <summary>
            /// Sends only the command's code byte; no data byte follows.
            /// </summary>
            public void SendByte(PmBusAddress address, CltPmbusCommand cmd)
            {
                mTransport.SendByte(address, cmd.CommandByte);
            }

            /// <summary>
            /// Unlike RestoreDefaultAll and ClearFaults, no status read follows, and the write
            /// cache is left as it is.
            /// </summary>
            public virtual void StoreUserAll(PmBusAddress address)
            {
                mTransport.SendByte(address, 0x15);
            }

            /// <summary>
            /// Sends the code byte alone, then reads the status byte so listeners hear of any
            /// change.
            /// </summary>
            public virtual void RestoreDefaultAll(PmBusAddress address)
            {
                mTransport.SendByte(address, 0x12);
                mCheckStatus(address);
            }

            /// <summary>
            /// When the preferences mark the device as not a standard PMBus device, mCheckStatus
            /// returns at once and this gives back the previous byte. That byte is 0xFF until a
            /// real read has happened.
            /// </summary>
            public virtual byte ReadStatusByte(PmBusAddress address)
            {
                mCheckStatus(address);
                return mOldStatusByte;
            }

            /// <summary>
            /// Reads STATUS_WORD directly; unlike ReadStatusByte it neither updates the cached byte
            /// nor raises StatusByteChanged.
            /// </summary>
            public virtual SmBusWord ReadStatusWord(PmBusAddress address)
            {
                return mTransport.ReadWord(address, CltPmbusCommand.STATUS_WORD);
            }


            /// <summary>
            /// Goes straight to the transport, with none of the NACK check or purge that
            /// ReadCommandValue performs.
            /// </summary>
            public byte ReadByte(PmBusAddress address, CltPmbusCommand cmd)
            {
                return mTransport.ReadByte(address, cmd);
            }

            /// <summary>
            /// The cache is cleared first so that every property is written again next time,
            /// instead of being matched against entries from before the restore.
            /// </summary>
            public void RestoreUserAll(PmBusAddress address)
            {
                mLastWrittenCommands.Clear();
                mTransport.SendByte(address, 0x16);
            }

            /// <summary>
            /// Read the value and do not check the status 
            /// </summary>
            /// <param name="address"></param>
            /// <param name="command"></param>
            /// <returns></returns>
            public PmBusDataValue ReadCommandValueRaw(PmBusAddress address, CltPmbusCommand command)
            {
                // The flag is saved, cleared for this one call and then restored. The base
                // ReadCommandValue does not read the flag itself; an override may.
                bool checkStat = mDoCheckStatus;
                mDoCheckStatus = false;
                PmBusDataValue ret = ReadCommandValue(address, command);
                mDoCheckStatus = checkStat;
                return ret;
            }

            /// <summary>
            /// Raised by mCheckStatus with the new byte, before the cached byte is updated.
            /// </summary>
            public event StatusByteEventHandler StatusByteChanged;

            /// <summary>
            /// Sends the code byte alone and then reads status, so listeners see the status byte as
            /// it is after the clear.
            /// </summary>
            public virtual void ClearFaults(PmBusAddress address)
            {
                mTransport.SendByte(address, 0x03);
                mCheckStatus(address);
            }



            /// <summary>
            /// Chooses the SMBus transaction from the command's data type and byte count, tested in
            /// this order. String and ByteBlockRead use a block read; forced-bytewise fixed blocks
            /// use one ReadByte per byte; other fixed blocks use ReadFixedBlock; one-byte
            /// SendByteData uses ReceiveByte; then one byte uses ReadByte and two bytes use
            /// ReadWord. Any other combination throws before the bus is touched, and the NACK check
            /// runs after every read.
            /// </summary>
            public virtual PmBusDataValue ReadCommandValue(PmBusAddress address, CltPmbusCommand cmd)
            {
                PmBusDataValue retVal = null;

                if (cmd.DataType == PmBusDataValue.eDataType.String ||
                    cmd.DataType == PmBusDataValue.eDataType.ByteBlockRead)
                {
                    byte[] bytes = mTransport.BlockRead(address, cmd);
                    // The block is decoded as a string only for the String type; ByteBlockRead
                    // keeps the raw bytes alone.
                    if (cmd.DataType == PmBusDataValue.eDataType.String)
                    {
                        StringBuilder sb = new StringBuilder();
                        // Each byte becomes the char with the same code point (0 to 255), and zero
                        // bytes are dropped wherever they occur. Example: 41 00 42 20 builds "AB "
                        // before trimming.
                        for (int ii = 0; ii < bytes.Length; ii++)
                        {
                            char newChar = (char)bytes[ii];
                            if (newChar != 0)
                            {
                                sb.Append(newChar);
                            }
                        }
                        // An empty block or one of only zero bytes yields an empty string;
                        // otherwise leading and trailing whitespace is trimmed.
                        string Retstr = string.Empty;
                        if (sb.Length > 0)
                        {
                            Retstr = sb.ToString().Trim();
                        }
                        retVal = new PmBusDataValue(Retstr);

                        // The original block, zero bytes included, is kept next to the decoded
                        // string.
                        retVal.ByteBlockValue = bytes;
                    }
                    else
                    {
                        // ByteBlockRead results carry only the raw bytes, with no decoding.
                        retVal = new PmBusDataValue(PmBusDataValue.eDataType.ByteBlockRead);
                        retVal.ByteBlockValue = bytes;
                    }
                }
                else if (cmd.DataType == PmBusDataValue.eDataType.FixedByteBlock
                    && cmd.ForceBytewiseWrite)
                {
                    // Default MFR_COMMAND_PLUS is like this
                    byte[] bytes = new byte[cmd.NumDataBytes];
                    // Command codes count upward from cmd.Command, one per data byte, and the byte
                    // cast wraps past 0xFF. Example: command 0xFE with three bytes reads 0xFE,
                    // 0xFF, then 0x00.
                    for (int ii = 0; ii < cmd.NumDataBytes; ii++)
                    {
                        SmBusCommand smBusCmd = new SmBusCommand((byte)(cmd.Command + ii));
                        byte val = mTransport.ReadByte(address, smBusCmd);
                        bytes[ii] = val;
                    }
                    retVal = new PmBusDataValue(PmBusDataValue.eDataType.FixedByteBlock);
                    retVal.ByteBlockValue = bytes;
                }
                else if (cmd.DataType == PmBusDataValue.eDataType.FixedByteBlock)
                {
                    // The transport is told how many data bytes to expect, taken from the command
                    // definition.
                    byte[] bytes = mTransport.ReadFixedBlock(address, cmd, cmd.NumDataBytes);
                    retVal = new PmBusDataValue(PmBusDataValue.eDataType.FixedByteBlock);
                    retVal.ByteBlockValue = bytes;
                }
                else if (cmd.NumDataBytes == 1 && cmd.DataType == PmBusDataValue.eDataType.SendByteData)
                {
                    // Receive-byte has no command code on the wire, so here the command only
                    // selects the path.
                    retVal = new PmBusDataValue(mTransport.ReceiveByte(address));
                }
                else if (cmd.NumDataBytes == 1)
                {
                    // A plain one-byte read using the command's code.
                    retVal = new PmBusDataValue(mTransport.ReadByte(address, cmd));
                }
                else if (cmd.NumDataBytes == 2)
                {
                    // The whole 16-bit word is stored together with the command.
                    retVal = new PmBusDataValue(mTransport.ReadWord(address, cmd).EntireWord, cmd);
                }
                else
                {
                    // Non-block commands with a byte count other than 1 or 2 are not supported for
                    // reading.
                    throw new NotImplementedException();
                }

                // Any exception inside this try, whether from the success query, the purge or the
                // NACK throw below, is written to the trace and rethrown only when FailOnNack is
                // true. Otherwise the value read is returned.
                try
                {
                    // A failed transaction purges the transport whether or not FailOnNack is set.
                    if (!mTransport.TransactionSuccess)
                    {
                        //got a nack
                        string exStr = "Nack, Probably Reading a nonexistent PmBus command:: " + cmd.Name;
                        // For bus collision, you must purge
                        mTransport.Purge();
                        // With FailOnNack off, the value read during the failed transaction is
                        // still returned to the caller.
                        if (FailOnNack)
                        {
                            throw new Exception(exStr);
                        }
                    }
                }
                catch (Exception e) { System.Diagnostics.Trace.WriteLine(e.Message); if (FailOnNack) { throw; } }

                return retVal;
            }

            /// <summary>
            /// Main write path, in this order: warn on one control-enable case, consult and update
            /// the write cache, trace, dispatch by data type and byte count, optionally read
            /// status, then on a NACK purge, drop the cache entry and maybe throw.
            /// </summary>
            public virtual void WriteCommandValue(PmBusAddress address, CltPmbusCommand cmd, IPageRef pageRef,
                PmBusDataValue value)
            {
                byte[] bytes;
                bool writeIt = true;
                bool updatedCache = false;
                bool checkedStatus = false;
                // The identifier is built from the page, command name and global flag; a null
                // result turns off all caching for this call.
                GroupPropertyBag.PropertyIdentifier propId = GroupPropertyBag.PropertyIdentifiers.Get(pageRef, cmd.Name, cmd.Global);
                // Bits 12 and 13 of the word (mask 0x3000) trigger the reminder: 0x1000 or 0x2000
                // shows it, 0x0FFF does not. The message box is modal and blocks this thread until
                // it is dismissed.
                if (cmd.Equals(CltPmbusCommand.OBDEREN2978_MFR_CONTROL_ENABLE) && (value.WordValue.EntireWord & 0x3000) != 0)
                {
                    System.Windows.Forms.MessageBox.Show("Remember to write the T1 Temperatures BEFORE enabling T1/D1.");
                    System.Console.WriteLine("Remember to write the T1 Temperatures BEFORE enabling T1/D1.");
                }

                // Cache handling applies only to commands with data bytes and a property
                // identifier; zero-byte commands are always sent.
                if (propId != null && cmd.NumDataBytes > 0 && mLastWrittenCommands.ContainsKey(propId))
                {
                    if (writeIt)
                    {
                        // SendByte values skip the comparison and leave the cache unchanged; the
                        // flag set here only selects the " [NotCached] " trace tag.
                        if (cmd.DataType == PmBusDataValue.eDataType.SendByte)
                        {
                            checkedStatus = true;
                        }
                        else if (mSendDataOnChangeOnly && mLastWrittenCommands[propId].Equals(value.HexValueString))
                        {
                            updatedCache = false;
                            writeIt = false;
                        }
                        else
                        {
                            // With change-only off, every cached write gets the " [NotCached] "
                            // tag. In both modes the new hex string replaces the cached one before
                            // the bus write, and a later NACK removes it again.
                            if (!mSendDataOnChangeOnly)
                            {
                                checkedStatus = true;
                            }
                            updatedCache = true;
                            mLastWrittenCommands[propId] = value.HexValueString;
                        }
                    }
                }
                else if (propId != null && cmd.NumDataBytes > 0)
                {
                    // The first write of a property seeds the cache and is always sent.
                    mLastWrittenCommands.Add(propId, value.HexValueString);
                }

                // Alert-mask commands are always sent, even when the cache check above decided to
                // skip them.
                if (cmd.CommandType == CltPmbusCommand.eCommandType.SMBAlertMAsk)
                {
                    writeIt = true;
                    checkedStatus = true;
                }

                if (writeIt)
                {
                    // PECCounts writes are kept out of the trace, matching SetCachedWriteValue.
                    if (cmd.Name != "PECCounts")
                    {
                        // The tag is [New/Diff] when the cache was updated and [Same] otherwise,
                        // and [NotCached] replaces both whenever checkedStatus was set. That
                        // variable only selects the tag; the status read below depends on
                        // mDoCheckStatus.
                        string sendStr = updatedCache ? " [New/Diff] " : " [Same] ";
                        if (checkedStatus)
                        {
                            sendStr = " [NotCached] ";
                        }
                        // Null page references and null values print as a blank, so zero-data
                        // writes can still be traced.
                        string pageStr = pageRef == null ? " " : pageRef.ToString();
                        string valStr = value == null ? " " : value.HexValueString;
                        System.Diagnostics.Trace.WriteLine(string.Format("TransportWrite {0} 0x{1} -> page {2} {3}", cmd.Name, valStr, pageStr, sendStr));
                    }

                    // This DAC command first gets two extra word writes. The dispatch below is a
                    // separate if-chain, so the command's normal write still follows.
                    if (cmd.Equals(CltPmbusCommand.MFR_DAC_OBDEREN2637))
                    {
                        // The register is the page ORed with 0x30; pages 0 to 15 map to 0x30
                        // through 0x3F, for example page 2 gives 0x32.
                        byte reg = (byte)(address.Page | 0x30);//LDAC is low
                        // The two bytes are swapped, so a value of 0x1234 is written as 0x3412.
                        ushort dacword = (ushort)((value.WordValue.HighByte | value.WordValue.LowByte << 0x08));
                        // A zero word goes to command 0x7F before the DAC register is written.
                        mTransport.WriteWord(address, new SmBusCommand(0x7F), new SmBusWord(0));
                        mTransport.WriteWord(address, new SmBusCommand(reg), new SmBusWord(dacword));
                    }

                    // Alert-mask writes send only the value's single byte through the transport's
                    // dedicated call.
                    if (cmd.CommandType == CltPmbusCommand.eCommandType.SMBAlertMAsk)
                    {
                        mTransport.SMBAlertMaskWrite(address, cmd, value.ByteValue);
                    }
                    else if (cmd.DataType == PmBusDataValue.eDataType.String)
                    {
                        // Each char is cast to a byte, keeping only its low 8 bits: 'A' becomes
                        // 0x41, and a char above 0xFF loses its high byte.
                        bytes = new byte[value.StringValue.Length];
                        for (int ii = 0; ii < value.StringValue.Length; ii++)
                        {
                            bytes[ii] = (byte)value.StringValue[ii];
                        }
                        // Strings go out as a length-prefixed SMBus block write through the
                        // transport's BlockWrite.
                        mTransport.BlockWrite(address, cmd, bytes);
                    }
                    else if (
                        cmd.DataType == PmBusDataValue.eDataType.FixedByteBlock
                        && cmd.ForceBytewiseWrite)
                    {
                        // Default MFR_COMMAND_PLUS is like this
                        for (int ii = 0; ii < value.FixedByteBlockValue.Length; ii++)
                        {
                            byte val = value.FixedByteBlockValue[ii];
                            // Uses the same upward command-code scheme as the bytewise read, with
                            // one WriteByte per element.
                            SmBusCommand smBusCmd = new SmBusCommand((byte)(cmd.Command + ii));
                            mTransport.WriteByte(address, smBusCmd, val);
                        }
                    }
                    else if (cmd.DataType == PmBusDataValue.eDataType.FixedByteBlock)
                    {
                        // The bytes are copied into a new array before the transport receives
                        // them.
                        bytes = new byte[value.FixedByteBlockValue.Length];
                        for (int ii = 0; ii < value.FixedByteBlockValue.Length; ii++)
                        {
                            bytes[ii] = value.FixedByteBlockValue[ii];
                        }
                        // Non-bytewise fixed blocks go out in one transaction through
                        // WriteFixedBlock.
                        mTransport.WriteFixedBlock(address, cmd, bytes);
                    }
                    else if (cmd.DataType == PmBusDataValue.eDataType.ByteBlockRead)
                    {
                        // dodgy transport
                        bytes = new byte[value.ByteBlockValue.Length];
                        // ByteBlockRead values are written back as a block write of their raw
                        // bytes.
                        for (int ii = 0; ii < value.ByteBlockValue.Length; ii++)
                        {
                            bytes[ii] = value.ByteBlockValue[ii];
                        }
                        mTransport.BlockWrite(address, cmd, bytes);
                    }
                    else if (cmd.NumDataBytes == 1 && cmd.DataType == PmBusDataValue.eDataType.SendByteData)
                    {
                        // One-byte SendByteData is sent as a bare data byte with no command code,
                        // the write-side match of ReceiveByte.
                        mTransport.WriteByteNoCommand(address, value.ByteValue);
                    }
                    else if (cmd.NumDataBytes == 1)
                    {
                        // Plain one-byte write using the command's code.
                        mTransport.WriteByte(address, cmd, value.ByteValue);
                    }
                    else if (cmd.NumDataBytes == 2)
                    {
                        // Two-byte commands send the value's word as is, with no byte swap.
                        mTransport.WriteWord(address, cmd, value.WordValue);
                    }
                    else if (cmd.NumDataBytes == 0)
                    {
                        // for MFR_FAULT_LOG_STORE_OBDEREN2974B (and others)
                        mTransport.SendByte(address, cmd.CommandByte);
                    }
                    else
                    {
                        // Non-block commands with a byte count other than 0, 1 or 2 throw here.
                        throw new NotImplementedException();
                    }

                    // Failures in the status read are swallowed, so they never hide the result of
                    // the write itself.
                    try
                    {
                        if (mDoCheckStatus)
                        {
                            mCheckStatus(address);
                        }
                    }
                    catch (Exception)
                    { }

                    // On a NACK the transport is purged and the cache entry dropped, so the next
                    // write of the same value is sent instead of being skipped as unchanged.
                    if (mTransport.TransactionNacked)
                    {
                        // cleanup cache
                        mTransport.Purge();
                        if (propId != null)
                        {
                            mLastWrittenCommands.Remove(propId);
                        }
                    }
                    // Throws only with FailOnNack set; otherwise a NACKed write returns quietly
                    // after the cleanup above.
                    if (mTransport.TransactionNacked && FailOnNack)
                    {
                        string writeString = cmd.Name;
                        // Unnamed commands are reported as send_byte followed by the two-digit hex
                        // code, such as "send_byte 03"; the message also gives the seven-bit
                        // address in hex.
                        if (writeString == string.Empty)
                        {
                            writeString = string.Format("send_byte {0:X2}", cmd.Command);
                        }
                        throw new Exception(string.Format("Write To [{0:X}] Command {1} Didnt Work.",
                                                          address.SevenBitAddress, writeString));
                    }
                }
            }

            /// <summary>
            /// Same save, clear and restore of mDoCheckStatus as the Raw read, so this one write
            /// skips the status read.
            /// </summary>
            public void WriteCommandValueRaw(PmBusAddress address, CltPmbusCommand command, IPageRef pageRef,
                PmBusDataValue data)
            {
                // The flag is restored after the write, so later writes check status again if they
                // did before.
                bool checkStat = mDoCheckStatus;
                mDoCheckStatus = false;
                WriteCommandValue(address, command, pageRef, data);
                mDoCheckStatus = checkStat;
            }

            #region private members
            /// <summary>
            /// Connects through whatever transport the property resolves to. Casting both sides to
            /// object makes this a reference comparison; when the two are the same object, the
            /// standard transport is connected directly. Each use of mTransport runs the property
            /// getter again.
            /// </summary>
            protected virtual void mConnect(int timeoutMs)
            {
                if ((object)_standardTransport != (object)mTransport)
                {
                    mTransport.Connect(timeoutMs);
                }
                else
                {
                    _standardTransport.Connect(timeoutMs);
                }
            }
            /// <summary>
            /// Mirrors mConnect for disconnection, with the same reference comparison.
            /// </summary>
            protected virtual void mDisconnect()
            {
                if ((object)_standardTransport != (object)mTransport)
                {
                    mTransport.Disconnect();
                }
                else
                {
                    _standardTransport.Disconnect();
                }
            }

            /// <summary>
            /// Identifies one command on one page of one chip.
            /// </summary>
            public class TargetCommand
            {
                public IChip Chip;
                public CltPmbusCommand Cmd;
                public int Page;
                public TargetCommand(IChip chip, int page, CltPmbusCommand cmd)
                {
                    Chip = chip;
                    Page = page;
                    Cmd = cmd;
                }

                public override bool Equals(object obj)
                {
                    TargetCommand target = obj as TargetCommand;
                    if (target == null)
                    {
                        return false;
                    }
                    // Chips are compared by reference, pages by value and commands through their
                    // own Equals; a non-TargetCommand argument gives false.
                    return (target.Chip == Chip) && (Page == target.Page) && target.Cmd.Equals(Cmd);
                }

                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }

                /// <summary>
                /// Global commands leave the page out. For a chip named U1, page 0 and command 0x21
                /// the result is "U1 page 0 0x21", or "U1 0x21" when the command is global.
                /// </summary>
                public override string ToString()
                {
                    if (Cmd.Global)
                    {
                        return string.Format("{0} 0x{1:X}", Chip.Name, Cmd.Command);
                    }
                    return string.Format("{0} page {1} 0x{2:X}", Chip.Name, Page, Cmd.Command);
                }
            }


            /// <summary>
            /// Reads STATUS_BYTE and raises StatusByteChanged only when it differs from the last
            /// byte seen; identical readings in a row raise nothing.
            /// </summary>
            private void mCheckStatus(PmBusAddress address)
            {
                // Devices not marked as standard PMBus in the application preferences skip the
                // read entirely, and the cached byte is left as it was.
                if(!AppPreferences.Instance.IsStandardPmbusDevice) { return; }
                byte newStatus = mTransport.ReadByte(address, CltPmbusCommand.STATUS_BYTE);
                if (mOldStatusByte != newStatus)
                {
                    // Subscribers run synchronously on the calling thread before the new byte is
                    // stored.
                    if (StatusByteChanged != null)
                    {
                        StatusByteChanged(this, new StatusByteEventArgs(newStatus));
                    }
                    mOldStatusByte = newStatus;
                }
            }
            #endregion
            #endregion

            /// <summary>
            /// Subclasses decide how the bus is scanned for device addresses.
            /// </summary>
            public abstract List<PmBusAddress> EnumerateBus();

            /// <summary>
            /// Subclasses decide how a single address is probed.
            /// </summary>
            public abstract bool PingAddress(PmBusAddress address);
        }
        /// <summary>
        /// Bus-backed subclass, reachable only through its static CreateReal methods because the
        /// constructor is private.
        /// </summary>
        private class CltPmbusTransportReal : CltPmbusTransportLayerBase
        {
            IPmbusChip mChip;
            private CltPmbusTransportReal(IPmbusChip chip) : base()
            { mChip = chip; }

            /// <summary>
            /// Builds the layer and installs the standard SMBus transport from the SMBus factory,
            /// which the base class needs before any bus call. The chip is stored, but nothing in
            /// this class reads it.
            /// </summary>
            public static IPmbusTransport CreateReal(IPmbusChip chip)
            {
                CltPmbusTransportReal retVal = new CltPmbusTransportReal(chip);

                retVal.SetSmbusTransport(CltSmbusTransportFactory.CreateReal());
                return retVal;
            }

            /// <summary>
            /// Same as CreateReal with a null chip.
            /// </summary>
            public static IPmbusTransport CreateReal()
            {
                return CreateReal(null);
            }

            /// <summary>
            /// Scans through the resolved transport, so the logging tee or the alternate transport
            /// sees the scan when active.
            /// </summary>
            public override List<PmBusAddress> EnumerateBus()
            {
                return SmBusTransport.EnumerateBus();
            }

            /// <summary>
            /// Here mTransport is the factory's static shared instance, because the base's private
            /// property of that name is not accessible in this subclass; the ping goes through that
            /// instance's SMBus transport.
            /// </summary>
            public override bool PingAddress(PmBusAddress address)
            {
                bool retVal = false;
                try
                {
                    retVal = mTransport.SmBusTransport.Ping(address);
                }
                finally
                {
                    // The purge runs in finally, so it happens even when Ping throws; the
                    // exception still propagates, and in that case no value is returned.
                    mTransport.SmBusTransport.Purge();
                }
                return retVal;
            }
        }
        /// <summary>
        /// Simulated layer: reads and writes go to the chip's device object for the address,
        /// bypassing the SMBus transport, the write cache, status checks and NACK handling.
        /// </summary>
        private class CltPmbusTransportLayerSimulation : CltPmbusTransportLayerBase
        {
            IPmbusChip mChip;

            /// <summary>
            /// The chip must not be null, since every read and write calls GetDevice on it.
            /// </summary>
            public CltPmbusTransportLayerSimulation(IPmbusChip chip)
            {
                mChip = chip;
            }

            /// <summary>
            /// Returns whatever the device object gives back for the command; the base NACK check
            /// is skipped.
            /// </summary>
            public override PmBusDataValue ReadCommandValue(PmBusAddress address, CltPmbusCommand cmd)
            {
                return mChip.GetDevice(address).ReadCommandValue(cmd);
            }

            /// <summary>
            /// The page reference is not used; the device object receives only the command and the
            /// value.
            /// </summary>
            public override void WriteCommandValue(PmBusAddress address, CltPmbusCommand cmd, IPageRef pageRef, PmBusDataValue value)
            {
                mChip.GetDevice(address).WriteCommandValue(cmd, value);
            }

            public override List<PmBusAddress> EnumerateBus()
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Every address counts as present.
            /// </summary>
            public override bool PingAddress(PmBusAddress address)
            {
                return true;
            }

            /// <summary>
            /// The base Connect and Disconnect still set and clear mConnected around these empty
            /// bodies.
            /// </summary>
            protected override void mConnect(int timeoutMs)
            { }
            protected override void mDisconnect()
            {  }
        }
        /// <summary>
        /// Create the device independent, standard OldPmBus transport
        /// </summary>
        /// <param name="chip">Null when real transport, set to real chip when Simulation</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static IPmbusTransport CreateRealTransport(IPmbusChip chip)
        {
            // Created on the first call only; later calls return the existing instance whatever
            // chip they pass.
            if (mTransport == null)
            {
                mTransport = CltPmbusTransportReal.CreateReal(chip);
            }
            return mTransport;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static IPmbusTransport CreateRealTransport()
        {
            // Shares the static field with the overload above, so whichever overload runs first
            // decides the instance.
            if (mTransport == null)
            {
                mTransport = CltPmbusTransportReal.CreateReal();
            }
            return mTransport;
        }

        /// <summary>
        /// Create the device independent, standard OldPmBus SIMULATION transport.
        /// </summary>
        /// <param name="chip">Null when real transport, set to real chip when Simulation</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static IPmbusTransport CreateSimulation(IPmbusChip chip)
        {
            // Returns a new instance on each call and never stores it in the shared field.
            return new CltPmbusTransportLayerSimulation(chip);
        }

        #endregion
    }
}
