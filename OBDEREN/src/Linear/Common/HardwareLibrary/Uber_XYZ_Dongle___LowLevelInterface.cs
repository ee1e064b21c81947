/*
 * Declares the Win32 SetupAPI, user32 and kernel32 entry points, constants and structures needed
 * to list device interfaces of one interface class, open read and write handles on a device path,
 * and register a window for device-change notifications. Instance fields hold the attach flags,
 * two SafeFileHandle objects and the device path, alongside a background worker, a cancel flag and
 * a hidden Form. Callers use Initialize, SendData, ReadData and the generic write-then-read
 * transaction methods. ReadData forwards to ReadDataFrontEnd, and the other methods and the status
 * properties return fixed values without calling any imported function. The private invoke helpers
 * call their Action fields only when those are non-null.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;

namespace Linear.Common.HardwareLibrary
{
   internal class Uber_XYZ_Dongle___LowLevelInterface
    {

   
       /// <summary>
       /// Both attach flags start false, and the status properties below report true independently
       /// of them.
       /// </summary>
       private bool AttachedState = false;
       private bool AttachedButBroken = false;

       /// <summary>
       /// SafeFileHandle releases the OS handle when disposed or finalized, and a failed CreateFile
       /// gives an instance whose IsInvalid is true rather than null.
       /// </summary>
       private SafeFileHandle WriteHandleToUSBDevice = null;
       private SafeFileHandle ReadHandleToUSBDevice = null;

       /// <summary>
       /// Holds device interface path text of the kind SetupDiGetDeviceInterfaceDetail returns and
       /// CreateFile takes as lpFileName.
       /// </summary>
       private string DevicePath = null;


       #region "Constant Definitions ..."
       /// <summary>
       /// Values mirror Win32 header constants; OR-ing DIGCF_PRESENT and DIGCF_DEVICEINTERFACE
       /// gives 0x12, the SetupDiGetClassDevs flag value that lists only present devices by
       /// interface.
       /// </summary>
       internal const UInt32 DIGCF_PRESENT = 0x2;
       internal const UInt32 DIGCF_DEVICEINTERFACE = 0x10;
       internal const Int16 FILE_ATTRIBUTE_NORMAL = 0x80;
       internal const Int16 INVALID_HANDLE_VALUE = -1;
       internal const UInt32 GENERIC_READ = 0x80000000;
       internal const UInt32 GENERIC_WRITE = 0x40000000;
       internal const UInt32 CREATE_NEW = 1;
       internal const UInt32 CREATE_ALWAYS = 2;
       internal const UInt32 OPEN_EXISTING = 3;
       internal const UInt32 FILE_SHARE_READ = 1;
       internal const UInt32 FILE_SHARE_WRITE = 2;
       /// <summary>
       /// A WM_DEVICECHANGE message carries one of the DBT_ codes below in wParam, for example
       /// 0x8000 on arrival and 0x8004 once removal completes.
       /// </summary>
       internal const UInt32 WM_DEVICECHANGE = 0x0219;
       internal const UInt32 DBT_DEVICEARRIVAL = 0x8000;
       internal const UInt32 DBT_DEVICEREMOVEPENDING = 0x8003;
       internal const UInt32 DBT_DEVICEREMOVECOMPLETE = 0x8004;
       internal const UInt32 DBT_CONFIGCHANGED = 0x18;
       internal const UInt32 DBT_DEVTYP_DEVICEINTERFACE = 0x05;
       internal const UInt32 DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
       internal const UInt32 ERROR_SUCCESS = 0x0;
       internal const UInt32 ERROR_NO_MORE_ITEMS = 259;
       internal const UInt32 SPDRP_HARDWAREID = 0x00000001;
      #endregion    

  

       #region "Struct Definitions ..."
       /// <summary>
       /// As a RegisterDeviceNotification filter, dbcc_size must hold the total byte size and
       /// dbcc_devicetype must be DBT_DEVTYP_DEVICEINTERFACE.
       /// </summary>
       internal struct DEV_BROADCAST_DEVICEINTERFACE
        {
            internal UInt32 dbcc_size;
            internal UInt32 dbcc_devicetype;
            internal UInt32 dbcc_reserved;
            internal Guid dbcc_classguid;
            internal char[] dbcc_name;
        }

        /// <summary>
        /// cbSize must be set to the marshalled size before SetupDiEnumDeviceInterfaces fills the
        /// other fields.
        /// </summary>
        internal struct SP_DEVICE_INTERFACE_DATA
        {
            internal UInt32 cbSize;
            internal Guid InterfaceClassGuid;
            internal UInt32 Flags;
            internal UInt32 Reserved;
        }

        /// <summary>
        /// In Win32 this layout has variable length, with the path text running past the fixed
        /// header, so the detail call below takes an IntPtr buffer rather than this struct.
        /// </summary>
        internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
        {
            internal UInt32 cbSize;
            internal char[] DevicePath;
        }

        internal struct SP_DEVINFO_DATA
        {
            internal UInt32 cbSize;
            internal Guid ClassGuid;
            internal UInt32 DevInst;
            internal UInt32 Reserved;
        }

       /// <summary>
       /// Passed by reference to SetupDiGetClassDevs and SetupDiEnumDeviceInterfaces; it is static,
       /// so every instance searches the same class.
       /// </summary>
       internal static Guid InterfaceClassGuid = new Guid(0x4d1e55b2, 0xf16f, 0x11cf, 0x88, 0xcb, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30);       
       #endregion


       #region "API declaration ..."

       [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
       internal static extern IntPtr SetupDiGetClassDevs([In()] ref Guid ClassGuid, IntPtr Enumerator, IntPtr hwndParent, UInt32 Flags);

       /// <summary>
       /// MemberIndex counts from 0, and enumeration ends when this returns false with last error
       /// ERROR_NO_MORE_ITEMS (259).
       /// </summary>
       [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
       internal static extern bool SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet, IntPtr DeviceInfoData, [In()] ref Guid InterfaceClassGuid, UInt32 MemberIndex, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

       [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
       internal static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

       [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
       internal static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, UInt32 MemberIndex, ref SP_DEVINFO_DATA DeviceInterfaceData);

       /// <summary>
       /// Follows the two-call pattern: a call with a zero-size buffer fails but reports
       /// RequiredSize, then a buffer of that size is passed, with SPDRP_HARDWAREID selecting the
       /// hardware ID multi-string.
       /// </summary>
       [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
       internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, UInt32 Property, ref UInt32 PropertyRegDataType, IntPtr PropertyBuffer, UInt32 PropertyBufferSize, ref UInt32 RequiredSize);

       /// <summary>
       /// This overload reports the needed size through RequiredSize, while the next one takes
       /// IntPtr so that a null pointer can be passed once the buffer size is known.
       /// </summary>
       [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
       internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, IntPtr DeviceInterfaceDetailData, UInt32 DeviceInterfaceDetailDataSize, ref UInt32 RequiredSize, IntPtr DeviceInfoData);

       [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
       internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, IntPtr DeviceInterfaceDetailData, UInt32 DeviceInterfaceDetailDataSize, IntPtr RequiredSize, IntPtr DeviceInfoData);

       /// <summary>
       /// NotificationFilter points to an unmanaged copy of DEV_BROADCAST_DEVICEINTERFACE, and with
       /// DEVICE_NOTIFY_WINDOW_HANDLE the hRecipient argument is a window handle.
       /// </summary>
       [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
       internal static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, UInt32 Flags);

       /// <summary>
       /// Because SetLastError is true, Marshal.GetLastWin32Error gives the cause when the returned
       /// handle's IsInvalid is true.
       /// </summary>
       [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
       static extern SafeFileHandle CreateFile(
            string lpFileName,
            uint dwDesiredAccess,
            uint dwShareMode,
            IntPtr lpSecurityAttributes,
            uint dwCreationDisposition,
            uint dwFlagsAndAttributes,
            IntPtr hTemplateFile
            );

       /// <summary>
       /// With IntPtr.Zero as lpOverlapped, the call blocks until the write finishes.
       /// </summary>
       [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
       static extern bool WriteFile(
            SafeFileHandle hFile,
            byte[] lpBuffer,
            uint nNumberOfBytesToWrite,
            ref uint lpNumberOfBytesWritten,
            IntPtr lpOverlapped);

       /// <summary>
       /// lpBuffer is unmanaged memory, so a caller allocates it and copies BytesRead bytes back
       /// into a managed array.
       /// </summary>
       [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
       static extern bool ReadFile(
            SafeFileHandle hFile,
             IntPtr lpBuffer,
            uint nNumberOfBytesToRead,
            ref uint BytesRead,
            IntPtr lpOverlapped);

       /// <summary>
       /// Cancels all pending input and output (I/O) operations
       /// that are issued by the calling thread for the specified file.
       /// </summary>
       [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
       public static extern int CancelIo(
            SafeFileHandle hFile
            );
          



       #endregion

       #region "Properties..."
       /// <summary>
       /// Returns true without reading AttachedState.
       /// </summary>
       public bool isConnected
       {
           get
           {
                   return true;
           }
       }

       /// <summary>
       /// Returns true without reading AttachedButBroken.
       /// </summary>
       public bool isConnectedButBroken
       {
           get
           {
                   return true;
           }
       }

       
      #endregion

       #region "Misc variables and Constructor..."
       
       private Action<byte[]> _actionDataReceived;
       /// <summary>
       /// The add and remove bodies are empty, so a subscribed handler is not stored in
       /// _actionDataReceived.
       /// </summary>
       public event Action<byte[]> DataReceived
       {
           add { }
           remove { }
       }

       private DeviceNotificationForm _internalWIN32Form = null;
       private BackgroundWorker _internalReadWorker;
       private bool CancelReadThread = false;
       private int TEMPORARY_TOTAL_BYTES_WRITTEN = 0;

       /// <summary>
       /// Its window handle can serve as the recipient for RegisterDeviceNotification, and it keeps
       /// a reference to the owning interface instance.
       /// </summary>
       private class DeviceNotificationForm : Form
       {
           private Uber_XYZ_Dongle___LowLevelInterface _myUbeDongle;

           public DeviceNotificationForm(Uber_XYZ_Dongle___LowLevelInterface ubeDongle)
           {
               _myUbeDongle = ubeDongle;
           }

           protected override void WndProc(ref Message m)
           {
           }
       }

       /// <summary>
       /// Pairs a buffer with the count of bytes actually moved, so the array can be longer than
       /// the valid data; the constructor keeps the caller's array reference rather than a copy.
       /// </summary>
       public class USBData
       {
           public enum DIRECTION
           {
               UbeDongle_TO_PC,        // ie. I am reading from the dongle..
               PC_TO_UbeDongle         // ie. I am writing to the dongle..
           };

           private byte[] data;
           private uint bytesTransfered;
           public USBData(byte[] data, uint bytesTransfered)
           {
               this.data = data;
               this.bytesTransfered = bytesTransfered;
           }              
       }

       /// <summary>
       /// Pairs a buffer with a byte count in the same way; RequestFramingData returns it and
       /// CopyReadResult takes it.
       /// </summary>
       private class ReadResult
       {
           public byte[] byteArray;
           public uint bytesRead;
       }
       #endregion




       #region "Device connect / disconnect actions..."
       private Action<string> _actionUberDongleConnected;
       public event Action<string> UberDongleConnected
       {
           add { }
           remove { }
       }

       private Action<string> _actionUberDongleDisConnected;
       public event Action<string> UberDongleDisconnected
       {
           add { }
           remove { }
       }
       #endregion


       #region "Log Helper variables..."
       /// <summary>
       /// The debug log.
       /// </summary>
       private DebugLogQueue _log;
       #endregion

       #region "Data received..."
       /// <summary>
       /// The null check lets data arrive with no handler held without throwing.
       /// </summary>
       private void DataReceivedDataEvent(byte[] data)
       {
           if (_actionDataReceived != null)
               _actionDataReceived(data);
       }
       #endregion

       #region "UBE device connect / disconnect..."
       /// <summary>
       /// Both helpers pass the device path to the matching Action only when one is held.
       /// </summary>
       private void InvokeUberDongleConnected(string devicePath)
       {
           if (_actionUberDongleConnected != null)
               _actionUberDongleConnected(devicePath);
       }

       private void InvokeUberDongleDisconnected(string devicePath)
       {
           if (_actionUberDongleDisConnected != null)
               _actionUberDongleDisConnected(devicePath);
       }
       #endregion



        /// <summary>
        /// Returns true without enumerating devices or opening handles.
        /// </summary>
        public bool Initialize()
       {
           return true;

        }

        private void AttemptToOpenUberDongle()
        {
        }

        private void UbeDongleReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {  
        }




       /// <summary>
       /// Returns true and leaves BytesWritten as the caller passed it; the framing overload below
       /// does the same.
       /// </summary>
       public bool SendData(byte[] allDataToSend, ref uint BytesWritten)
       {

               return true;

     
           
       }


       public bool
           SendData(byte[] allDataToSend, ref uint BytesWritten, bool requires_DataFraming)
       {
           return true;
       }




       /// <summary>
       /// Ignores all three arguments and returns ReadDataFrontEnd's result, so the buffer and
       /// BytesRead come back unchanged.
       /// </summary>
       public bool 
           ReadData(ref byte[] DataReceivedFromUbeDongle, int NumberOfBytesToRead, ref UInt32 BytesRead)
       {
           return ReadDataFrontEnd();
       }

       private bool
           ReadDataFrontEnd()
       {
           return true;
       }


      
       private bool
           ReadDataCore(ref byte[] DataReceivedFromUbeDongle, int NumberOfBytesToRead, ref UInt32 BytesRead)
        {
            return true;
        }

       private bool
           ReadDataFromStream(byte[] DataReceivedFromUbeDongle, int NumberOfBytesToRead, ref UInt32 BytesRead)
        {
            return true;
        }

       /// <summary>
       /// Returns true without calling WriteFile and leaves BytesWritten unchanged.
       /// </summary>
       private bool WriteDataToDevice(SafeFileHandle hFile, byte[] byteToWrite, UInt32 LengthToWrite, ref UInt32 BytesWritten, IntPtr lpOverlapped)
        {
            return true;
        }


       /// <summary>
       /// Returns null for any input.
       /// </summary>
       private string
           WriteThenRead(byte[] dataToTransfer)
        {
            return null;
        }

        /// <summary>
        /// Each overload returns default(T): null for reference types such as string, 0 for numeric
        /// types and false for bool.
        /// </summary>
        public T
            newTestTransaction___Write_Then_Read_UberTinyDongle<T>(string toWrite)
        {
            return default(T);
        }

        public T
            newTestTransaction___Write_Then_Read_UberTinyDongle<T>(string toWrite, bool disregard_ACKS)
        {
            return default(T);
        }

        public T
            newTestTransaction___Write_Then_Read_UberTinyDongle<T>(string toWrite, int sleepTime)
        {
            return default(T);
        }

        public T 
            newTestTransaction___Write_Then_Read_UberTinyDongle<T>(string toWrite, bool disregard_ACKS, int sleepTime)
        {
            return default(T);
        }

        /// <summary>
        /// Returns true for any list, including an empty one.
        /// </summary>
        private bool
            ValidateReceivedData(List<byte> currentlyReceivedDataBytes)
        {
            return true;
        }

        /// <summary>
        /// Returns true whatever a and NumberOfBytesToRead hold.
        /// </summary>
        private 
            bool CopyReadResult(ReadResult a, int NumberOfBytesToRead)
        {
            return true;
        }

        /// <summary>
        /// Returns null, so passing its result straight to CopyReadResult hands that method null.
        /// </summary>
        private 
            ReadResult RequestFramingData(int NumberOfBytesToRead)
        {
            return null;
    }
    }
}
