/*
 * Drives a USB dongle built on an FTDI chip. It opens the device either by serial number or by
 * trying a fixed series of device descriptions, sorts it into an eUsbDongleType and probes it with
 * a short command exchange. It then exchanges zero-terminated ASCII strings or raw bytes with the
 * device. Open goes through tryOpen, which returns its exception instead of throwing it, and
 * WriteString, ReadMaxString and ReadString all require the opened flag that tryOpen sets. Nested
 * types list connected dongles and match FTDI COM ports to USB hub and port numbers through WMI
 * and the registry.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Text;
using FTD2XX_NET;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using Microsoft.Win32;
using LorveRia.Plugin;

#endregion

namespace Linear.Common.Hardware.Ftd {
   /// <summary>
   /// Each instance works with one device at a time, and all its calls share the same handle,
   /// status field and read buffers.
   /// </summary>
   public class USBDevice : IFtd245UsbDriver {
      /// <summary>
      /// Timestamped entry in the debug queue filled by queueDebug; ToString gives the same "time:
      /// message" form that ReportDebugQueue prints and the dongle log receives.
      /// </summary>
      public class DongleAction {
         private string _message;
         private DateTime _time;

         public DongleAction(string message, DateTime time) {
            _message = message;
            _time = time;
         }

         public string Message {
            get { return _message; }
         }

         public DateTime Time {
            get { return _time; }
         }

         public override string ToString() {
            return string.Format(
               "{0}: {1}",
               _time,
               _message);
         }
      }

      #region Private Data Members

      /// <summary>
      /// Managed FTDI wrapper used to open by serial number, read the description and run the
      /// EEPROM check in isLinduino. Opens by description go through USBDriver instead, which is
      /// why isLinduino rebinds this wrapper to mHandle.
      /// </summary>
      private FTDI _ftdi;

      /// <summary>
      /// Raw handle used by all USBDriver calls. Zero means no device: tryOpen rejects a zero
      /// handle and sets it back to zero when an exception is caught.
      /// </summary>
      private uint mHandle;
      private bool _opened;
      /// <summary>
      /// Status of the most recent driver call; mCheckStatus and mGetStatusException read this
      /// field instead of taking a parameter.
      /// </summary>
      private USBDriver.eOpenStatus mStatus;
      private Queue<DongleAction> _actions = new Queue<DongleAction>();

      private double mSendTimeoutMs = 500;
      /// <summary>
      /// Used in three places: as the driver read timeout set on open, as the overall limit of
      /// ReadString, and as the no-progress limit of WriteBytes.
      /// </summary>
      private double mReceiveTimeoutMs = 5000;

      private Stopwatch writeWatch = new Stopwatch();

      /// <summary>
      /// 64-byte scratch buffer. ReadMaxString reads in chunks of this size, and ReadBytes reads
      /// directly into it.
      /// </summary>
      private byte[] mTempReadBuffer;
      /// <summary>
      /// Reused for every ReadMaxString call and emptied at its start, so the returned string must
      /// be taken before the next read.
      /// </summary>
      private StringBuilder mReturnString = new StringBuilder();
      private ASCIIEncoding _asciiEncoding = new ASCIIEncoding();

      private string _serialNum = "";
      private string _dongleDescription = "";
      private eUsbDongleType _dongleType = eUsbDongleType.DC590Standard;
      private int _maxActionCount = 1000;
      /// <summary>
      /// Limits the wait for the probe reply during open to 1000 ms.
      /// </summary>
      private Stopwatch _swOpenFlush = new Stopwatch();
      private Version _presentVersion = new Version(1, 0);
      /// <summary>
      /// Counts queueDebug calls since the latest open; tryOpen resets it to zero.
      /// </summary>
      private int _actionsWhileOption;

      #endregion

      #region Construction

      /// <summary>
      /// The constructor is private, so outside the class instances are obtained through
      /// CreateDC590.
      /// </summary>
      private USBDevice() {
         _ftdi = new FTDI();
         mTempReadBuffer = new byte[64];
      }

      #endregion

      #region Public Properties

      public double ReceiveTimeoutMs {
         get { return mReceiveTimeoutMs; }
         set { mReceiveTimeoutMs = value; }
      }

      /// <summary>
      /// Formats the queued actions oldest first, one line each.
      /// </summary>
      public string ReportDebugQueue {
         get {
            var sb = new StringBuilder();
            foreach (DongleAction action in _actions) {
               sb.AppendLine(string.Format(
                  "{0}: {1}",
                  action.Time,
                  action.Message));
            }
            return sb.ToString();
         }
      }

      /// <summary>
      /// Queries the driver on every read and fills the three counters in rx, tx, event order.
      /// </summary>
      public sLineStatus LineStatus {
         get {
            var s = new sLineStatus();
            USBDriver.FT_GetStatus(
               mHandle,
               ref s.rxBytes,
               ref s.txBytes,
               ref s.eventDWord);
            return s;
         }
      }

      public string DongleDescription {
         get { return _dongleDescription; }
      }

      public eUsbDongleType DongleType {
         get { return _dongleType; }
      }

      /// <summary>
      /// Enumerates through a fresh FTDI instance, so no device needs to be open. Null nodes and
      /// nodes whose description maps to Unknown are skipped. ix still advances for skipped nodes,
      /// so it stays equal to the node's index in the device list.
      /// </summary>
      public static List<DongleEnumEntry> DonglesConnected {
         get {
            var comPortInfoList = new List<COMPortInfo>();

            var ftdi = new FTDI();
            uint deviceListCount = 0;
            ftdi.GetNumberOfDevices(ref deviceListCount);

            var returnVal = new List<DongleEnumEntry>();
            if (deviceListCount > 0) {
               var deviceDescriptions = new FTDI.FT_DEVICE_INFO_NODE[
                  (int)deviceListCount];
               ftdi.GetDeviceList(deviceDescriptions);

               // true if enumeration with comports will pair with 
               // device descriptions enumeration.
               bool comPortMatch = (comPortInfoList.Count == deviceDescriptions.Length);

               int ix = 0;
               foreach (FTDI.FT_DEVICE_INFO_NODE dev in deviceDescriptions) {
                  if (dev != null) {
                     eUsbDongleType dongleType = getDongleTypeFromDescription(
                        dev.Description);
                     if (dongleType != eUsbDongleType.Unknown) {
                        // A DC590Standard description on an FT232R chip is reported as DC590L here
                        // on chip type alone, without the EEPROM check that tryOpen does.
                        if ((dongleType == eUsbDongleType.DC590Standard) &&
                           (dev.Type == FTDI.FT_DEVICE.FT_DEVICE_232R)) {
                           dongleType = eUsbDongleType.DC590L;
                        }
                        string comPort = String.Empty;
                        if (comPortMatch) {
                           comPort = comPortInfoList[ix].Name;
                        }
                        returnVal.Add(new DongleEnumEntry(
                           dev.Description,
                           dev.SerialNumber,
                           dev.Flags,
                           comPort,
                           dongleType));
                     }
                  }
                  ix++;
               }
            }
            return returnVal;
         }
      }

      public USBDriver.eOpenStatus Status {
         get { return mStatus; }
      }

      public bool Opened {
         get { return _opened; }
      }

      /// <summary>
      /// Reading this property has side effects. For UberTinyDongle it marks the device opened.
      /// Otherwise, when closed, it attempts a full open with the stored serial number and leaves
      /// the device open if that succeeds.
      /// </summary>
      public bool IsPresent {
         get {
            if (_dongleType == eUsbDongleType.UberTinyDongle) {
               _opened = true;
               return true;
            }

            return (_opened || mFindDevice(_serialNum));
         }
      }

      public string SerialNum {
         get { return _serialNum; }
         set { _serialNum = value; }
      }

      public bool DongleIsDC1613Type {
         get {
            return (DongleType == eUsbDongleType.DC1613) ||
                   (DongleType == eUsbDongleType.DC1613K) ||
                   (DongleType == eUsbDongleType.DC1613L);
         }
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Write to the USB.
      /// </summary>
      /// <param name="stringData"></param>
      /// <exception cref="InvalidOperationException">Write is only valid when the dongle is opened</exception>
      public void WriteString(string stringData) {
         // The message is logged before the opened check, so rejected writes also show up in the
         // queue.
         queueDebug("Sending: " + stringData);
         if (!_opened) {
            throw new InvalidOperationException(
               "Write is only valid when the dongle is opened");
         }
         // Writes to an UberTinyDongle are logged and dropped without error.
         if (_dongleType == eUsbDongleType.UberTinyDongle) {
            queueDebug("Ignoring write to uberTiny dongle.");
            return;
         }

         var writeBytes = new List<byte>();

         writeWatch.Reset();
         writeWatch.Start();

         // Each char is narrowed to its low byte, and a zero byte is appended as the terminator
         // that ReadMaxString strips on receipt. Example: "n!\n" is sent as 6E 21 0A 00.
         foreach (char ch in stringData) {
            writeBytes.Add((byte)ch);
         }
         writeBytes.Add(0);
         WriteBytes(writeBytes);
      }

      /// <summary>
      /// Read from USB the given number of bytes.
      /// </summary>
      /// <param name="maxToRead">Bytes to read</param>
      /// <returns>string read from the USB port</returns>
      /// <exception cref="InvalidOperationException">If dongle is not open or 
      ///   if an error occurs talking to the dongle.</exception>
      public string ReadMaxString(int maxToRead) {
         bool isEos = false;
         return ReadMaxString(maxToRead, ref isEos);
      }

      /// <summary>
      /// Reads up to maxToRead bytes in calls of at most 64 bytes. If the last character received
      /// is a zero byte, it removes it and sets gotTerminator. gotTerminator is only ever set here,
      /// never cleared, so callers must pass it in as false.
      /// </summary>
      public string ReadMaxString(int maxToRead, ref bool gotTerminator) {
         if (!_opened) {
            throw new InvalidOperationException(
               "ReadString is only valid when the dongle is opened");
         }

         uint bytesRead = 0;

         mReturnString.Remove(0, mReturnString.Length);

         // Example with full reads: maxToRead 100 gives one driver call for 64 bytes, leaving 36,
         // then one call for 36, leaving 0.
         long countToRead = (uint)maxToRead;

         sw.Reset();
         sw.Start();

         do {
            uint readCount;
            if (countToRead >= mTempReadBuffer.Length) {
               countToRead -= mTempReadBuffer.Length;
               readCount = (uint)mTempReadBuffer.Length;
            }
            else {
               readCount = (uint)countToRead;
               countToRead = 0;
            }

            // Any non-OK driver status ends the read with an InvalidOperationException naming that
            // status.
            mStatus = (USBDriver.eOpenStatus)USBDriver.FT_Read(
               mHandle,
               mTempReadBuffer,
               readCount,
               ref bytesRead);

            if (mStatus != USBDriver.eOpenStatus.FT_OK) {
               throw new InvalidOperationException(
                  "Error in driver returning from FT_Read: " + mStatus);
            }

            if (bytesRead >= readCount) {
               if (readCount != bytesRead) {
                  throw new InvalidOperationException(
                     "Internal error:  read more bytes than are in the queue?");
               }

               if (mStatus != USBDriver.eOpenStatus.FT_OK) {
                  mThrowStatusException(eOperation.ReadString);
               }
            }
            else {
               countToRead -= bytesRead;
            }
            // ASCIIEncoding turns bytes above 127 into '?', so only 7-bit data comes through
            // unchanged.
            mReturnString.Append(
               _asciiEncoding.GetString(mTempReadBuffer, 0, (int)bytesRead));
         } while (countToRead > 0);

         // Only a trailing zero counts as the terminator; zeros earlier in the text stay in the
         // returned string.
         if (mReturnString.Length > 0 &&
            mReturnString[mReturnString.Length - 1] == 0) {
            gotTerminator = true;
            mReturnString.Remove(mReturnString.Length - 1, 1);
         }
         string returnVal = mReturnString.ToString();
         queueDebug("Recived data: " + mReturnString);
         return returnVal;
      }

      private Stopwatch sw = new Stopwatch();

      /// <summary>
      /// Collects text for up to mReceiveTimeoutMs, counted from the call. Each pass polls the
      /// receive queue count until data arrives, then reads exactly that many bytes. Passes repeat
      /// until a chunk ends with the zero terminator or the time runs out. On timeout whatever was
      /// collected is returned, possibly partial, without an error.
      /// </summary>
      public string ReadString() {
         bool eos = false;

         var sb = new StringBuilder();

         DateTime timeStart = DateTime.Now;
         while (eos == false) {
            ulong receiveCount = 0;
            ulong eventDWord = 0, fifoCount = 0;

            // Busy-polls without sleeping; any non-OK status throws through mCheckStatus.
            while (receiveCount == 0 &&
                   ((DateTime.Now - timeStart).TotalMilliseconds <
                      mReceiveTimeoutMs)) {
               mStatus = (USBDriver.eOpenStatus)USBDriver.FT_GetStatus(
                  mHandle, ref receiveCount, ref eventDWord, ref fifoCount);
               mCheckStatus(eOperation.ReadString);
            }

            // One more poll after the wait, so data that arrived right at the deadline is still
            // read.
            if (receiveCount == 0) {
               mStatus = (USBDriver.eOpenStatus)USBDriver.FT_GetStatus(
                  mHandle, ref receiveCount, ref eventDWord, ref fifoCount);
               mCheckStatus(eOperation.ReadString);
            }
            sb.Append(ReadMaxString((int)receiveCount, ref eos));

            // The time limit is checked after the read, so every pass makes at least one read
            // attempt.
            if ((DateTime.Now - timeStart).TotalMilliseconds >=
               mReceiveTimeoutMs) {
               break;
            }
         }
         return sb.ToString();
      }

      /// <summary>
      /// Static pass-throughs to USBDriver, usable without an instance.
      /// </summary>
      public static uint CreateDeviceInfoList() {
         return USBDriver.CreateDeviceInfoList();
      }

      public static USBDriver.DeviceDetail GetDeviceInfoDetail(ushort index) {
         return USBDriver.GetDeviceInfoDetail(index);
      }

      /// <summary>
      /// Open the dongle unconditionally (no check for bad EEPROM).
      /// </summary>
      /// <param name="serialNum">Serial number of the dongle to open.
      /// </param>
      public void OpenUnprogrammed(string serialNum) {
         Open(true, serialNum);
      }

      /// <summary>
      /// Uses the serial number stored by the last open or by the SerialNum setter. An empty one
      /// makes tryOpen search by description instead.
      /// </summary>
      public void Open() {
         Open(_serialNum);
      }

      public void Open(string serialNum) {
         Open(false, serialNum);
      }

      /// <summary>
      /// Open the dongle.
      /// </summary>
      /// <param name="acceptUnprogrammed">If true, we will accept the dongle
      /// as present even if the EEPROM has not been correctly programmed.
      /// </param>
      public void Open(bool acceptUnprogrammed, string serialNum) {
         // tryOpen reports failure through its return value; this overload throws it, while
         // TryOpen turns it into a bool.
         Exception toThrow = tryOpen(acceptUnprogrammed, serialNum);
         if (toThrow != null) {
            throw toThrow;
         }
      }

      /// <summary>
      /// Programs the EEPROM of the currently opened device; a non-OK result throws.
      /// </summary>
      public void WriteEepromDC1427() {
         USBDriver.FT_PROGRAM_DATA programData = CreateDC1427ProgramData();
         WriteProgramData(ref programData);
      }

      public void WriteProgramData(ref USBDriver.FT_PROGRAM_DATA programData) {
         var eeStatus = (USBDriver.eOpenStatus)USBDriver.FT_EE_Program(
            mHandle, ref programData);

         if (eeStatus != USBDriver.eOpenStatus.FT_OK) {
            throw new Exception(
               string.Format("Failed to program dongle.  Error: {0}", eeStatus));
         }
      }

      public USBDriver.FT_PROGRAM_DATA CreateDC1427ProgramData() {
         // Takes the first 14 characters of the current tick count followed by a fixed 8-character
         // suffix. The suffix keeps the text long enough for Substring even when the tick count is
         // short. With a tick count of 14 or more digits, the result is tick digits only, so it
         // varies with the time of the call.
         return USBDriver.FT_PROGRAM_DATA.CreateWriteDC1427(string.Format(
            "{0}TWO_MORE", DateTime.Now.Ticks).Substring(0, 14));
      }

      public USBDriver.FT_PROGRAM_DATA ReadProgramData() {
         // CreateRead prepares the structure that FT_EE_Read then fills in place through ref.
         USBDriver.FT_PROGRAM_DATA programData = USBDriver.FT_PROGRAM_DATA.CreateRead();

         var eeStatus = (USBDriver.eOpenStatus)USBDriver.FT_EE_Read(
            mHandle, ref programData);

         if (eeStatus != USBDriver.eOpenStatus.FT_OK) {
            throw new Exception(
               string.Format("Failed to program dongle.  Error: {0}", eeStatus));
         }

         return programData;
      }

      public void Close() {
         if (!_opened) {
            return;
         }
         // _opened is cleared before the driver close, so the object counts as closed even if the
         // close fails and throws.
         _opened = false;

         // UberTinyDongle skips the driver call, just as WriteString never sends to it.
         if (_dongleType != eUsbDongleType.UberTinyDongle) {
            mStatus = USBDriver.Close(mHandle);

            if (mStatus != USBDriver.eOpenStatus.FT_OK) {
               mThrowStatusException(eOperation.Close);
            }
         }
         queueDebug("Closing the dongle.");
      }

      /// <summary>
      /// Sets a 1000 ms receive timeout in place of the 5000 ms default. It must be set before
      /// Open, because tryOpen passes it to FT_SetTimeouts.
      /// </summary>
      public static USBDevice CreateDC590() {
         var dongle = new USBDevice();
         dongle.ReceiveTimeoutMs = 1000;
         return dongle;
      }

      public void Purge() {
         // Combines bits 0 and 1 into mask 3 for FT_Purge; the returned status is discarded.
         USBDriver.FT_Purge(mHandle, 1 << 1 | 1 << 0);
      }

      public USBDriver.eOpenStatus CyclePort() {
         return (USBDriver.eOpenStatus)USBDriver.FT_CyclePort(mHandle);
      }

      /// <summary>
      /// Returns true only when Open succeeds, because IsPresent is true once the device is open.
      /// The device is closed afterwards in every case, and errors from both open and close are
      /// swallowed, so any failure simply returns false.
      /// </summary>
      public bool OpenCheckForDC590AndClose(string serialNum) {
         bool returnVal = false;
         try {
            Open(serialNum);
            returnVal = IsPresent;
         }
         catch {
            // These errors ignored for now.
         }
         finally {
            try {
               Close();
            }
            catch {
               // These errors ignored for now.
            }
         }
         return returnVal;
      }

      public void FlushReceiveBuffer() {
      }

      /// <summary>
      /// Writes the given bytes to the USB.
      /// </summary>
      /// <param name="bytes">Written bytes are removed from the list.</param>
      public void WriteBytes(List<byte> bytes) {
         // Sends in chunks of at most 20 bytes and removes sent bytes from the front of the
         // caller's list, so after a failure the list holds exactly what was not sent. Example: 45
         // bytes go out as 20, 20 and 5.
         uint writeCount = (uint)bytes.Count;

         uint writeMax = Math.Min(20, writeCount);
         uint actualWriteCount = 0;

         // The stopwatch restarts after every call that sends at least one byte, so
         // mReceiveTimeoutMs limits a stall with no progress, not the whole transfer.
         writeWatch.Reset();
         writeWatch.Start();
         USBDriver.eOpenStatus status;
         do {
            // ToArray copies the remaining bytes on each pass; writeMax tells the driver how many
            // of them to send.
            status = (USBDriver.eOpenStatus)USBDriver.FT_Write(
               mHandle,
               bytes.ToArray(),
               writeMax,
               ref actualWriteCount);
            writeCount -= actualWriteCount;
            bytes.RemoveRange(0, (int)actualWriteCount);
            writeMax = Math.Min(20, writeCount);

            if (actualWriteCount > 0) {
               writeWatch.Reset();
               writeWatch.Start();
            }
            actualWriteCount = 0;
         }
         while (writeCount > 0 &&
                status == USBDriver.eOpenStatus.FT_OK &&
                writeWatch.ElapsedMilliseconds < mReceiveTimeoutMs);

         // Throws when the driver returned a bad status or when bytes were still left once the
         // stall limit was reached.
         if (status != USBDriver.eOpenStatus.FT_OK || writeCount > 0) {
            var e = new USBDeviceWriteFailedException();
            throw e;
         }
      }

      /// <summary>
      /// Reads the specified number of bytes from the USB.
      /// </summary>
      /// <param name="count">Number of bytes to read.</param>
      /// <returns>A new list of bytes read from the USB.</returns>
      public List<byte> ReadBytes(uint count) {
         // Reads with a single driver call into the 64-byte buffer, so count must not exceed 64. A
         // short read throws InvalidOperationException before the status is checked. The bytes are
         // copied into a new list so the buffer can be reused.
         var retVal = new List<byte>();

         uint receiveCount = 0;
         mStatus = (USBDriver.eOpenStatus)USBDriver.FT_Read(
            mHandle,
            mTempReadBuffer,
            count,
            ref receiveCount);

         if (count != receiveCount) {
            throw new InvalidOperationException(
               "Was not able to get entire requested read amount from USB.");
         }

         if (mStatus != USBDriver.eOpenStatus.FT_OK) {
            mThrowStatusException(eOperation.ReadString);
         }

         for (int j = 0; j < count; j++) {
            retVal.Add((mTempReadBuffer[j]));
         }
         return retVal;
      }

      public bool TryOpen(string serialNum) {
         return (tryOpen(false, serialNum) == null);
      }

      /// <summary>
      /// Checks the status of the current handle and closes the device if the driver reports a
      /// problem; Close returns at once if the device is not open.
      /// </summary>
      public void CloseIfBad() {
         ulong receiveCount = 0;
         ulong eventDWord = 0, fifoCount = 0;

         mStatus =
            (USBDriver.eOpenStatus)
            USBDriver.FT_GetStatus(mHandle, ref receiveCount, ref eventDWord, ref fifoCount);
         if (mStatus != USBDriver.eOpenStatus.FT_OK) {
            Close();
         }
      }

      #endregion

      #region Private Methods

      /// <summary>
      /// Adds a timestamped entry, drops the oldest entry once the queue passes 1000, counts the
      /// call in _actionsWhileOption and writes the entry to the dongle log.
      /// </summary>
      private void queueDebug(string s) {
         var action = new DongleAction(s, DateTime.Now);
         _actions.Enqueue(action);
         if (_actions.Count > _maxActionCount) {
            _actions.Dequeue();
         }

         _actionsWhileOption++;
         Utils.LogDongle(action.ToString());
      }

      private void mCheckStatus(eOperation operation) {
         if (mStatus != USBDriver.eOpenStatus.FT_OK) {
            mThrowStatusException(operation);
         }
      }

      /// <summary>
      /// mGetStatusException returns an exception on every path, so this method throws whenever it
      /// is called.
      /// </summary>
      private void mThrowStatusException(eOperation operation) {
         Exception e = mGetStatusException(operation);
         if (e != null) {
            throw e;
         }
      }

      /// <summary>
      /// FT_DEVICE_NOT_FOUND gets its own exception type. Every other status is traced with a stack
      /// trace and wrapped in USBDriverException. The operation argument does not change the
      /// result.
      /// </summary>
      private Exception mGetStatusException(eOperation operation) {
         if (mStatus == USBDriver.eOpenStatus.FT_DEVICE_NOT_FOUND) {
            return new USBDeviceNotFoundException(
               "DC590 Dongle not present.");
         }
         Trace.WriteLine("Returning exception: " + mStatus + " " + DateTime.Now + " with stack: " + Environment.StackTrace);

         return new USBDriverException((FtdiUsbDriver.eOpenStatus)mStatus);
      }

      // Helper method that maps a device description to a dongle type.
      private static eUsbDongleType getDongleTypeFromDescription(string description) {
         // Exact, case-sensitive comparison against known descriptions; anything else maps to
         // Unknown. Two different descriptions both map to DC590Standard.
         eUsbDongleType retVal = eUsbDongleType.Unknown;

         if (description == OBDEREN2992.GetCWRString(OBDEREN2992.CWR_HTML_TITLE_STRING)) {
            retVal = eUsbDongleType.DC1613;
         }
         else if (description == "DC1613 Superchip Demoboard USB B") {
            retVal = eUsbDongleType.DC1613K;
         }
         else if (description == "DC590 USB B") {
            retVal = eUsbDongleType.Dc590PmBus;
         }
         else if (description == "DC590 Dongle not present.") {
            retVal = eUsbDongleType.DC590Standard;
         }
         else if (description == "DC590 USB A") {
            retVal = eUsbDongleType.DC590Standard;
         }
         else {
            retVal = eUsbDongleType.Unknown;
         }
         return retVal;
      }

      /// <summary>
      /// Opens and classifies the device, returning the exception instead of throwing it. A null
      /// result means success, or that the device was already open, in which case nothing is done.
      /// If an exception is thrown inside, a nonzero handle is closed and zeroed and _opened is
      /// cleared before that exception is returned.
      /// </summary>
      private Exception tryOpen(bool acceptUnprogrammed, string serialNum) {
         try {
            if (!_opened) {
               // The type starts as Unknown so that the first matching description in the search
               // below decides it.
               _dongleType = eUsbDongleType.Unknown;
               _serialNum = serialNum;

               byte latency;

               // DC-1623 - if no serial number is passed do things the old way.
               if (!string.IsNullOrEmpty(serialNum)) {
                  // Serial-number path: the description is read whether or not the open succeeded,
                  // and the status check comes afterwards.
                  mStatus = (USBDriver.eOpenStatus)_ftdi.OpenBySerialNumber(
                     serialNum);
                  if (mStatus == USBDriver.eOpenStatus.FT_OK) {
                     mHandle = _ftdi.Handle;
                  }

                  string description = string.Empty;
                  _ftdi.GetDescription(out description);
                  _dongleDescription = description;
                  _dongleType = getDongleTypeFromDescription(description);

                  //
                  // Dongle Type found, lets see if we can re-create the Linduino type literal version.
                  //
                  if (mStatus == USBDriver.eOpenStatus.FT_OK) {
                     // Only DC1613 and DC590Standard are checked. When isLinduino is true they
                     // become DC1613L or DC590L, and the port is initialised at 115200 baud.
                     if ((_dongleType == eUsbDongleType.DC1613) ||
                         (_dongleType == eUsbDongleType.DC590Standard)) {
                        // 
                        // Both DC590 and DC1613 can be Linduino type literal but without the correct
                        // manufacturere property.  If the manufacturere part is corrected, a DC590 device
                        // is serviceable by this application, so enumeration of both device types is nessecary.
                        //
                        if (isLinduino()) {
                           if (_dongleType == eUsbDongleType.DC1613) {
                              _dongleType = eUsbDongleType.DC1613L;
                           }
                           if (_dongleType == eUsbDongleType.DC590Standard) {
                              _dongleType = eUsbDongleType.DC590L;
                           }
                           USBDriver.InitComPort(mHandle, 115200);
                        }
                     }
                  }

                  if (mStatus != USBDriver.eOpenStatus.FT_OK) {
                     return mGetStatusException(eOperation.Open);
                  }
               }
               else {
                  // Description path: tries each known description in turn. A non-OK status falls
                  // through to the next description, FT_INVALID_HANDLE aborts at once, and the
                  // type is set only while it is still Unknown. The order is DC1613, DC1613K,
                  // Dc590PmBus, then two DC590Standard descriptions, each of which can become
                  // DC590L.
                  mStatus = USBDriver.OpenByDescription(
                     OBDEREN2992.GetCWRString(OBDEREN2992.CWR_HTML_TITLE_STRING), out mHandle);
                  if (mStatus != USBDriver.eOpenStatus.FT_OK) {
                     Console.WriteLine("OpenByDescripiton status: {0}", mStatus);
                  }

                  if (mStatus == USBDriver.eOpenStatus.FT_INVALID_HANDLE) {
                     return mGetStatusException(eOperation.Open);
                  }

                  if (mStatus == USBDriver.eOpenStatus.FT_OK) {
                     if (_dongleType == eUsbDongleType.Unknown)
                        _dongleType = eUsbDongleType.DC1613;
                  }
                  else {
                     mStatus = USBDriver.OpenByDescription(
                        "DC1613 Superchip Demoboard USB B", out mHandle);
                  }

                  if (mStatus == USBDriver.eOpenStatus.FT_INVALID_HANDLE) {
                     return mGetStatusException(eOperation.Open);
                  }

                  if (mStatus == USBDriver.eOpenStatus.FT_OK) {
                     if (_dongleType == eUsbDongleType.Unknown)
                        _dongleType = eUsbDongleType.DC1613K;
                  }
                  else {
                     mStatus = USBDriver.OpenByDescription(
                        "DC590 USB B", out mHandle);
                  }

                  if (mStatus == USBDriver.eOpenStatus.FT_INVALID_HANDLE) {
                     return mGetStatusException(eOperation.Open);
                  }

                  if (mStatus == USBDriver.eOpenStatus.FT_OK) {
                     if (_dongleType == eUsbDongleType.Unknown)
                        _dongleType = eUsbDongleType.Dc590PmBus;
                  }
                  else {
                     mStatus = USBDriver.OpenByDescription(
                        "DC590 Dongle not present.", out mHandle);
                  }

                  if (mStatus == USBDriver.eOpenStatus.FT_OK) {
                     if (_dongleType == eUsbDongleType.Unknown) {
                        _dongleType = eUsbDongleType.DC590Standard;
                        if (isLinduino()) {
                           USBDriver.InitComPort(mHandle, 115200);
                           _dongleType = eUsbDongleType.DC590L;
                        }
                     }
                  }
                  else {
                     mStatus = USBDriver.OpenByDescription(
                        "DC590 USB A", out mHandle);
                  }

                  if (mStatus == USBDriver.eOpenStatus.FT_OK) {
                     if (_dongleType == eUsbDongleType.Unknown) {
                        _dongleType = eUsbDongleType.DC590Standard;
                        if (isLinduino()) {
                           USBDriver.InitComPort(mHandle, 115200);
                           _dongleType = eUsbDongleType.DC590L;
                        }
                     }
                  }
                  else {
                     // Unprogrammed descriptions are tried only when acceptUnprogrammed is set.
                     // Otherwise, if nothing matched, the status exception from the last
                     // DC590Standard attempt is returned.
                     if (acceptUnprogrammed) {
                        mStatus = USBDriver.OpenByDescription(
                           "QuickView Tiny", out mHandle);
                     }
                     if (mStatus == USBDriver.eOpenStatus.FT_OK) {
                        if (_dongleType == eUsbDongleType.Unknown) {
                           _dongleType = eUsbDongleType.Unprogrammed;
                        }
                     }
                     else {
                        if (acceptUnprogrammed) {
                           mStatus = USBDriver.OpenByDescription(
                              "No EEPROM", out mHandle);
                           if ((mStatus == USBDriver.eOpenStatus.FT_OK) &&
                               (_dongleType == eUsbDongleType.Unknown)) {
                              _dongleType = eUsbDongleType.Unprogrammed;
                           }
                        }
                        else {
                           return mGetStatusException(eOperation.Open);
                        }
                     }
                  }
               }

               // Catches a success status that produced no handle; the exception is returned, not
               // thrown.
               if (mHandle == 0) {
                  return new InvalidOperationException(
                     "Handle in USB has a null value.");
               }

               // The read timeout comes from mReceiveTimeoutMs; the write timeout is fixed at 1000
               // ms.
               USBDriver.FT_SetTimeouts(mHandle, (uint)mReceiveTimeoutMs, 1000);

               latency = 2;
               USBDriver.FT_SetLatencyTimer(mHandle, latency);
               queueDebug("Flushing the receive buffer.");

               _actionsWhileOption = 0;

               // _opened must be true before the probe below, because WriteString and
               // ReadMaxString throw on a closed device.
               _opened = true;
               FlushReceiveBuffer();
               // Probe: sends the letter, capital N for DC1613 types and lowercase n otherwise,
               // followed by '!' and a newline. It then reads one character at a time for up to
               // 1000 ms until one equals the letter. Running out of time is not an error; the
               // open still succeeds.
               string s = "n"; // Test for DC590
               _swOpenFlush.Reset();
               _swOpenFlush.Start();

               // check if the product is of 1613 family, then check with capital N, else check with n
               if (DongleIsDC1613Type) {
                  s = "N";
               }

               WriteString(String.Format("{0}!\n", s));

               do {
                  if (LineStatus.rxBytes > 0) {
                     string retStr = ReadMaxString(1);
                     if (retStr == s) {
                        // we got here so we are connected to something
                        break;
                     }
                  }
               } while (_swOpenFlush.ElapsedMilliseconds <= 1000);
               // One more character is discarded whether or not the probe was answered.
               ReadMaxString(1); // Remove the extra "Ok!" line

               // Only DC590Standard and DC590L get a second query. A 49-character reply starting
               // with "Eeprom" reclassifies the device as DC1613, and one starting with "Please
               // enter Charger" as DC1613L; any other reply has one more character discarded.
               switch (DongleType) {
                  case eUsbDongleType.DC590Standard:
                  case eUsbDongleType.DC590L:
                     WriteString("@1\n");
                     string fa = ReadMaxString(49);
                     if (fa.StartsWith("Eeprom")) {
                        _dongleType = eUsbDongleType.DC1613;
                     }
                     else if (fa.StartsWith("Please enter Charger")) {
                        _dongleType = eUsbDongleType.DC1613L;
                     }
                     else {
                        ReadMaxString(1); // remove artifact
                     }
                     break;
               }
            }
            return null;
         }
         catch (Exception ex) {
            if (mHandle != 0) {
               USBDriver.Close(mHandle);
               mHandle = 0;
            }
            _opened = false;
            return ex;
         }
      }

      /// <summary>
      /// Binds the wrapper to mHandle so the check also works after an open through USBDriver.
      /// Returns true only for an FT232R chip whose EEPROM reads successfully and whose
      /// Manufacturer field equals the literal below.
      /// </summary>
      private bool isLinduino() {
         _ftdi.SetHandle(new IntPtr(mHandle));
         FTDI.FT232R_EEPROM_STRUCTURE eeKey = new FTDI.FT232R_EEPROM_STRUCTURE();

         var type = FTDI.FT_DEVICE.FT_DEVICE_UNKNOWN;
         _ftdi.GetDeviceType(ref type);

         if (type == FTDI.FT_DEVICE.FT_DEVICE_232R) {
            var status = _ftdi.ReadFT232REEPROM(eeKey);
            if (status == FTDI.FT_STATUS.FT_OK) {
               if (eeKey.Manufacturer == "Linearity") {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Prints the details of every FTDI device to the console. A failed count and an empty list
      /// print the same message and return.
      /// </summary>
      private static void checkUsb() {

         uint deviceListCount = 0;
         FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
         FTDI ftdi = new FTDI();

         ftStatus = ftdi.GetNumberOfDevices(ref deviceListCount);
         if (ftStatus != FTDI.FT_STATUS.FT_OK) {
            Console.WriteLine("Error #" + ftStatus.ToString() + " in GetNumberOfDevices");
            return;
         }
         if (deviceListCount == 0) {
            Console.WriteLine("Error #" + ftStatus.ToString() + " in GetNumberOfDevices");
            return;
         }

         var deviceDescriptions = new FTDI.FT_DEVICE_INFO_NODE[
            (int)deviceListCount];

         ftStatus = ftdi.GetDeviceList(deviceDescriptions);

         if (ftStatus == FTDI.FT_STATUS.FT_OK) {
            for (uint i = 0; i < deviceListCount; i++) {
               Console.WriteLine("Device Info # : " + i.ToString());
               Console.WriteLine(" flags = " + string.Format("0x{0:x8}", deviceDescriptions[i].Flags));
               Console.WriteLine(" type = " + deviceDescriptions[i].Type.ToString());
               Console.WriteLine(" ID = " + string.Format("0x{0:x8}", deviceDescriptions[i].ID));
               Console.WriteLine(" locID = " + string.Format("0x{0:x8}", deviceDescriptions[i].LocId));
               Console.WriteLine(" Serial Number = " + deviceDescriptions[i].SerialNumber.ToString());
               Console.WriteLine(" Description = " + deviceDescriptions[i].Description.ToString());
               Console.WriteLine();
            }
         }
      }

      /// <summary>
      /// Attempts a full open. IsPresent calls this only while the device is closed, because it
      /// checks _opened first.
      /// </summary>
      private bool mFindDevice(string serialNum) {
         if (_opened) {
            throw new InvalidOperationException("Device is opened.");
         }
         return (tryOpen(false, serialNum) == null);
      }

      #endregion

      /// <summary>
      /// Utility for creating the WMI connections used when inspecting
      /// comports in windows.
      /// </summary>
      internal class ProcessConnection {
         //   ::ProcessConnection
         //  Returns a System.Management.ConnectionOptions - This returns a ConnectionOptions for the calling processes ManagementScope. 
         // This needs to be done when matching COM port to USB port instance because the WMI scripts that carry out querying the OS for ports is run under the process privleges; but should not be giving admin rights to them in order to obtain
         // this information.

         public static ConnectionOptions ProcessConnectionOptions() {
            // Impersonation with default authentication and privileges enabled, for use with
            // ConnectionScope.
            var options = new ConnectionOptions();
            options.Impersonation = ImpersonationLevel.Impersonate;
            options.Authentication = AuthenticationLevel.Default;
            options.EnablePrivileges = true;

            return options;
         }

         // ::ConnectionScope
         // Returns a System.Management.ManagementScope - This establishes the scope for management operations in System.Management on the given machine.
         public static ManagementScope ConnectionScope(
            string machineName, ConnectionOptions options, string path) {
            var connectScope = new ManagementScope();
            // The path is appended directly after the machine name, so it needs a leading
            // backslash: machine "pc" with path "\root\WMI" gives "\\pc\root\WMI". Connect runs
            // before returning, so connection errors surface here.
            connectScope.Path = new ManagementPath(@"\\" + machineName + path);
            connectScope.Options = options;
            connectScope.Connect();

            return connectScope;
         }
      }

      /// <summary>
      /// One FTDI COM port, identified by VID_0403 in its instance name, with hub and port numbers
      /// read from the registry. Equality and hashing use only the hub and port numbers.
      /// </summary>
      public class COMPortInfo {
         private string m_name;
         private string m_description;
         private string m_instanceName;
         private int m_hubNum;
         private int m_portNum;

         public string Name {
            get { return m_name; }
            set { m_name = value; }
         }

         public string Description {
            get { return m_description; }
            set { m_description = value; }
         }

         public string InstanceName {
            get { return m_instanceName; }
            set { m_instanceName = value; }
         }

         public int HubNum {
            get { return m_hubNum; }
            set { m_hubNum = value; }
         }

         public int PortNum {
            get { return m_portNum; }
            set { m_portNum = value; }
         }

         public string SerialNumber {
            get {
               string serialNumber = string.Empty;
               // Takes the text after the last backslash that follows VID_0403 and cuts it before
               // its first 'A'. Example: "X\VID_0403+P\12A_0" gives tail "12A_0" and serial "12".
               // If that tail has no 'A', Substring receives -1 and throws.
               if (InstanceName.Contains("VID_0403")) {
                  serialNumber = InstanceName.Substring(InstanceName.IndexOf("VID_0403"));
                  serialNumber = serialNumber.Substring(serialNumber.LastIndexOf(@"\") + 1);
                  serialNumber = serialNumber.Substring(0, serialNumber.IndexOf("A"));
               }
               return serialNumber;
            }
         }

         public string Identifer {
            get {
               string identifer = string.Empty;
               // Takes the text after VID_0403 up to its last '+'. Example:
               // "VID_0403+PID_6001+XYZ" gives "+PID_6001".
               if (InstanceName.Contains("VID_0403")) {
                  identifer = InstanceName.Substring(InstanceName.IndexOf("VID_0403") + "VID_0403".Length);
                  identifer = identifer.Substring(0, identifer.LastIndexOf("+"));
               }
               return identifer;
            }
         }

         protected string ShortIdentifer {
            get {
               string identifer = string.Empty;
               // Takes the part after the last backslash and cuts it before its last 'A'. Example:
               // "VID_0403+P\SER1A" gives "SER1", which GetCOMPortsInfo uses as a registry subkey.
               if (InstanceName.Contains("VID_0403")) {
                  identifer = InstanceName.Substring(InstanceName.IndexOf("VID_0403") + "VID_0403".Length);
                  identifer = identifer.Substring(identifer.LastIndexOf(@"\") + 1);
                  identifer = identifer.Substring(0, identifer.LastIndexOf("A"));
               }
               return identifer;
            }
         }

         /// <summary>
         /// For the purpose of udentifying COM ports of an
         /// FTDI device installed on a machine, by matching the
         /// PIDVID descriptor, which represents the FTDI device's
         /// unique 8-byte product WMI identifier on a host machine.
         /// </summary>
         /// <remarks>
         /// Note that there a 2 limitiations in this code:
         /// 1. Does not handle networked devices.
         /// 2. In the case where there are multiple channel
         /// devices (such as on the FT2232), if channel 1 (A) is on and
         /// channel 2 (B) is off, because of the way that Windows enumerates
         /// device based on channel (registry entry is PID VID + [A/B/C/D]),
         /// unable to match the COM port name to the USB device instance. Consequently,
         /// the length of com ports and corresponding USB products collections
         /// will not be the same...inhibiting correct matching of COM name to USB instance.
         /// </remarks>
         public static List<COMPortInfo> GetCOMPortsInfo() {
            var comPortInfoList = new List<COMPortInfo>();

            try {
               // Queries MSSerial_PortName through WMI, echoes each instance to the console and
               // keeps only those whose instance name contains VID_0403.
               var searcher = new ManagementObjectSearcher(
                  @"root\WMI",
                  "SELECT * FROM MSSerial_PortName");

               foreach (ManagementObject queryObj in searcher.Get()) {
                  Console.WriteLine("-----------------------------------");
                  Console.WriteLine("MSSerial_PortName instance");
                  Console.WriteLine("-----------------------------------");
                  Console.WriteLine("InstanceName: {0}", queryObj["InstanceName"]);
                  Console.WriteLine("-----------------------------------");
                  Console.WriteLine("MSSerial_PortName instance");
                  Console.WriteLine("-----------------------------------");
                  Console.WriteLine("PortName: {0}", queryObj["PortName"]);

                  var cpi = new COMPortInfo();
                  cpi.InstanceName = queryObj["InstanceName"].ToString();
                  cpi.Name = queryObj["PortName"].ToString();

                  if (queryObj["InstanceName"].ToString().Contains("VID_0403")) {
                     comPortInfoList.Add(cpi);
                  }
               }

               // By querying the PNP device node in the registry, can get the usb hub and port
               // that a COM port is plugged into.
               foreach (COMPortInfo cpi in comPortInfoList) {
                  string keyName = Path.Combine(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Enum\USB\", cpi.ShortIdentifer);
                  // Registry.GetValue returns null when the key is missing, so the lookup is
                  // retried with the last character of the key path removed.
                  object v = Registry.GetValue(keyName, "LocationInformation", "");
                  string data = "";
                  if (v == null) {
                     v = Registry.GetValue(
                        keyName.Substring(0, keyName.Length-1),
                        "LocationInformation",
                        "");
                  }
                  if (v != null) {
                     data = v.ToString();
                  }

                  if (!String.IsNullOrEmpty(data)) {
                     // Parses port and hub from the location text. Example: "Port_#0003.Hub_#0004"
                     // gives port text "003" and hub text "04", so port 3 and hub 4.
                     string numPort = data.Substring(data.IndexOf("Port_#0") + "Port_#0".Length);
                     numPort = numPort.Substring(0, numPort.IndexOf(".Hub_#00"));

                     string numHub = data.Substring(data.IndexOf("Hub_#00") + "Hub_#00".Length);

                     // int.Parse throws FormatException on unexpected text, and that exception is
                     // not caught by the ManagementException handler below.
                     int portNum = int.Parse(numPort);
                     int hubNum = int.Parse(numHub);

                     cpi.PortNum = portNum;
                     cpi.HubNum = hubNum;
                  }
               }

               // Only want unique hub and port entries - this will filter out any erroneous entries 
               // found in the registry (none witnessed thus far, precautionary measure).
               var comPortHubInfoList = new SortedList<COMPortInfo, COMPortInfo>(
                  new ComPortHubPortComparer());
               // Keeps the first entry for each hub and port pair, and the SortedList returns them
               // ordered by hub, then port. Ports without location data keep hub 0 and port 0, so
               // all of them collapse into one entry.
               foreach (var cpi in comPortInfoList) {
                  if (!comPortHubInfoList.ContainsKey(cpi)) {
                     comPortHubInfoList.Add(cpi, cpi);
                  }
               }
               comPortInfoList.Clear();
               foreach (var cpi in comPortHubInfoList.Keys) {
                  comPortInfoList.Add(cpi);
               }
            }
            catch (ManagementException) {
               // A WMI failure results in an empty list instead of an exception.
               comPortInfoList.Clear();
            }
            return comPortInfoList;
         }

         public bool Equals(COMPortInfo other) {
            if (other == null)
               return false;
            if (ReferenceEquals(this, other))
               return true;
            // Port name and instance name play no part in equality.
            return other.HubNum == HubNum && other.PortNum == PortNum;
         }

         public override bool Equals(object obj) {
            if (obj == null)
               return false;
            if (ReferenceEquals(this, obj))
               return true;
            if (obj.GetType() != typeof(COMPortInfo))
               return false;
            return Equals((COMPortInfo)obj);
         }

         public override int GetHashCode() {
            unchecked {
               // Example: hub 2 and port 5 give 794 XOR 5 = 799; unchecked lets large hub numbers
               // wrap instead of throwing.
               return (HubNum * 397) ^ PortNum;
            }
         }

         /// <summary>
         /// Compares hub first, then port #. Probably not required, but
         /// could be used for sorting...if prioritized sorting required...
         /// </summary>
         public class ComPortHubPortComparer : IComparer<COMPortInfo> {
            /// <summary>
            /// Orders by hub number, then by port number within the same hub.
            /// </summary>
            public int Compare(COMPortInfo x, COMPortInfo y) {
               if (x.HubNum == y.HubNum)
                  return Comparer<int>.Default.Compare(x.PortNum, y.PortNum);
               return Comparer<int>.Default.Compare(x.HubNum, y.HubNum);
            }
         }
      }

      /// <summary>
      /// Immutable record of one connected dongle as produced by DonglesConnected.
      /// </summary>
      public class DongleEnumEntry {
         private string _description;
         private string _serialNumber;
         /// <summary>
         /// Raw flags value copied from the FTDI device node.
         /// </summary>
         private uint _flags; //eDeviceFlags
         private eUsbDongleType _dongleType;
         private string _comPort;

         public DongleEnumEntry(
            string description,
            string serialNumber,
            uint flags,
            string comPort,
            eUsbDongleType dongleType) {
            _flags = flags;
            _description = description;
            _serialNumber = serialNumber;
            _comPort = comPort;
            _dongleType = dongleType;
         }

         public eUsbDongleType DongleType1 {
            get { return _dongleType; }
         }

         public string Description {
            get { return _description; }
         }

         public string SerialNumber {
            get { return _serialNumber; }
         }

         public string ComPort {
            get { return _comPort; }
         }

         public uint Flags {
            get { return _flags; }
         }
      }

      private enum eFaultBResponse {
         Ignore,
         Inhibit,
      } ;

      /// <summary>
      /// Passed to the status-exception helpers, though the exception chosen depends only on
      /// mStatus.
      /// </summary>
      private enum eOperation {
         Open,
         Close,
         WriteString,
         ReadString,
      }

      /// <summary>
      /// Filled by LineStatus; the open probe polls rxBytes to know when a reply character is
      /// waiting.
      /// </summary>
      public struct sLineStatus {
         public ulong rxBytes;
         public ulong txBytes;
         public ulong eventDWord;
      } ;
   }
}
