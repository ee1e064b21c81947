/*
 * Finds, opens and talks to USB dongles through the FTDI driver, exchanging ASCII commands and
 * replies that end in a zero byte. DonglesConnected lists attached devices and classifies them by
 * descriptor text. tryOpen, which every Open variant, TryOpen and IsPresent go through, opens one
 * device either by serial number or by trying a fixed list of descriptions. It then refines the
 * type from the chip's EEPROM and a short command exchange. The open driver handle, the _opened
 * flag and the last driver status in _status are shared by all I/O methods. The device must be
 * opened before WriteString, ReadMaxString or ReadString, which throw otherwise, and Close
 * releases the handle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Text;
using FTD2XX_NET;
using Linear.Common.Utilities;
using Linear.Common.Interfaces;

namespace Linear.Common.Hardware.Ftd
{
    /// <summary>
    /// Instances are built only inside the class through the private constructor, as CreateDC590
    /// does, and each instance holds at most one open driver handle at a time.
    /// </summary>
    public class FtdiUsbDevice
    {
        private readonly FTDI _ftdi;
        /// <summary>
        /// Driver handle of the open device; 0 means none, and tryOpen treats 0 after an open
        /// attempt as a failure.
        /// </summary>
        private uint _handle;
        private bool _opened;
        /// <summary>
        /// Last driver status; checkStatus, throwStatusException and getStatusException read this
        /// field, so it must be assigned by the driver call just before them.
        /// </summary>
        private FtdiUsbDriver.eOpenStatus _status;
        /// <summary>
        /// Bounded history of debug messages, trimmed by queueDebug to _maxActionCount entries and
        /// shown by ReportDebugQueue.
        /// </summary>
        private readonly Queue<DongleAction> _actions;
        private double _sendTimeoutMs;
        private double _receiveTimeoutMs;
        private readonly Stopwatch _writeWatch;
        /// <summary>
        /// 64 bytes, matching the largest chunk ReadMaxString asks the driver for in one FT_Read
        /// call.
        /// </summary>
        private readonly byte[] _tempReadBuffer;
        private readonly StringBuilder _returnString;
        private readonly ASCIIEncoding _asciiEncoding;
        private readonly Stopwatch _sw;
        private string _serialNum;
        private string _dongleDescription;
        private eUsbDongleType _dongleType;
        private int _maxActionCount;
        /// <summary>
        /// Times the echo challenge tryOpen sends just after opening, which gives up after about
        /// 1000 ms.
        /// </summary>
        private readonly Stopwatch _swOpenFlush;

        /// <summary>
        /// Passed to the status helpers to tell which kind of call produced the status being
        /// reported.
        /// </summary>
        private enum eOperation
        {
            Open = 0,
            Close,
            WriteString,
            ReadString
        }

        #region Nested Classes

        /// <summary>
        /// One timestamped debug message kept in the _actions queue.
        /// </summary>
        private class DongleAction
        {
            private string _message;

            private DateTime _time;

            public DongleAction(string message, DateTime time)
            {
                _message = message;
                _time = time;
            }

            public string Message
            {
                get { return _message; }
            }

            public DateTime Time
            {
                get { return _time; }
            }

            /// <summary>
            /// The time is right-aligned in a 20-character field so that log lines from queueDebug
            /// line up.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0,20}: {1}", _time, _message);
            }
        }

        /// <summary>
        /// Identifies a port by hub and port number; Equals and GetHashCode ignore Name,
        /// Description and InstanceName.
        /// </summary>
        private class ComPortInfo
        {
            public string Name { get; set; }
            public string Description { get; set; }
            public string InstanceName { get; set; }
            public int HubNum { get; set; }
            public int PortNum { get; set; }

            /// <summary>
            /// Returns the text after the "VID_10C4" marker in InstanceName, cut to what lies
            /// between the last '&amp;' and the last backslash, or an empty string when the marker
            /// is absent. For example "x VID_10C4&amp;P&amp;ID7\0" gives "&amp;P&amp;ID7\0", then
            /// "ID7\0", then "ID7". A null InstanceName, or no backslash after the last '&amp;',
            /// makes Substring throw.
            /// </summary>
            protected string ShortIdentifer
            {
                get
                {
                    var returnStr = string.Empty;
                    if (InstanceName.Contains("VID_10C4"))
                    {
                        returnStr = InstanceName.Substring(InstanceName.IndexOf("VID_10C4") + "VID_10C4".Length);
                        returnStr = returnStr.Substring(returnStr.LastIndexOf("&") + 1);
                        returnStr = returnStr.Substring(0, returnStr.LastIndexOf("\\"));
                    }
                    return returnStr;
                }
            }

            public bool Equals(ComPortInfo other)
            {
                if (other == null) return false;
                if (ReferenceEquals(this, other)) return true;
                // Two entries with the same hub and port compare equal even when their names
                // differ.
                return other.HubNum == HubNum && other.PortNum == PortNum;
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != typeof (ComPortInfo)) return false;
                return Equals((ComPortInfo) obj);
            }

            public override int GetHashCode()
            {
                // Multiplying the hub by 397 before the XOR keeps hub and port from cancelling;
                // hub 2, port 3 gives 794 ^ 3 = 793.
                return HubNum*397 ^ PortNum;
            }
        }

        /// <summary>
        /// Filled by FT_GetStatus: bytes waiting in the receive queue, bytes still in the transmit
        /// queue, and the event status word.
        /// </summary>
        public struct sLineStatus
        {
            public ulong rxBytes;
            public ulong txBytes;
            public ulong eventDWord;
        }

        /// <summary>
        /// Read-only snapshot of one enumerated device, returned through the IFtdiUsbDevice
        /// interface by DonglesConnected.
        /// </summary>
        private class DongleEnumEntry : IFtdiUsbDevice
        {
            private string _description;
            private string _serialNumber;
            private uint _flags;
            private eUsbDongleType _dongleType;
            private string _comPort;

            public DongleEnumEntry(string description, string serialNumber, uint flags, string comPort,
                                   eUsbDongleType dongleType)
            {
                _flags = flags;
                _description = description;
                _serialNumber = serialNumber;
                _comPort = comPort;
                _dongleType = dongleType;
            }

            public eUsbDongleType DongleType
            {
                get { return _dongleType; }
            }

            public string Description
            {
                get { return _description; }
            }

            public string SerialNumber
            {
                get { return _serialNumber; }
            }

            public string ComPort
            {
                get { return _comPort; }
            }

            public uint Flags
            {
                get { return _flags; }
            }
        }

        #endregion

        #region Constructors

        private FtdiUsbDevice()
        {
            _ftdi = new FTDI();
            _actions = new Queue<DongleAction>();
            // The send timeout default is 500 ms. The receive timeout of 5000 ms also bounds
            // WriteBytes and is passed to the driver as the read timeout when the device opens.
            _sendTimeoutMs = 500;
            _receiveTimeoutMs = 5000;
            _writeWatch = new Stopwatch();
            _tempReadBuffer = new byte[64];
            _returnString = new StringBuilder();
            _asciiEncoding = new ASCIIEncoding();
            _sw = new Stopwatch();
            _serialNum = "";
            _dongleDescription = "";
            _dongleType = eUsbDongleType.DC590Standard;
            _maxActionCount = 1000;
            _swOpenFlush = new Stopwatch();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Changing this after Open affects ReadString and WriteBytes at once, but the driver's
        /// read timeout keeps the value set when the device was opened.
        /// </summary>
        public double ReceiveTimeoutMs
        {
            get { return _receiveTimeoutMs; }
            set { _receiveTimeoutMs = value; }
        }

        public string ReportDebugQueue
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var action in _actions)
                {
                    sb.AppendLine(string.Format("{0}:  {1}", action.Time, action.Message));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Asks the driver for queue counts on the current handle; the status that FT_GetStatus
        /// returns is not checked, so a failed call yields zeros.
        /// </summary>
        public sLineStatus LineStatus
        {
            get
            {
                var lineStatus = new sLineStatus();
                FtdiUsbDriver.FT_GetStatus(_handle,
                                           ref lineStatus.rxBytes,
                                           ref lineStatus.txBytes,
                                           ref lineStatus.eventDWord);
                return lineStatus;
            }
        }

        public eUsbDongleType DongleType
        {
            get { return _dongleType; }
        }

        /// <summary>
        /// Uses its own FTDI instance, so it works without opening any device. Each node whose
        /// description maps to a known type becomes a DongleEnumEntry, and null or unrecognised
        /// nodes are skipped.
        /// </summary>
        public static List<IFtdiUsbDevice> DonglesConnected
        {
            get
            {
                var comPorts = new List<ComPortInfo>();

                var ftdi = new FTDI();
                uint num_devices = 0;
                ftdi.GetNumberOfDevices(ref num_devices);
                var convertToDongleEnumList = new List<IFtdiUsbDevice>();

                if (num_devices > 0)
                {
                    var ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[num_devices];
                    ftdi.GetDeviceList(ftdiDeviceList);
                    var areSame = comPorts.Count == ftdiDeviceList.Length;

                    var count = 0;
                    foreach (var ftdiDevice in ftdiDeviceList)
                    {
                        if (ftdiDevice != null)
                        {
                            var type = getDongleTypeFromDescription(ftdiDevice.Description);
                            if (type != eUsbDongleType.Unknown)
                            {
                                // 20150109
                                // [Linduino] make Linduino differentiable from regular DC590Standard
                                if (type == eUsbDongleType.DC590Standard &&
                                    ftdiDevice.Type == FTDI.FT_DEVICE.FT_DEVICE_232R)
                                {
                                    type = eUsbDongleType.DC590L;
                                }
                                var comPort = string.Empty;
                                if (areSame)
                                {
                                    comPort = comPorts[count].Name;
                                }
                                convertToDongleEnumList.Add(new DongleEnumEntry(
                                                                ftdiDevice.Description,
                                                                ftdiDevice.SerialNumber,
                                                                ftdiDevice.Flags,
                                                                comPort,
                                                                type));
                            }
                        }
                        // Incremented for every node, skipped or not, so count stays the position
                        // in ftdiDeviceList.
                        count++;
                    }
                }
                return convertToDongleEnumList;
            }
        }

        public bool Opened
        {
            get { return _opened; }
        }

        public bool IsPresent
        {
            // When the device is closed this calls findDevice, which runs tryOpen and leaves the
            // device open on success, so reading the property can open the device.
            get { return _opened || findDevice(_serialNum); }
        }

        public string SerialNum
        {
            get { return _serialNum; }
            set { _serialNum = value; }
        }

        /// <summary>
        /// True for the three DC1613 variants, including DC1613L, which tryOpen sets only after
        /// checking the chip or the dongle's reply.
        /// </summary>
        public bool DongleIsDC1613Type
        {
            get { return DongleType == eUsbDongleType.DC1613 ||
                DongleType == eUsbDongleType.DC1613K ||
                DongleType == eUsbDongleType.DC1613L; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends each character's low eight bits followed by a zero byte, so "ab" goes out as 0x61
        /// 0x62 0x00. Characters above 255 lose their high bits.
        /// </summary>
        public void WriteString(string stringData)
        {
            queueDebug("WRITE STRING: " + stringData);

            if (!_opened)
            {
                throw new InvalidOperationException("FTD device not open!");
            }
            
            var bytes = new List<byte>();

            _writeWatch.Reset();
            _writeWatch.Start();
            foreach (char ch in stringData)
            {
                bytes.Add((byte)ch);
            }
            // add a zero terminator
            bytes.Add(0);
            WriteBytes(bytes);
        }

        /// <summary>
        /// Same as the overload below, but the caller cannot see whether a terminator arrived.
        /// </summary>
        public string ReadMaxString(int maxToRead)
        {
            var gotTerminator = false;
            return ReadMaxString(maxToRead, ref gotTerminator);
        }

        /// <summary>
        /// Reads up to maxToRead bytes in chunks of at most 64, since that is the size of
        /// _tempReadBuffer. Each FT_Read waits at most the driver read timeout set in tryOpen. For
        /// maxToRead = 100 the calls ask for 64 and then 36. A maxToRead of 0 makes a single
        /// zero-byte read and returns an empty string.
        /// </summary>
        public string ReadMaxString(int maxToRead, ref bool gotTerminator)
        {
            if (!_opened)
            {
                throw new InvalidOperationException("FTD device not open!");
            }

            uint numberOfBytesRead = 0x00;

            // The builder is shared per instance and cleared here, so each call starts from an
            // empty result.
            _returnString.Remove(0, _returnString.Length);

            long maxBytesCanRead = (uint)maxToRead;

            _sw.Reset();
            _sw.Start();

            do
            {
                var read = 0u;
                // Takes a full 64-byte chunk while at least 64 remain, otherwise the remainder,
                // and drops the remaining budget to zero.
                if (maxBytesCanRead >= 64)
                {
                    maxBytesCanRead -= 64;
                    read = 64;
                }
                else
                {
                    read = (uint)maxBytesCanRead;
                    maxBytesCanRead = 0;
                }

                _status = (FtdiUsbDriver.eOpenStatus)FtdiUsbDriver.FT_Read(_handle, _tempReadBuffer, read, ref numberOfBytesRead);

                if (_status != FtdiUsbDriver.eOpenStatus.FT_OK)
                {
                    throw new InvalidOperationException("Error reading, status: " + _status);
                }

                // 20150116
                if (numberOfBytesRead >= read)
                {
                    if (read != numberOfBytesRead)
                    {
                        throw new InvalidOperationException("[DC590 driver] buffer overrun while reading serial data");
                    }
                    if (_status != FtdiUsbDriver.eOpenStatus.FT_OK)
                    {
                        throwStatusException(eOperation.ReadString);
                    }
                }
                else
                {
                    maxBytesCanRead -= numberOfBytesRead;
                }

                _returnString.Append(_asciiEncoding.GetString(_tempReadBuffer, 0, (int)numberOfBytesRead));
            }
            while (maxBytesCanRead > 0);

            // Only a zero byte at the very end counts as the terminator; it is removed from the
            // returned text and reported through gotTerminator. A zero byte inside the data stays
            // in the string.
            if (_returnString.Length > 0 && _returnString[_returnString.Length - 1] == 0)
            {
                gotTerminator = true;
                _returnString.Remove(_returnString.Length - 1, 1);
            }

            var returnString = _returnString.ToString();
            queueDebug("READ STRING: " + _returnString);

            return returnString;
        }

        /// <summary>
        /// Collects replies until one ends in a zero byte or _receiveTimeoutMs has passed since the
        /// call began. Each round polls the driver until bytes are waiting and then reads exactly
        /// that many, so a reply split across rounds is joined in order.
        /// </summary>
        public string ReadString()
        {
            var gotTerminator = false;
            var sb = new StringBuilder();

            var start = DateTime.Now;
            while (!gotTerminator)
            {
                ulong rxBytes = 0;
                ulong txBytes = 0;
                ulong eventDword = 0;

                // Busy-polls the receive queue count; any driver error throws through checkStatus.
                while (rxBytes == 0 && (DateTime.Now - start).TotalMilliseconds < _receiveTimeoutMs)
                {
                    _status =
                        (FtdiUsbDriver.eOpenStatus)FtdiUsbDriver.FT_GetStatus(_handle, ref rxBytes, ref txBytes, ref eventDword);
                    checkStatus(eOperation.ReadString);
                }
                // One last poll after the deadline, so bytes that arrived at the limit are still
                // read.
                if (rxBytes == 0)
                {
                    // try again
                    _status =
                        (FtdiUsbDriver.eOpenStatus)FtdiUsbDriver.FT_GetStatus(_handle, ref rxBytes, ref txBytes, ref eventDword);
                    checkStatus(eOperation.ReadString);
                }


                // With rxBytes still 0 this reads nothing and returns an empty string, and the
                // timeout check below then ends the loop.
                sb.Append(ReadMaxString((int)rxBytes, ref gotTerminator));

                if ((DateTime.Now - start).TotalMilliseconds >= _receiveTimeoutMs)
                {
                    break;
                }
            }
			
            return sb.ToString();
        }

        public void Open()
        {
            Open(_serialNum);
        }

        public void Open(string serialNum)
        {
            Open(false, serialNum);
        }

        /// <summary>
        /// tryOpen returns the failure as an exception instead of throwing it, and this rethrows
        /// it. When the device is already open, nothing happens and serialNum is ignored.
        /// </summary>
        public void Open(bool acceptUnprogrammed, string serialNum)
        {
            var ex = tryOpen(acceptUnprogrammed, serialNum);
            if (ex != null)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the EEPROM of the open device through its handle with a DC1613 layout built by
        /// createDC1613ProgramData; a driver error throws.
        /// </summary>
        public void WriteEepromDC1613()
        {
            var programData = createDC1613ProgramData();
            writeProgramData(ref programData);
        }

        /// <summary>
        /// _opened is cleared before the driver call, so the object counts as closed even if the
        /// close then throws. The status checked after the call is the one returned by
        /// FtdiUsbDriver.Close.
        /// </summary>
        public void Close()
        {
            if (!_opened)
            {
                return;
            }
            _opened = false;
            _status = FtdiUsbDriver.Close(_handle);
            if (_status != FtdiUsbDriver.eOpenStatus.FT_OK)
            {
                throwStatusException(eOperation.Close);
            }
            queueDebug("CLOSE: ALL CLOSED");
        }

        /// <summary>
        /// The only factory in the class; it shortens the receive timeout to 1000 ms before any
        /// open, so that value also becomes the driver read timeout.
        /// </summary>
        public static FtdiUsbDevice CreateDC590()
        {
            return new FtdiUsbDevice()
            {
                ReceiveTimeoutMs = 1000,
            };
        }

        /// <summary>
        /// Discards whatever is queued in both the receive and transmit driver buffers; the
        /// returned status is ignored.
        /// </summary>
        public void Purge()
        {
            FtdiUsbDriver.FT_Purge(_handle, (uint)(FtdiUsbDriver.ePurgeMask.FT_PURGE_RX | FtdiUsbDriver.ePurgeMask.FT_PURGE_TX));
        }

        /// <summary>
        /// True only when Open succeeds, since IsPresent is then true because the device is open.
        /// Any exception is swallowed, and the device is closed again in every case.
        /// </summary>
        public bool OpenCheckForDC590AndClose(string serialNum)
        {
            var foundIt = false;
            try
            {
                Open(serialNum);
                foundIt = IsPresent;
            }
            catch
            {
                // Ignore
            }
            finally
            {
                try
                {
                    Close();
                }
                catch (Exception)
                {
                    // Ignored
                }
            }
            return foundIt;
        }

        public void FlushReceiveBuffer()
        {
        }

        /// <summary>
        /// Consumes the caller's list: written bytes are removed from its front, so the list is
        /// empty after a full write. Bytes go out at most 20 per call, so 45 bytes go as 20, 20 and
        /// 5. The loop stops on completion, on a driver error, or when no byte has been written for
        /// _receiveTimeoutMs.
        /// </summary>
        public void WriteBytes(List<byte> bytes)
        {
            var numBytesToWrite = (uint)bytes.Count;
            var numBytesToWriteNow = Math.Min(20, numBytesToWrite);
            uint numBytesWritten = 0;

            _writeWatch.Reset();
            _writeWatch.Start();

            FtdiUsbDriver.eOpenStatus status;
            do
            {
                // ToArray is taken after each RemoveRange, so the array always starts at the first
                // unsent byte.
                status = (FtdiUsbDriver.eOpenStatus)FtdiUsbDriver.FT_Write(_handle, bytes.ToArray(), numBytesToWriteNow, ref numBytesWritten);
                numBytesToWrite -= numBytesWritten;
                bytes.RemoveRange(0, (int)numBytesWritten);
                numBytesToWriteNow = Math.Min(20, numBytesToWrite);
                if (numBytesWritten > 0)
                {
                    // reset timeout if something is written
                    _writeWatch.Reset();
                    _writeWatch.Start();
                }
                // Cleared so a call that writes nothing does not subtract the previous call's
                // count.
                numBytesWritten = 0;
            }
            while (numBytesToWrite > 0 && status == FtdiUsbDriver.eOpenStatus.FT_OK &&
                   (_writeWatch.ElapsedMilliseconds < _receiveTimeoutMs));
            // Anything left unsent or a non-OK status becomes USBDeviceWriteFailedException.
            if (status != FtdiUsbDriver.eOpenStatus.FT_OK || numBytesToWrite > 0)
            {
                throw new USBDeviceWriteFailedException();
            }
        }

        /// <summary>
        /// Makes one driver read of exactly count bytes into the shared buffer and copies them out.
        /// Receiving a different count throws before the status is looked at.
        /// </summary>
        public List<byte> ReadBytes(uint count)
        {
            var bytes = new List<byte>();
            uint numberOfBytesRead = 0x00;

            _status = (FtdiUsbDriver.eOpenStatus)FtdiUsbDriver.FT_Read(_handle, _tempReadBuffer, count, ref numberOfBytesRead);

            if (count != numberOfBytesRead)
            {
                throw new InvalidOperationException("[DC590 driver] buffer overrun while reading serial data");
            }

            if (_status != FtdiUsbDriver.eOpenStatus.FT_OK)
            {
                throwStatusException(eOperation.ReadString);
            }

            for (int i = 0; i < count; i++)
            {
                bytes.Add(_tempReadBuffer[i]);
            }

            return bytes;
        }

        /// <summary>
        /// Like Open, but reports failure as false; a successful call leaves the device open.
        /// </summary>
        public bool TryOpen(string serialNum)
        {
            return tryOpen(false, serialNum) == null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the message to the bounded history, dropping the oldest entry once there are more
        /// than _maxActionCount (1000), and also passes it to Utils.LogDongle.
        /// </summary>
        private void queueDebug(string s)
        {
            var action = new DongleAction(s, DateTime.Now);
            _actions.Enqueue(action);
            if (_actions.Count > _maxActionCount)
            {
                _actions.Dequeue();
            }
            Utils.LogDongle(action.ToString());
        }

        private void checkStatus(eOperation operation)
        {
            if (_status != FtdiUsbDriver.eOpenStatus.FT_OK)
            {
                throwStatusException(operation);
            }
        }

        private void throwStatusException(eOperation operation)
        {
            var exception = getStatusException(operation);
            if (exception != null)
            {
                throw exception;
            }
        }

        /// <summary>
        /// FT_DEVICE_NOT_FOUND maps to USBDeviceNotFoundException. Every other status is traced
        /// together with the current stack and wrapped in USBDriverException.
        /// </summary>
        private Exception getStatusException(eOperation operation)
        {
            if (_status == FtdiUsbDriver.eOpenStatus.FT_DEVICE_NOT_FOUND)
            {
                return new USBDeviceNotFoundException("DC590");
            }
            Trace.WriteLine("Status error: " + _status + "\n" + DateTime.Now + "\n" + Environment.StackTrace);
            return new USBDriverException(_status);
        }

        /// <summary>
        /// Exact, case-sensitive match on the descriptor text; both "DC590" and "DC590B" map to
        /// DC590Standard. The L variants never come from here, and anything else, null included,
        /// gives Unknown.
        /// </summary>
        private static eUsbDongleType getDongleTypeFromDescription(string description)
        {
            var usbDongleType = eUsbDongleType.Unknown;
            if (description == "DC1613")
            {
                usbDongleType = eUsbDongleType.DC1613;
            }
            else if (description == "DC1613K")
            {
                usbDongleType = eUsbDongleType.DC1613K;
            }
            else if (description == "DC590PM")
            {
                usbDongleType = eUsbDongleType.Dc590PmBus;
            }
            else if (description == "DC590")
            {
                usbDongleType = eUsbDongleType.DC590Standard;
            }
            else if (description == "DC590B")
            {
                usbDongleType = eUsbDongleType.DC590Standard;
            }
            else
            {
                usbDongleType = eUsbDongleType.Unknown;
            }
            return usbDongleType;
        }

        /// <summary>
        /// Returns null on success or the exception to report, so TryOpen and findDevice can test
        /// the result and Open can throw it. On any exception the catch closes a non-zero handle
        /// and clears _opened. Once the device is open, a later call returns null without touching
        /// it.
        /// </summary>
        private Exception tryOpen(bool acceptUnprogrammed, string serialNum)
        {
            try
            {
                if (!_opened)
                {
                    // The type starts as Unknown so the description chain below can record the
                    // first description that opens.
                    _dongleType = eUsbDongleType.Unknown;
                    _serialNum = serialNum;

                    // Latency timer value in milliseconds handed to the driver once the device is
                    // open.
                    const byte latencyTimer = 2;

                    // 20120703: goofy new algorithm, but I think I need to read eeprom on 590 linduino to see detect type
                    if (!string.IsNullOrEmpty(serialNum))
                    {
                        // With a serial number, the device is opened through the FTDI wrapper and
                        // its handle is copied into _handle for the FtdiUsbDriver calls.
                        _status = (FtdiUsbDriver.eOpenStatus)_ftdi.OpenBySerialNumber(serialNum);
                        if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            // [Linduino] get rid of this extra handle test, since FT_Open does not validate serial number!
                            _handle = _ftdi.Handle;
                        }

                        string description;
                        // The description is read and classified even when the open failed, and
                        // that failure is returned just below.
                        _ftdi.GetDescription(out description);
                        _dongleDescription = description;
                        _dongleType = getDongleTypeFromDescription(description);

                        if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            if (_dongleType == eUsbDongleType.DC1613 || _dongleType == eUsbDongleType.DC590Standard)
                            {
                                // DC1613 and DC590 devices that isLinduino accepts get their L
                                // type and a 115200 baud port setting.
                                if (isLinduino())
                                {
                                    if (_dongleType == eUsbDongleType.DC1613)
                                    {
                                        _dongleType = eUsbDongleType.DC1613L;
                                    }
                                    if (_dongleType == eUsbDongleType.DC590Standard)
                                    {
                                        _dongleType = eUsbDongleType.DC590L;
                                    }
                                    FtdiUsbDriver.InitComPort(_handle, 115200u);
                                }
                            }
                        }
                        if (_status != FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            return getStatusException(eOperation.Open);
                        }
                    }
                    else
                    {
                        // Without a serial number, descriptions are tried in order: DC1613,
                        // DC1613K, DC590PM, DC590, DC590B, then the unprogrammed ones. After a
                        // success _status stays FT_OK through the later checks, so no further open
                        // is attempted. The Unknown guards keep the first matching type.
                        // FT_INVALID_HANDLE at any of the first three steps aborts the chain.
                        _status = FtdiUsbDriver.OpenByDescription("DC1613", out _handle);

                        if (_status != FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            Console.WriteLine("Open 1613 status: {0}", _status);
                        }

                        if (_status == FtdiUsbDriver.eOpenStatus.FT_INVALID_HANDLE)
                        {
                            return getStatusException(eOperation.Open);
                        }
                        else if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            if (_dongleType == eUsbDongleType.Unknown)
                            {
                                _dongleType = eUsbDongleType.DC1613;
                            }
                        }
                        else
                        {
                            _status = FtdiUsbDriver.OpenByDescription("DC1613K", out _handle);
                        }

                        if (_status == FtdiUsbDriver.eOpenStatus.FT_INVALID_HANDLE)
                        {
                            return getStatusException(eOperation.Open);
                        }
                        else if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            if (_dongleType == eUsbDongleType.Unknown)
                            {
                                _dongleType = eUsbDongleType.DC1613K;
                            }
                        }
                        else
                        {
                            _status = FtdiUsbDriver.OpenByDescription("DC590PM", out _handle);
                        }
                        if (_status == FtdiUsbDriver.eOpenStatus.FT_INVALID_HANDLE)
                        {
                            return getStatusException(eOperation.Open);
                        }
                        else if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            if (_dongleType == eUsbDongleType.Unknown)
                            {
                                _dongleType = eUsbDongleType.Dc590PmBus;
                            }
                        }
                        else
                        {
                            _status = FtdiUsbDriver.OpenByDescription("DC590", out _handle);
                        }
                        if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            if (_dongleType == eUsbDongleType.Unknown)
                            {
                                _dongleType = eUsbDongleType.DC590Standard;
                                if (isLinduino())
                                {
                                    // [Linduino] need to set baud rate since it's a virtual serial port
                                    FtdiUsbDriver.InitComPort(_handle, 115200u);
                                    _dongleType = eUsbDongleType.DC590L;
                                }
                            }
                        }
                        else
                        {
                            // Reached only when the DC590 open failed, because after any earlier
                            // success _status stays FT_OK.
                            _status = FtdiUsbDriver.OpenByDescription("DC590B", out _handle);
                        }
                        if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                        {
                            if (_dongleType == eUsbDongleType.Unknown)
                            {
                                _dongleType = eUsbDongleType.DC590Standard;
                                if (isLinduino())
                                {
                                    // [Linduino] need to set baud rate since it's a virtual serial port
                                    FtdiUsbDriver.InitComPort(_handle, 115200u);
                                    _dongleType = eUsbDongleType.DC590L;
                                }
                            }
                        }
                        else
                        {
                            // Without acceptUnprogrammed the status of the failed DC590B attempt
                            // is kept and reported below. With it, FtdiUsbDriver.DC590Unprogrammed
                            // and then "DC590UP" are tried.
                            if (acceptUnprogrammed)
                            {
                                _status = FtdiUsbDriver.OpenByDescription(FtdiUsbDriver.DC590Unprogrammed, out _handle);
                            }
                            if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                            {
                                if (_dongleType == eUsbDongleType.Unknown)
                                {
                                    _dongleType = eUsbDongleType.Unprogrammed;
                                }
                            }
                            else
                            {
                                if (acceptUnprogrammed)
                                {
                                    _status = FtdiUsbDriver.OpenByDescription("DC590UP", out _handle);
                                    if (_status == FtdiUsbDriver.eOpenStatus.FT_OK)
                                    {
                                        if (_dongleType == eUsbDongleType.Unknown)
                                        {
                                            _dongleType = eUsbDongleType.Unprogrammed;
                                        }
                                    }
                                }
                                else
                                {
                                    return getStatusException(eOperation.Open);
                                }
                            }
                        }
                    }

                    // Catches an open path that reported no error but left no handle.
                    if (_handle == 0)
                    {
                        return new InvalidOperationException("Could not get a handle, is USB connect weird?");
                    }

                    // The driver read timeout becomes the current _receiveTimeoutMs and the write
                    // timeout 1000 ms. These values bound every FT_Read made by ReadMaxString and
                    // ReadBytes.
                    FtdiUsbDriver.FT_SetTimeouts(_handle, (uint)_receiveTimeoutMs, 1000);
                    FtdiUsbDriver.FT_SetLatencyTimer(_handle, latencyTimer);
                    queueDebug("OPEN: OPEN");
                    // Set before the challenge below, because WriteString and ReadMaxString throw
                    // while _opened is false.
                    _opened = true;

                    FlushReceiveBuffer();

                    var firstString = "a";

                    _swOpenFlush.Reset();
                    _swOpenFlush.Start();

                    // 20120716 since we're challenging the dongle if it's still open, it may take up to a second
                    //          we're waiting either a) response from open challenge, b) timeout of one second
                    if (DongleIsDC1613Type)
                    {
                        firstString = "a";
                    }

                    // Sends "a" plus a zero byte and waits up to about 1000 ms for a single byte
                    // reading "a". The wait ends early once it arrives, and ending without it is
                    // not treated as an error.
                    WriteString(string.Format("{0}", firstString));

                    do
                    {
                        if (LineStatus.rxBytes > 0)
                        {
                            // ReadMaxString drops a trailing zero byte, so a lone zero byte here
                            // comes back as an empty string and the wait goes on.
                            var gotString = ReadMaxString(1);
                            if (gotString == firstString)
                            {
                                break;
                            }
                        }
                    } while (_swOpenFlush.ElapsedMilliseconds <= 1000);

                    // 20150116: not sure why this is here, after DC1613, extra read that times out
                    ReadMaxString(1);

                    // DC590 types are refined from the reply to "u", read as up to 49 characters.
                    // A reply starting with "DC590 Ver D" means DC1613, and one starting with
                    // "Unrecognized command" means DC1613L. Any other reply is followed by one
                    // more single-byte read.
                    if (DongleType == eUsbDongleType.DC590Standard || DongleType == eUsbDongleType.DC590L)
                    {
                        // get HW version of downle
                        WriteString("u");
                        var unknownV = ReadMaxString(49);
                        if (unknownV.StartsWith("DC590 Ver D"))
                        {
                            _dongleType = eUsbDongleType.DC1613;
                        }
                        else if (unknownV.StartsWith("Unrecognized command"))
                        {
                            _dongleType = eUsbDongleType.DC1613L;
                        }
                        else
                        {
                            ReadMaxString(1);
                        }
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                if (_handle != 0)
                {
                    FtdiUsbDriver.Close(_handle);
                    _handle = 0;
                }
                _opened = false;
                return e;
            }
        }

        // for now, don't need to check Linduino VID and PID, assuming all 232Rs with this manufacturer are Linduino
        private bool isLinduino()
        {
            // Points the FTDI wrapper at the handle opened through FtdiUsbDriver, so its device
            // queries act on the same device.
            _ftdi.SetHandle(new IntPtr(_handle));
            const string linduinoManufacturer = "Monolithic Power Systems";
            var eeprom232r = new FTDI.FT232R_EEPROM_STRUCTURE();
            FTDI.FT_DEVICE ftDeviceType = FTDI.FT_DEVICE.FT_DEVICE_UNKNOWN;
            _ftdi.GetDeviceType(ref ftDeviceType);
            // True only for an FT232R chip whose EEPROM reads successfully and whose manufacturer
            // string equals the constant above; any other chip or a failed read gives false.
            if (ftDeviceType == FTDI.FT_DEVICE.FT_DEVICE_232R)
            {
                if (_ftdi.ReadFT232REEPROM(eeprom232r) == FTDI.FT_STATUS.FT_OK)
                {
                    if (eeprom232r.Manufacturer == linduinoManufacturer)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Probes by opening, so a true result leaves the device open; calling it while open
        /// throws.
        /// </summary>
        private bool findDevice(string serialNum)
        {
            if (_opened)
            {
                throw new InvalidOperationException("Can't seek a device that's already open!");
            }

            return tryOpen(false, serialNum) == null;
        }

        /// <summary>
        /// Any status other than FT_OK throws a plain Exception that carries the status.
        /// </summary>
        private void writeProgramData(ref FtdiUsbDriver.FT_PROGRAM_DATA programData)
        {
            var status = (FtdiUsbDriver.eOpenStatus)FtdiUsbDriver.FT_EE_Program(_handle, ref programData);
            if (status != FtdiUsbDriver.eOpenStatus.FT_OK)
            {
                throw new Exception(string.Format("Could not write program data, status: {0}", status));
            }
        }

        private FtdiUsbDriver.FT_PROGRAM_DATA createDC1613ProgramData()
        {
            // The serial number is the first 14 decimal digits of the current tick count, so it
            // changes with each call; ticks of 638000000000000000 would give "63800000000000".
            var serialNum = string.Format("{0}", DateTime.Now.Ticks).Substring(0, 14);
            return FtdiUsbDriver.FT_PROGRAM_DATA.CreateWriteDC1613(serialNum);
        }

        #endregion
    }
}
