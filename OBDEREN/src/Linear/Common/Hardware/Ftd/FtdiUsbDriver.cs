/*
 * Wraps FTD2XX native calls to open an FTDI USB device by its product description, configure its
 * serial link, close it, and build the structure used to program its EEPROM. OpenByDescription
 * returns the native status and a uint handle. That handle is what InitComPort, Close and the
 * imported functions take, so a caller opens first, configures, and closes last. Static counters
 * shared by all callers follow open and close calls and write a trace when a device is opened
 * while an earlier open is still counted.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Linear.Common.Hardware.Ftd
{
    partial class FtdiUsbDriver
    {
        // these are for debuggin purposes to track open/close
        static StackTrace _lastOpener = null;
        /// <summary>
        /// Goes up only on a successful open and down on every Close call, so a nonzero value means
        /// an open is still counted.
        /// </summary>
        static int _openCounter = 0;
        /// <summary>
        /// Holds the counter value for which the overlap warning was last written, so it is written
        /// once per value. With the counter at 1, the first overlapping open logs and stores 1, and
        /// a second open at 1 stays silent. If an open succeeds and raises the counter to 2, the
        /// next open logs again.
        /// </summary>
        static int _lastInvalidOpenCounter = 0;

        #region Library functions

        /// <summary>
        /// The struct is marshalled by reference in its declared field order, so FT_PROGRAM_DATA's
        /// fields must keep the layout the native function expects.
        /// </summary>
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint FT_EE_Program(uint ftHandle, ref FT_PROGRAM_DATA pData);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_OpenEx(string pvArg1, uint dwFlags, out uint pFtHandle);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_Close(uint ftHandle);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_SetLatencyTimer(uint ftHandle, byte data);
        /// <summary>
        /// The array must hold at least size bytes, and the native call reports in numReturned how
        /// many it actually transferred.
        /// </summary>
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_Read(uint ftHandle,[MarshalAs(UnmanagedType.LPArray)] byte[] p_data, uint size, ref uint numReturned);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_Write(uint ftHandle,[MarshalAs(UnmanagedType.LPArray)] byte[] p_data, uint size, ref uint numWritten);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_GetStatus(uint ftHandle, ref ulong rxsize, ref ulong txsize, ref ulong dwEventStatus);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_SetTimeouts(uint ftHandle, uint rdTimeoutMs, uint wrTimeoutMs);
        /// <summary>
        /// dwMask takes the ePurgeMask values cast to uint.
        /// </summary>
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_Purge(uint ftHandle, uint dwMask);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_SetUSBParameters(uint ftHandle, uint insize, uint outsize);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_SetDataCharacteristics(uint ftHandle, byte uWordLength, byte uStopBytes, byte uParity);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_SetFlowControl(uint ftHandle, ushort usFlowControl, byte uXon, byte uXoff);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_SetBaudRate(uint ftHandle, uint rateinbps);
        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.StdCall)] internal static extern uint FT_SetChars(uint ftHandle, byte uEventCh, byte uEventChEn, byte uErrorCh, byte uErrorChEn);

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static eOpenStatus OpenByDescription(string description, out uint handle)
        {
            handle = 0;
            // Warns when an open is attempted while a previous one is still counted, and prints
            // the stack captured at that earlier open.
            if (_openCounter != 0 && _lastInvalidOpenCounter != _openCounter)
            {
                _lastInvalidOpenCounter = _openCounter;
                System.Diagnostics.Trace.WriteLine(String.Format("Opening FTD while current opener openCounter={0} open also called from:\r{1}", _openCounter, _lastOpener));
            }

            // The FT_OPEN_BY_DESCRIPTION flag makes FT_OpenEx match the string against the
            // device's product description, not its serial number.
            eOpenStatus result = (eOpenStatus)FT_OpenEx(description, (uint)eOpenExFlags.FT_OPEN_BY_DESCRIPTION, out handle);
            // Configuration runs only after a successful open. On failure the counter and recorded
            // stack are left as they were. On success '\n' is enabled as the event character, the
            // error character is disabled, and the USB transfer sizes are set to 64 in and 0 out.
            if (result == eOpenStatus.FT_OK)
            {
                _openCounter++;
                // Captured so a later overlapping open can show where this one came from.
                _lastOpener = new StackTrace();

                char[] endMarker = new char[] { '\n', '%' };
                Encoding asciiEncording = Encoding.ASCII;
                byte[] endMarkerBytes = asciiEncording.GetBytes(endMarker);

                // Set the character to indicate the end of a 'line of data'
                FT_SetChars(handle, (byte)'\n', 1, 0, 0);

                // Set the USB params for the current driver and the FTDI device
                FT_SetUSBParameters(handle, 64, 0);
            }
            // Reflects FT_OpenEx alone; the results of the configuration calls above are
            // discarded.
            return result;
        }

        /// <summary>
        /// Mirrors the numeric status codes returned by the native functions, which both
        /// OpenByDescription and Close cast into it.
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
            FT_OTHER_ERROR = 18
        }

        /// <summary>
        /// Decrements before calling FT_Close and whatever FT_Close returns, so the counter tracks
        /// Close calls rather than successful closes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static eOpenStatus Close(uint device)
        {
            _openCounter--;
            return (eOpenStatus)FT_Close(device);
        }

        /// <summary>
        /// Values passed as dwFlags to FT_OpenEx; this class only uses the description flag.
        /// </summary>
        private enum eOpenExFlags : int
        {
            FT_OPEN_BY_SERIAL_NUMBER = 0x00000001,
            FT_OPEN_BY_DESCRIPTION = 0x00000002
        }

        #region Internal Stuff
        /// <summary>
        /// ALL is FT_PURGE_RX | FT_PURGE_TX, 1 | 2 = 3.
        /// </summary>
        [Flags]
        internal enum ePurgeMask : int
        {
            FT_PURGE_RX = 1, FT_PURGE_TX = 2, ALL = 3
        }
        #endregion Internal Stuff

        #region EXTRAS

        #region Necessary structures
        private class FT_DATA_BITS
        {
        }

        private class FT_STOP_BITS
        {
        }

        private class FT_PARITY
        {
        }

        private class FT_FLOW_CONTROL
        {
        }
        #endregion Necessary structures

        /// <summary>
        /// The four string fields are raw pointers to unmanaged ANSI text and are reached only
        /// through the Str* properties.
        /// </summary>
        public struct FT_PROGRAM_DATA
        {
            public UInt16 VendorId;
            public UInt16 ProductId;
            private IntPtr Manufacturer;
            private IntPtr ManufacturerId;
            private IntPtr Description;
            private IntPtr SerialNumber;
            public UInt16 MaxPower;
            public UInt16 PnP;
            public UInt16 SelfPowered;
            public UInt16 RemoteWakeup;
            public byte Rev4;
            public byte IsoIn;
            public byte IsoOut;
            public byte PullDownEnable;
            public byte SerNumEnable;
            public byte USBVersionEnable;
            public UInt16 USBVersion;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static FT_PROGRAM_DATA CreateWrite(string Manufacturer, string ManufacturerId, string SerialNumber, string Description)
            {
                FT_PROGRAM_DATA data;
                data = new FT_PROGRAM_DATA();

                // Each assignment allocates a new unmanaged ANSI copy with StringToHGlobalAnsi and
                // keeps only its pointer in the struct.
                data.StrDescription = Description;
                data.StrManufacturer = Manufacturer;
                data.StrManufacturerId = ManufacturerId;
                data.StrSerialNumber = SerialNumber;
                return data;
            }

            /// <summary>
            /// On a default struct the pointer is IntPtr.Zero, and PtrToStringAnsi then returns
            /// null.
            /// </summary>
            public String StrManufacturer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Marshal.PtrToStringAnsi(Manufacturer); }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { Manufacturer = Marshal.StringToHGlobalAnsi(value); }
            }

            public String StrManufacturerId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Marshal.PtrToStringAnsi(ManufacturerId); }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { ManufacturerId = Marshal.StringToHGlobalAnsi(value); }
            }

            public String StrDescription
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Marshal.PtrToStringAnsi(Description); }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { Description = Marshal.StringToHGlobalAnsi(value); }
            }

            public String StrSerialNumber
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Marshal.PtrToStringAnsi(SerialNumber); }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { SerialNumber = Marshal.StringToHGlobalAnsi(value); }
            }

            /// <summary>
            /// Adds no separators between fields, so the text runs together, e.g. "VendorId:
            /// 0x403ProductId: 0x6001Manufacturer: ...". ManufacturerId and the power and flag
            /// fields are left out.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                var str = new StringBuilder();
                str.AppendFormat("VendorId: 0x{0:x}", this.VendorId);
                str.AppendFormat("ProductId: 0x{0:x}", this.ProductId);
                str.AppendFormat("Manufacturer: {0}", this.StrManufacturer);
                str.AppendFormat("Description: {0}", this.StrDescription);
                str.AppendFormat("SerialNumber: {0}", this.StrSerialNumber);
                return str.ToString();
            }

            /// <summary>
            /// Fills the fixed settings for the DC1613 board: vendor 0x0403, product 0x6001 and the
            /// fixed strings. Only the serial passed in varies from one board to the next.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static FT_PROGRAM_DATA CreateWriteDC1613(string serial)
            {
                var data = CreateWrite("Linear Technology", "OBDEREN", serial, "OBDEREN DC1613 QuikEval");
                data.IsoIn = 0;
                data.IsoOut = 0;
                data.MaxPower = 0x1F2;
                data.PnP = 1;
                data.ProductId = 0x6001;
                data.PullDownEnable = 0;
                data.RemoteWakeup = 0;
                data.Rev4 = 1;
                data.SelfPowered = 0;
                data.SerNumEnable = 0;
                data.USBVersion = 0x200;
                data.USBVersionEnable = 0x10;
                data.VendorId = 0x0403;
                return data;
            }
        } 
        #endregion EXTRAS

        /// <summary>
        /// Expects a handle from a successful OpenByDescription. It sets 8 data bits with stop-bit
        /// and parity codes 0, then flow control, then the baud rate, and ignores each call's
        /// returned status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitComPort(uint handle, uint baudRate)
        {
            byte dataBits = 8;
            byte stopBits = 0;
            byte parity = 0;
            FT_SetDataCharacteristics(handle, dataBits, stopBits, parity);

            ushort flowControl = 0;
            // 17 and 19 are the ASCII DC1 and DC3 codes.
            byte xon = 17;
            byte xoff = 19;
            FT_SetFlowControl(handle, flowControl, xon, xoff);

            FT_SetBaudRate(handle, baudRate);
        }
    }
}
