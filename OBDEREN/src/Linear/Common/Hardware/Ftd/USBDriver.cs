/*
 * Wraps the FTD2XX native library for a USB serial device. It declares P/Invoke calls for opening,
 * closing, configuring, reading and writing a device through a UInt32 handle, together with the
 * constants, enums and structs those calls take. Callers get a handle from OpenByDescription or
 * OpenBySerial, pass it to InitComPort, SetLatencyTimer or the raw FT_ calls, and give it back
 * through Close. Every caller shares the static state: an open counter with the stack trace of the
 * last successful opener, used to log overlapping opens, and 128-byte buffers that ReadEE fills
 * and decodes into the manufacturer string. FT_PROGRAM_DATA carries EEPROM settings and holds its
 * strings as unmanaged ANSI pointers.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Linear.Common.Hardware.Ftd
{
    /// <summary>
    /// Every member is static, so handles, counters and buffers here belong to the whole process
    /// rather than to an instance.
    /// </summary>
    public class USBDriver
    {
        //------------------------------------------------
        // For opening log
        //
        private static StackTrace _lastOpener = null;
        /// <summary>
        /// Goes up by one on each successful OpenByDescription and down by one on each Close call;
        /// OpenBySerial leaves it unchanged. A non-zero value when a new open starts means a handle
        /// is still counted as open.
        /// </summary>
        private static int _openCounter = 0;
        /// <summary>
        /// Holds the counter value at which the last overlap warning was logged, so repeated opens
        /// at the same count log only once.
        /// </summary>
        private static int _lastInvalidOpenCounter = 0;

    
        /// <summary>
        /// Cached EEPROM strings returned by the static properties below; in this class ReadEE
        /// assigns only _manufacturer.
        /// </summary>
        static private string _description;
        static private string _manufacturerId;
        static private string _serialNumber;
        static private string _manufacturer;
        /// <summary>
        /// Shared ASCII decoder used by nullTerminate to turn buffer bytes into text.
        /// </summary>
        static private ASCIIEncoding _asciiEncoding = new ASCIIEncoding();

        // Buffers for ReadEE
        static private byte[] mfr = new byte[128];
        /// <summary>
        /// Each 128-byte buffer receives one string from FT_EE_ReadEx. Every ReadEE call reuses
        /// them, so a later read overwrites the bytes of an earlier one.
        /// </summary>
        static private byte[] mfrid = new byte[128];
        static private byte[] description = new byte[128];
        static private byte[] serial = new byte[128];

        // Needed for ReadEE
        private static FT_PROGRAM_DATA dummyReadEEData = FT_PROGRAM_DATA.CreateRead();

        //------------------------------------------------
        //
        // ReadEE: Returns description, manufacturer, and manufacturerId of the eeprom
        //
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        public static extern UInt32 FT_EE_Read(UInt32 ftHandle, ref FT_PROGRAM_DATA programData);
        /// <summary>
        /// Reads the EEPROM into programData and copies its four strings into the given byte
        /// arrays, which are marshalled as pointers to their first element. ReadEE supplies 128
        /// bytes for each. Returns a status code that matches eOpenStatus.
        /// </summary>
        [DllImport("FTD2XX.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 FT_EE_ReadEx( UInt32 ftHandle, ref FT_PROGRAM_DATA programData,  
            [MarshalAs(UnmanagedType.LPArray)] byte[] manufacturer, [MarshalAs(UnmanagedType.LPArray)] byte[] manufacturerId, 
            [MarshalAs(UnmanagedType.LPArray)] byte[] description, [MarshalAs(UnmanagedType.LPArray)] byte[] serialNumber);

        //------------------------------------------------
        //
        // Program microcontroller
        //
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        public static extern UInt32 FT_EE_Program(UInt32 ftHandle, ref FT_PROGRAM_DATA pData);


        //------------------------------------------------
        //
        // DeviceIndex: Always zero if only one device connected to the computer
        //
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        public static extern UInt32 FT_GetDeviceInfoDetail(
        UInt32 index, ref UInt32 flags, ref UInt32 type,
        ref UInt32 id, ref UInt32 locId, [MarshalAs(UnmanagedType.LPArray)] byte[] serialNumber,[MarshalAs(UnmanagedType.LPArray)] byte[] description);

        /// <summary>
        /// pvArg1 is marshalled as an ANSI string and matched according to dwFlags, an eOpenExFlags
        /// value; on success the new handle is written to pFtHandle.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_OpenEx(string pvArg1, UInt32 dwFlags, out UInt32 pFtHandle);

        /// <summary>
        /// Releases a handle obtained from FT_OpenEx; Close wraps this call and also lowers
        /// _openCounter.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        internal static extern UInt32 FT_Close(UInt32 ftHandle);

        /// <summary>
        /// Values for FT_OpenEx's dwFlags, choosing whether the string argument is compared with
        /// the serial number or with the description.
        /// </summary>
        public enum eOpenExFlags : int
        {
            FT_OPEN_BY_SERIAL_NUMBER = 0x00000001,
            FT_OPEN_BY_DESCRIPTION = 0x00000002,
        }

        /// <summary>
        /// Matches the UInt32 status codes returned by the native calls number for number, so a raw
        /// return value can be cast straight to this enum, as the Open methods and Close do; 0
        /// (FT_OK) means success.
        /// </summary>
        public enum eOpenStatus : uint
        {
            FT_OK = 0,
            FT_INVALID_HANDLE = 1,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3,
            FT_IO_ERROR = 4,
            FT_INSUFFICIENT_RESOURCES = 5,
            FT_INVALID_PARAMETER = 6,
            FT_INVALID_BAUD_RATE = 7,
            FT_DEVICE_NOT_OPENED_FOR_ERASE = 8,
            FT_DEVICE_NOT_OPENED_FOR_WRITE = 9,
            FT_FAILED_TO_WRITE_DEVICE = 10,
            FT_EEPROM_READ_FAILED = 11,
            FT_EEPROM_WRITE_FAILED = 12,
            FT_EEPROM_ERASE_FAILED = 13,
            FT_EEPROM_NOT_PRESENT = 14,
            FT_EEPROM_NOT_PROGRAMMED = 15,
            FT_INVALID_ARGS = 16,
            FT_NOT_SUPPORTED = 17,
            FT_OTHER_ERROR = 18,
        };

        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        internal static extern UInt32 FT_SetLatencyTimer(UInt32 ftHandle, byte data);         // Set the latency timer

        /// <summary>
        /// Writes the device's current latency timer value into data by reference.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        internal static extern UInt32 FT_GetLatencyTimer(UInt32 ftHandle, ref byte data);         // Get the latency timer

        //------------------------------------------------
        //
        // Read
        //
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_Read(UInt32 ftHandle, 
                                                    [MarshalAs(UnmanagedType.LPArray)] byte[] p_data, uint size,
                                                   ref uint numReturned);

        /// <summary>
        /// Writes size bytes from p_data and reports in numWritten how many were accepted; FT_Read
        /// above works the same way in the other direction, reporting through numReturned.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_Write(UInt32 ftHandle, 
                                                 [MarshalAs(UnmanagedType.LPArray)] byte[] p_data, UInt32 size,
                                                 ref UInt32 numWritten);

        //
        // Check status of rx and tx buffers
        //
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_GetStatus(UInt32 ftHandle, ref ulong rxsize, ref ulong txsize, ref UInt64 dwEventStatus);

        //----------------------------
        // Control flow/line parameters/timeouts
        //
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_SetTimeouts(UInt32 ftHandle, UInt32 rdTimeoutMs, uint wrTimeoutMs);  // Set the timeout for reading and writing

        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_ResetDevice(UInt32 ftHandle); // Resets the device

        /// <summary>
        /// dwMask takes ePurgeMask bits: 1 clears the receive buffer, 2 the transmit buffer, 3
        /// both.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_Purge(UInt32 ftHandle, UInt32 dwMask);  // Purges the input and/or output buffers

        //
        // Windows only:
        // Rescans for devices, including those connected after initial driver start
        //
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_Rescan();           

        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_CyclePort(UInt32 ftHandle);           // W9X driver only. Causes one or more USB port on a hub device to be disabled/enabled

        /// <summary>
        /// insize and outsize are USB transfer sizes in bytes; OpenByDescription sets insize to 64
        /// and passes 0 for outsize.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_SetUSBParameters(UInt32 ftHandle, UInt32 insize, UInt32 outsize);  // Set USB parameters

        /// <summary>
        /// Takes the byte codes defined in FT_DATA_BITS, FT_STOP_BITS and FT_PARITY, which are not
        /// always plain counts.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_SetDataCharacteristics(
                    UInt32 ftHandle,
                    byte uWordLength,
                    byte uStopBytes,
                    byte uParity);  // Sets character stuff: e.g. data bits, parity, stop bits

        /// <summary>
        /// usFlowControl takes an FT_FLOW_CONTROL value; uXon and uXoff are the characters used for
        /// software flow control.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        internal static extern UInt32 FT_SetFlowControl(
                    UInt32 ftHandle,
                    ushort usFlowControl,
                    byte uXon,
                    byte uXoff);  // Sets flow control

        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        internal static extern UInt32 FT_SetBaudRate(
                    UInt32 ftHandle,
                    UInt32 rateinbps);  // Sets baud rate in bits per second

        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        internal static extern UInt32 FT_SetRts(UInt32 ftHandle);            //  Sets request to send line (RTS is an output from the computer)

        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_SetDtr(UInt32 ftHandle);           //  Sets data terminal ready line (DTR is an output from the computer)

        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        internal static extern UInt32 FT_ClrRts(UInt32 ftHandle);            // Clears request to send line

        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        internal static extern UInt32 FT_ClrDtr(UInt32 ftHandle);            // Clears data terminal ready line

        /// <summary>
        /// uEventChEn and uErrorChEn are non-zero to enable the matching character;
        /// OpenByDescription enables event character 10 and leaves the error character disabled.
        /// </summary>
        [DllImport("FTD2XX.dll", CharSet=CharSet.Ansi)]
        internal static extern UInt32 FT_SetChars(UInt32 ftHandle, byte uEventCh, byte uEventChEn, byte uErrorCh, byte uErrorChEn);   // Sets the event and error characters

        //----------------------
        // Used for diagnostics
        //
        [DllImport("FTD2XX.dll", CharSet = CharSet.Ansi)]
        private static extern UInt32 FT_CreateDeviceInfoList(ref ulong numDevs);


        public static string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _description.ToString();
            }
        }

        /// <summary>
        /// Returns the manufacturer string decoded by the most recent ReadEE call, whether or not
        /// that call reported success.
        /// </summary>
        public static string Manufacturer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _manufacturer.ToString();
            }
        }

        public static string ManufacturerId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _manufacturerId.ToString();
            }
        }

        public static string SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _serialNumber.ToString();
            }
        }

        //================================================
        //
        // Structures used by the DLL
        //
        public struct FT_PROGRAM_DATA
        {
            /// <summary>
            /// The field order and types form the native EEPROM record that FT_EE_Read,
            /// FT_EE_ReadEx and FT_EE_Program fill or consume, so fields must not be reordered,
            /// added or retyped. The four private IntPtr fields point to unmanaged ANSI strings and
            /// are set only through the Str properties.
            /// </summary>
            public ushort VendorId;
            public ushort ProductId;
            private IntPtr Manufacturer;
            private IntPtr ManufacturerId;
            private IntPtr Description;
            private IntPtr SerialNumber;
            public ushort MaxPower;
            public ushort PnP;
            public ushort SelfPowered;
            public ushort RemoteWakeup;
            public byte Rev4;
            public byte IsoIn;
            public byte IsoOut;
            public byte PullDownEnable;
            public byte SerNumEnable;
            public byte USBVersionEnable;
            public ushort USBVersion;

            /// <summary>
            /// Produces a record whose four string pointers each refer to a new unmanaged ANSI
            /// string of 64 'e' characters, 65 bytes with its terminator, so every pointer has
            /// memory behind it before the record goes to a native read. All numeric fields stay
            /// zero. dummyReadEEData holds one such record for ReadEE.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static FT_PROGRAM_DATA CreateRead()
            {
                FT_PROGRAM_DATA data = new FT_PROGRAM_DATA();
                String DefultString = new String('e', 64);


                string strFiller = new String('e', 64);
                data.StrDescription = DefultString;
                data.StrManufacturer = strFiller;
                data.StrManufacturerId = strFiller;
                data.StrSerialNumber = strFiller;

                return data;
            }
 

            //-------------------
            // Fromatted strings
            //
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static FT_PROGRAM_DATA CreateWrite(string Manufacturer, string ManufacturerId, string SerialNumber,
                                                    string Description)
            {
                // Copies each argument into new unmanaged ANSI memory through the Str setters.
                // Numeric fields stay zero, so callers set them afterwards, as CreateWriteDC1427
                // does.
                FT_PROGRAM_DATA data = new FT_PROGRAM_DATA();
                data.StrDescription = Description;
                data.StrManufacturer = Manufacturer;
                data.StrManufacturerId = ManufacturerId;
                data.StrSerialNumber = SerialNumber;

                return data;
            }
            //===========================
            public string StrManufacturer
            {
                // The getter reads the ANSI string at the stored pointer. The setter allocates a
                // new unmanaged copy with StringToHGlobalAnsi and stores its address. Because the
                // struct is copied by value, every copy of a record shares the same pointer. The
                // other three string properties follow the same pattern.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Marshal.PtrToStringAnsi(this.Manufacturer);
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.Manufacturer = Marshal.StringToHGlobalAnsi(value);
                }
            }
            public string StrManufacturerId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Marshal.PtrToStringAnsi(this.ManufacturerId);
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.ManufacturerId = Marshal.StringToHGlobalAnsi(value);
                }
            }
            public string StrDescription
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Marshal.PtrToStringAnsi(this.Description);
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.Description = Marshal.StringToHGlobalAnsi(value);
                }
            }
            public string StrSerialNumber
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Marshal.PtrToStringAnsi(this.SerialNumber);
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.SerialNumber = Marshal.StringToHGlobalAnsi(value);
                }
            }


            /// <summary>
            /// Builds a summary of the two ids and three of the strings, with a blank line before
            /// and after each entry; reading the strings follows the stored pointers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendFormat("\nVendorId: 0x{0}\n", VendorId);
                sb.AppendFormat("\nProductId: 0x{0}\n", ProductId);
                sb.AppendFormat("\nManufacturer: 0x{0}\n", this.StrManufacturer);
                sb.AppendFormat("\nDescription: 0x{0}\n", this.StrDescription);
                sb.AppendFormat("\nSerialNumber: 0x{0}\n", this.StrSerialNumber);
                return sb.ToString();
            }

            /// <summary>
            /// Starts from CreateWrite with fixed manufacturer, manufacturer id and description
            /// strings plus the caller's serial, then sets every numeric field to a fixed value.
            /// This yields a fully populated record of the kind FT_EE_Program takes by ref.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static FT_PROGRAM_DATA CreateWriteDC1427(string serial)
            {
                FT_PROGRAM_DATA _ftUsbConfig = CreateWrite("Example Devices", "FTD", serial, "DC1427 P2C-1");
                _ftUsbConfig.IsoIn = 0;
                _ftUsbConfig.IsoOut = 0;
                _ftUsbConfig.MaxPower = 0x1F2;
                _ftUsbConfig.PnP = 0x1;
                _ftUsbConfig.ProductId = 0x6001;
                _ftUsbConfig.PullDownEnable = 0x0;
                _ftUsbConfig.RemoteWakeup = 0x0;
                _ftUsbConfig.Rev4 = 0x1;
                _ftUsbConfig.SelfPowered = 0x0;
                _ftUsbConfig.SerNumEnable = 0x0;
                _ftUsbConfig.USBVersion = 0x0200;
                _ftUsbConfig.USBVersionEnable = 0x10;
                _ftUsbConfig.VendorId = 0x0403;

                return _ftUsbConfig;
            }


        }


       
        //============================================
        // Usb settings
        //
        public class FT_DATA_BITS
        {
            /// <summary>
            /// Data-bit codes equal the bit count.
            /// </summary>
            public const byte FT_BITS_8 = 8;
            public const byte FT_BITS_7 = 7;
        };

        public class FT_STOP_BITS
        {
            /// <summary>
            /// Stop-bit codes are not counts: one stop bit is 0 and two stop bits are 2.
            /// </summary>
            public const byte FT_STOP_BITS_1 = 0;
            public const byte FT_STOP_BITS_2 = 2;
        }

        public class FT_PARITY
        {
            /// <summary>
            /// Parity codes run from 0 for none to 4 for space and are passed to
            /// FT_SetDataCharacteristics as a byte.
            /// </summary>
            public const byte FT_PARITY_NONE = 0;
            public const byte FT_PARITY_ODD = 1;
            public const byte FT_PARITY_EVEN = 2;
            public const byte FT_PARITY_MARK = 3;
            public const byte FT_PARITY_SPACE = 4;
        }

        public class FT_FLOW_CONTROL
        {
            /// <summary>
            /// Each flow-control mode is a single bit in the high byte, for example RTS/CTS is
            /// 0x0100, and none is 0.
            /// </summary>
            public const ushort FT_FLOW_NONE = 0x0000;
            public const ushort FT_FLOW_RTS_CTS = 0x0100;
            public const ushort FT_FLOW_DTR_DSR = 0x0200;
            public const ushort FT_FLOW_XON_XOFF = 0x0400;
        }

        /// <summary>
        /// Managed copy of one device-list entry, filled by GetDeviceInfoDetail with strings
        /// already cut at their first zero byte.
        /// </summary>
        public struct DeviceDetail
        {
            public uint Flags;
            public uint Type;
            public uint Id;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }

		/// <summary>
		/// Sequential layout with in-line strings of 16 and 64 characters, the same sizes
		/// GetDeviceInfoDetail allocates for the serial and description buffers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct FT_DEVICE_LIST_INFO_NODE
		{
			public uint Flags;
			public uint Type;
			public uint ID;
			public uint LocId;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string SerialNumber;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst= 64)]
			public string Description;
            public IntPtr ftHandle;
		};


        //==============================================
        // Purge masks
        //
        [Flags]
        public enum ePurgeMask : int
        {
            /// <summary>
            /// ALL combines both bits, value 3, so one FT_Purge call clears both directions.
            /// </summary>
            FT_PURGE_RX = 1,
            FT_PURGE_TX = 2,
            ALL = FT_PURGE_RX | FT_PURGE_TX,
        }

        /// <summary>
        /// Asks the native library to build its device list and returns only the number of devices,
        /// narrowed to UInt32; the native status code is not passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UInt32 CreateDeviceInfoList()
        {
            ulong devCount = 0;
            FT_CreateDeviceInfoList(ref devCount);
            return (UInt32)devCount;
        }

        //=============================================
        // Opening and closing
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        static USBDriver()
        {

        }

        /// <summary>
        /// index selects an entry in the list built by CreateDeviceInfoList, so that list must be
        /// built first and index must be below the count it returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DeviceDetail GetDeviceInfoDetail(UInt16 index)
        {
            uint flags = 0;
            uint type = 0;
            uint id = 0;
            uint locId = 0;
            // Each call gets new 16- and 64-byte buffers, matching the fixed string sizes of
            // FT_DEVICE_LIST_INFO_NODE.
            byte[] serial = new byte[16];
            byte[] description = new byte[64];

            FT_GetDeviceInfoDetail(index, ref flags, ref type, ref id, ref locId, serial, description);

            DeviceDetail info = new DeviceDetail();
            info.Flags = flags;
            info.Type = type;
            info.Id = id;
            info.LocId = locId;
            StringBuilder sb = new StringBuilder();
            // Copies bytes up to the first zero, casting each byte directly to a char: bytes 'A',
            // '1', 0 give "A1", and a buffer with no zero yields all 16 characters.
            foreach(byte b in serial)
            {
                if (b == 0)
                {
                    break;
                }
                sb.Append((char)b);
            }
            info.SerialNumber = sb.ToString();
            sb = new StringBuilder();
            // Cuts the description the same way, up to 64 characters.
            foreach(byte b in description)
            {
                if (b == 0)
                {
                    break;
                }
                sb.Append((char)b);
            }
            info.Description = sb.ToString();
            return info;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static eOpenStatus OpenByDescription(string description, out UInt32 handle)
        {
            // handle stays 0 unless FT_OpenEx writes a new value.
            handle = 0;

            // Logs once per counter value when an open starts while a handle is still counted.
            // With counter 1 and last-logged 0, it logs and records 1; another open at 1 stays
            // silent; after a successful open raises the counter to 2, the next open logs again.
            // The stored stack trace shows where the previous open came from.
            if (_openCounter != 0 && _lastInvalidOpenCounter != _openCounter)
            {
                _lastInvalidOpenCounter = _openCounter;
                Trace.WriteLine(String.Format("===========> INVALID OPEN COUNTER ==========> {0}, last opened from\n{1}", _openCounter, _lastOpener));
            }

            eOpenStatus status = (eOpenStatus)FT_OpenEx(description, (uint)eOpenExFlags.FT_OPEN_BY_DESCRIPTION, out handle);

            if (status == 0)
            {
                // Only a successful open is counted, and its stack trace is kept for the next
                // overlap warning.
                _openCounter++;
                _lastOpener = new StackTrace();

                // Enables event character 10 with the error character disabled, then sets the USB
                // in-transfer size to 64 bytes, on every successful open by description.
                FT_SetChars(handle, 10, 1, 0, 0);
                FT_SetUSBParameters(handle, 64, 0);
            }
            return status;
        }
        /// <summary>
        /// Opens by serial number without touching the counter, the stack trace, or the character
        /// and transfer settings that OpenByDescription applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static eOpenStatus OpenBySerial(string serial, ref uint handle)
        {
            eOpenStatus status = (eOpenStatus)FT_OpenEx(serial, (uint)eOpenExFlags.FT_OPEN_BY_SERIAL_NUMBER, out handle);

            return status;
        }

        /// <summary>
        /// Lowers the counter before FT_Close runs and whatever its result, so each Close must pair
        /// with one successful OpenByDescription for the counter to read zero when nothing is open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static eOpenStatus Close(UInt32 device)
        {
            _openCounter--;
            return (eOpenStatus)FT_Close(device);
        }

        /// <summary>
        /// Passes the value straight to the native call and drops its status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLatencyTimer(uint handle, byte data)
        {
            FT_SetLatencyTimer(handle, data);
        }
        /// <summary>
        /// The handle must already be open. Sets 8 data bits, one stop bit, no parity and no flow
        /// control, then the baud rate in bits per second, in that order. XON 17 and XOFF 19 are
        /// passed even though flow control is off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitComPort(uint handle, uint baudeRate)
        {
             // Initialize for text messages
            int ByteSize = FT_DATA_BITS.FT_BITS_8;
            int StopBits = FT_STOP_BITS.FT_STOP_BITS_1;
            int Parity = FT_PARITY.FT_PARITY_NONE;
            FT_SetDataCharacteristics(handle, (byte)ByteSize, (byte)StopBits, (byte)Parity);

            int FlowControl = FT_FLOW_CONTROL.FT_FLOW_NONE;
            char ch_Xon = (char)17;
            char ch_Xoff = (char)19;
            FT_SetFlowControl(handle, (ushort)FlowControl, (byte)ch_Xon, (byte)ch_Xoff);

            //---------------
            // Set baud rate
            //
            FT_SetBaudRate(handle, baudeRate);
        }

        //-------------------------------------------------------------------
        //
        // READ EEPROM
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadEE(uint handle)
        {
            // Reads the EEPROM strings into the shared 128-byte buffers, passing dummyReadEEData
            // as the record, then decodes only the manufacturer buffer into _manufacturer. That
            // decoding happens whatever the status; only the return value, true for status 0,
            // tells the caller whether the read succeeded.
            Trace.WriteLine("ABOUT TO READ EE: PRE-EXECUTE");
            UInt32 status = FT_EE_ReadEx(handle, ref dummyReadEEData, mfr, mfrid, description, serial);
            Trace.WriteLine("ABOUT TO READ EE: POST-EXECUTE");
            _manufacturer = nullTerminate(mfr);
            Trace.WriteLine("READ EE: SUCCEEDED");
            return status == 0;
        }
        /// <summary>
        /// Returns the ASCII text before the first zero byte and traces each byte under the
        /// category "byte". For example, bytes 0x41, 0x42, 0x00 give index 2 and "AB"; a leading
        /// zero gives an empty string; with no zero all 128 bytes are decoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string nullTerminate(byte[] byteArr)
        {

            int index = 0;
            Trace.WriteLine("Array length = " + byteArr.Length);
            foreach (byte b in byteArr)
            {
                if (b == 0)
                {
                    Trace.WriteLine("index = " + index);
                    break;
                }
                Trace.Write("byte", _asciiEncoding.GetString(byteArr, index, 1));
                index++;
            }
            if (index == 0)
            {
                return string.Empty;
            }
            Trace.WriteLine("There is something else, index = " + index);
            return _asciiEncoding.GetString(byteArr, 0, index);
        }
    }
}
