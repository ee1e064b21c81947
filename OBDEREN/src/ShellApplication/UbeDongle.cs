/*
 * Declares the Win32 SetupAPI, user32 and kernel32 bindings needed to list the device interfaces
 * of one class GUID, open a device path for reading and writing, and be told through
 * WM_DEVICECHANGE when such a device arrives or leaves. Attachment state, two file handles and the
 * device path are kept in private fields. Callers are notified through events for received
 * packets, connection and disconnection. A nested hidden Form supplies the window handle and
 * window procedure that Windows device-change messages need. A BackgroundWorker with a cancel flag
 * is held for reading off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ShellApplication.Utilities;

namespace ShellApplication
{
    /// <summary>
    /// Wraps one USB dongle: interop declarations and native structures first, then state, events,
    /// read/write API and nested helper types.
    /// </summary>
    class UbeDongle
    {
        #region Private fields
        /* 
        These tell us what state we are currently in.
        */
        private bool AttachedState = false;
        /// <summary>
        /// Set apart from AttachedState so a device can count as present while still being
        /// unusable.
        /// </summary>
        private bool AttachedButBroken = false;
        /// <summary>
        /// SafeFileHandle closes the native handle when disposed or finalized, so a discarded
        /// handle is not leaked.
        /// </summary>
        private Microsoft.Win32.SafeHandles.SafeFileHandle WriteHandleToUSBDevice = null;
        /// <summary>
        /// Reads have their own handle, separate from the write handle above.
        /// </summary>
        private Microsoft.Win32.SafeHandles.SafeFileHandle ReadHandleToUSBDevice = null;
        /// <summary>
        /// Device interface path of the form returned in SP_DEVICE_INTERFACE_DETAIL_DATA; null
        /// until one has been found.
        /// </summary>
        private string DevicePath = null;
        #endregion

        #region Library of required constants and structures

        //Some Windows Constant values that we need. See Setupapi.h, WinUser.h, and WinNT.h
        internal const uint DIGCF_PRESENT = 0x02;
        /// <summary>
        /// Combined with DIGCF_PRESENT, this makes SetupDiGetClassDevs list only interfaces of
        /// devices now plugged in, keyed by interface class rather than setup class.
        /// </summary>
        internal const uint DIGCF_DEVICEINTERFACE = 0x10;
        internal const short FILE_ATTRIBUTE_NORMAL = 0x80;
        /// <summary>
        /// Matches the native INVALID_HANDLE_VALUE; SafeFileHandle.IsInvalid also reports this
        /// value.
        /// </summary>
        internal const short INVALID_HANDLE_VALUE = -1;
        internal const uint GENERIC_READ = 0x80000000;
        internal const uint GENERIC_WRITE = 0x40000000;
        internal const uint CREATE_NEW = 1;
        internal const uint CREATE_ALWAYS = 2;
        /// <summary>
        /// OPEN_EXISTING fails when the path is absent instead of creating a file, which is what a
        /// device path needs.
        /// </summary>
        internal const uint OPEN_EXISTING = 3;
        internal const uint FILE_SHARE_READ = 0x00000001;
        /// <summary>
        /// Sharing both read and write lets a second handle to the same path be opened while the
        /// first is still open.
        /// </summary>
        internal const uint FILE_SHARE_WRITE = 0x00000002;
        internal const uint WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// DBT_* codes arrive in the wParam of a WM_DEVICECHANGE message.
        /// </summary>
        internal const uint DBT_DEVICEARRIVAL = 0x8000;
        internal const uint DBT_DEVICEREMOVEPENDING = 0x8003;
        internal const uint DBT_DEVICEREMOVECOMPLETE = 0x8004;
        internal const uint DBT_CONFIGCHANGED = 0x0018;
        internal const uint DBT_DEVTYP_DEVICEINTERFACE = 0x00000005;
        internal const uint DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
        internal const uint ERROR_SUCCESS = 0;
        /// <summary>
        /// SetupDiEnumDeviceInterfaces fails with this GetLastError code once the member index
        /// passes the last interface, ending an enumeration loop.
        /// </summary>
        internal const uint ERROR_NO_MORE_ITEMS = 259;
        /// <summary>
        /// Selects the hardware ID property, a REG_MULTI_SZ list of strings, for
        /// SetupDiGetDeviceRegistryProperty.
        /// </summary>
        internal const uint SPDRP_HARDWAREID = 0x00000001;
        /// <summary>
        /// Static field rather than const because the SetupAPI calls take the class GUID by ref,
        /// which needs a variable.
        /// </summary>
        internal static Guid InterfaceClassGuid = new Guid(0x4d1e55b2, 0xf16f, 0x11cf, 0x88, 0xcb, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30);

        /// <summary>
        /// cbSize must be set to Marshal.SizeOf of this struct before each
        /// SetupDiEnumDeviceInterfaces call, or the call fails.
        /// </summary>
        internal struct SP_DEVICE_INTERFACE_DATA
        {
            internal uint cbSize;
            internal System.Guid InterfaceClassGuid;
            internal uint Flags;
            internal uint Reserved;
        }

        /// <summary>
        /// Like SP_DEVICE_INTERFACE_DATA, cbSize must hold this struct's size before
        /// SetupDiEnumDeviceInfo fills it in.
        /// </summary>
        internal struct SP_DEVINFO_DATA
        {
            internal uint cbSize;
            internal System.Guid ClassGuid;
            internal uint DevInst;
            internal uint Reserved;
        }

        /// <summary>
        /// Header Windows uses for device-interface notifications; set dbcc_devicetype to
        /// DBT_DEVTYP_DEVICEINTERFACE and dbcc_classguid to the class GUID to build a
        /// RegisterDeviceNotification filter.
        /// </summary>
        internal struct DEV_BROADCAST_DEVICEINTERFACE
        {
            internal uint dbcc_size;
            internal uint dbcc_devicetype;
            internal uint dbcc_reserved;
            internal Guid dbcc_classguid;
            internal char[] dbcc_name;
        }

        /// <summary>
        /// In native memory the path string follows cbSize at offset 4, and cbSize holds the size
        /// of the fixed header, not of the whole buffer.
        /// </summary>
        internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
        {
            internal uint cbSize;
            internal char[] DevicePath;
        }

        /// <summary>
        /// Returns a device information set handle, or INVALID_HANDLE_VALUE on failure; each set
        /// must later be freed with SetupDiDestroyDeviceInfoList.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static internal extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, IntPtr enumerator, IntPtr hwndParent, uint flags);
        /// <summary>
        /// Called with memberIndex 0, 1, 2... until it returns false; passing IntPtr.Zero for
        /// deviceInfoData lists interfaces of every device in the set.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static internal extern Boolean SetupDiEnumDeviceInterfaces(IntPtr deviceInfoSet, IntPtr deviceInfoData, ref Guid interfaceClassGuid, uint memberIndex, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData);
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static internal extern Boolean SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);
        /// <summary>
        /// Fills SP_DEVINFO_DATA for one device in the set, which SetupDiGetDeviceRegistryProperty
        /// then takes by ref.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static internal extern Boolean SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, uint memberIndex, ref SP_DEVINFO_DATA deviceInfoData);
        /// <summary>
        /// Usually called twice: first with a zero-size buffer, which fails and reports
        /// requiredSize, then with a buffer of that size.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static internal extern Boolean SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, uint property, ref uint propertyRegDataType, IntPtr propertyBuffer, uint propertyBufferSize, ref uint requiredSize);
        /// <summary>
        /// Overload for the size query: with no buffer the call fails but writes the needed byte
        /// count into requiredSize.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static internal extern Boolean SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData, IntPtr deviceInterfaceDetailData, uint deviceInterfaceDetailDataSize, ref uint requiredSize, IntPtr deviceInfoData);
        /// <summary>
        /// Overload for the second call, where the buffer is already sized and IntPtr.Zero is
        /// passed for requiredSize.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static internal extern Boolean SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData, IntPtr deviceInterfaceDetailData, uint deviceInterfaceDetailDataSize, IntPtr requiredSize, IntPtr deviceInfoData);
        /// <summary>
        /// The filter must point to unmanaged memory holding a DEV_BROADCAST_DEVICEINTERFACE; with
        /// DEVICE_NOTIFY_WINDOW_HANDLE, recipient is a window handle, and a zero return means
        /// failure.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static internal extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, uint flags);
        /// <summary>
        /// On failure the returned SafeFileHandle has IsInvalid set and the cause is in
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern SafeFileHandle CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);
        /// <summary>
        /// IntPtr.Zero for overlapped makes the write synchronous: it blocks until done or failed.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern Boolean WriteFile(Microsoft.Win32.SafeHandles.SafeFileHandle file, byte[] buffer, uint numberOfBytesToWrite, ref uint numberOfBytesWritten, IntPtr overlapped);
        /// <summary>
        /// Takes an unmanaged buffer pointer, so the caller allocates native memory and copies the
        /// bytes out after the call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern Boolean ReadFile(Microsoft.Win32.SafeHandles.SafeFileHandle file, IntPtr buffer, uint numberOfBytesToRead, ref uint numberOfBytesRead, IntPtr overlapped);
        /// <summary>
        /// Cancels pending I/O that the calling thread issued on this handle; returns nonzero on
        /// success.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern int CancelIo(Microsoft.Win32.SafeHandles.SafeFileHandle file);
        #endregion

        #region Public Members and Accessors
        //These next member variables of the class are publicly exposed.
        //These serve to notify the end user of state changes within the UBE-DONGLe object

        /**
        * Tells the end-user if the UBE-DONGLe is connected and usable or not
        */
        public bool isConnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return true;
            }
        }

        /**
        * Tells the end user if the UBE-DONGLe is connected, but in a non-usable state.
        */
        public bool isConnectedButBroken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return true;
            }
        }

        //Allows the end user of the UBE-DONGLe to receive notification if the PC has received a packet from the UBE-DONGLe
        public event Action<byte[]> DataReceived;

        /**
        * Allows the end user of the UBE-DONGLe to receive notification if the event handler detects a
        * UBE-DONGLe connection.
        */
        public event Action<string> UberDongleConnected;

        /**
        * Allows the end user of the UBE-DONGLe to receive notification if the event handler detects a
        * UBE-DONGLe disconnection.
        */
        public event Action<string> UberDongleDisconnected;
        #endregion

        #region Private helper methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDataReceived(byte[] serialData)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUberDongleConnected(string path)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUberDongleDisconnected(string path)
        {
        }
        #endregion

        ///////////////////////////////////
        /////Public methods (user API)/////
        ///////////////////////////////////

        #region PUBLIC METHODS ANNOTATED TO DO ACTUAL WORK
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Connect()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetDevice()
        {

        }
        #endregion

        #region More intricate API methods to read data specifically

        /// <summary>
        /// Hidden Form whose window handle can serve as the recipient for
        /// RegisterDeviceNotification and whose WndProc receives WM_DEVICECHANGE.
        /// </summary>
        private class DeviceNotificationForm : Form
        {
            /// <summary>
            /// Back-reference so the window procedure can reach the dongle that owns this form.
            /// </summary>
            private UbeDongle _myUbeDongle;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DeviceNotificationForm(UbeDongle myUbeDongle)
            {
                this._myUbeDongle = myUbeDongle;
            }

            /// <summary>
            /// Every message sent to the form's window passes through here, including device-change
            /// messages.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void WndProc(ref Message m)
            {
                return;
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UbeDongle()
        {
        }

        /// <summary>
        /// Signature matches the BackgroundWorker.DoWork handler, which runs on a thread-pool
        /// thread rather than the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //Method intentionally left empty.
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Write(byte[] data, ref uint bytesWritten)
        {
            return true;
        }

        /// <summary>
        /// Adds an appendCR flag to the two-argument Write overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Write(byte[] data, ref uint bytesWritten, bool appendCR)
        {
            return true;
        }

        /// <summary>
        /// data is passed by ref so the method can hand back a different array; bytesRead gives the
        /// count of bytes received.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Read(ref byte[] data, int timeoutMilliseconds, ref uint bytesRead)
        {
            return true;
        }
        #region Private read methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool StopReadThread()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryRead(ref byte[] data, int timeoutMilliseconds, ref uint bytesRead)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ReadDirect(byte[] data, int timeoutMilliseconds, ref uint bytesRead)
        {
            return true;
        }
        #endregion

        #region Private helpper methods used by both read and write methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WriteToDevice(Microsoft.Win32.SafeHandles.SafeFileHandle WriteHandleToUSBDevice, byte[] buffer, uint numberOfBytesToWrite, ref uint numberOfBytesWritten, IntPtr overlapped)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ParseResponse(byte[] toParse)
        {
            return null;
        }
        #endregion

        #region Public "wrapper" methods to allow developers to easily send data to the UBE in C#
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T SendCommand<T>(string OutDataCommand)
        {
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T SendCommand<T>(string OutDataCommand, bool appendCR)
        {
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T SendCommand<T>(string OutDataCommand, int timeout)
        {
            return default(T);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public T SendCommand<T>(string OutDataCommand, bool appendCR, int timeout)
        {
            return default(T);
        }
        #endregion

        #region help methods for the public wrapper methods to process the data that comes back from Write
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ProcessReceivedData(List<byte> currentlyReceivedDataBytes)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryRead(ReadResult importedStruct, int dataProcessingStatus)
        {
            return true;
        }
        #endregion

        #region Backup helper methods to process the data that comes back from Write
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ReadResult ReadWithTimeout(int durationInMilliseconds)
        {
            return null;
        }
        #endregion

        #region Inner work horses - used by API at runtime
        /// <summary>
        /// Pairs a byte buffer with bytesRead, the count of bytes read into it, which can be lower
        /// than the array's length.
        /// </summary>
        private class ReadResult
        {
            public byte[] byteArray;
            public uint bytesRead;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadResult()
            {
            }
        }

        /// <summary>
        /// Public record of one transfer; DIRECTION gives the two possible ways data can move
        /// between PC and dongle.
        /// </summary>
        public class TransferRecord
        {
            public enum DIRECTION { UbeDongle_TO_PC, PC_TO_UbeDongle }

            private byte[] data;
            private uint bytesTransfered;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TransferRecord(byte[] t, uint numTransfered)
            {
            }
        }
        #endregion

        #region Class variables
        /// <summary>
        /// Hidden notification window for device-change messages.
        /// </summary>
        private DeviceNotificationForm _internalWIN32Form;
        /// <summary>
        /// Read worker; null until one is created.
        /// </summary>
        private BackgroundWorker _internalReadWorker = null;
        /// <summary>
        /// Flag the read loop can check between reads so it can be asked to stop.
        /// </summary>
        private bool CancelReadThread = false;
        int TEMPORARY_TOTAL_BYTES_WRITTEN = 0;

        private Logger _log;
        #endregion
    }
}
