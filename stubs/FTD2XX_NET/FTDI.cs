// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll), the driver of the USB serial chips in the I2C
// dongles. Like the real wrapper it hands on to the native FTD2XX.dll, here the stand-in in stubs/FTD2XX/:
// it lists and opens what that library has attached (nothing, unless a test's own call plugs a dongle in).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace FTD2XX_NET
{
    public class FTDI
    {
        private IntPtr _handle = IntPtr.Zero;

        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE = 1,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_232R,
            FT_DEVICE_UNKNOWN
        }

        public class FT_DEVICE_INFO_NODE
        {
            public uint Flags;
            public FT_DEVICE Type;
            public uint ID;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }

        public class FT232R_EEPROM_STRUCTURE
        {
            public string Manufacturer = string.Empty;
        }

        /// <summary>
        /// The handle of the open device; 0 while none is open.
        /// </summary>
        public uint Handle
        {
            get { return (uint)_handle.ToInt64(); }
        }

        public void SetHandle(IntPtr handle)
        {
            _handle = handle;
        }

        // The native driver's device type of an FT232R.
        private const uint FT_DEVICE_232R_NATIVE = 5;

        [StructLayout(LayoutKind.Sequential)]
        private struct FT_PROGRAM_DATA
        {
            public ushort VendorId, ProductId;
            public IntPtr Manufacturer, ManufacturerId, Description, SerialNumber;
        }

        [DllImport("FTD2XX.dll")] private static extern uint FT_CreateDeviceInfoList(ref ulong numDevs);
        [DllImport("FTD2XX.dll")] private static extern uint FT_GetDeviceInfoDetail(uint index, ref uint flags, ref uint type, ref uint id, ref uint locId, byte[] serial, byte[] description);
        [DllImport("FTD2XX.dll")] private static extern uint FT_OpenEx(string serial, uint flags, out uint handle);
        [DllImport("FTD2XX.dll")] private static extern uint FT_GetDeviceInfo(uint handle, ref uint type, ref uint id, byte[] serial, byte[] description, IntPtr dummy);
        [DllImport("FTD2XX.dll")] private static extern uint FT_EE_Read(uint handle, ref FT_PROGRAM_DATA data);

        private static string text(byte[] bytes)
        {
            var end = Array.IndexOf(bytes, (byte)0);
            return Encoding.ASCII.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            ulong count = 0;
            var status = (FT_STATUS)FT_CreateDeviceInfoList(ref count);
            devcount = (uint)count;
            return status;
        }

        /// <summary>
        /// Fills one node per attached device, in the driver's order.
        /// </summary>
        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            for (uint i = 0; i < devicelist.Length; i++)
            {
                var node = new FT_DEVICE_INFO_NODE();
                uint type = 0;
                byte[] serial = new byte[16], description = new byte[64];
                var status = (FT_STATUS)FT_GetDeviceInfoDetail(i, ref node.Flags, ref type, ref node.ID, ref node.LocId, serial, description);
                if (status != FT_STATUS.FT_OK)
                    return status;
                node.Type = type == FT_DEVICE_232R_NATIVE ? FT_DEVICE.FT_DEVICE_232R : FT_DEVICE.FT_DEVICE_UNKNOWN;
                node.SerialNumber = text(serial);
                node.Description = text(description);
                devicelist[i] = node;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            uint handle;
            var status = (FT_STATUS)FT_OpenEx(serialnumber, 1, out handle);
            _handle = new IntPtr(status == FT_STATUS.FT_OK ? handle : 0);
            return status;
        }

        public FT_STATUS GetDescription(out string description)
        {
            uint type = 0, id = 0;
            byte[] serial = new byte[16], text64 = new byte[64];
            var status = (FT_STATUS)FT_GetDeviceInfo(Handle, ref type, ref id, serial, text64, IntPtr.Zero);
            description = status == FT_STATUS.FT_OK ? text(text64) : string.Empty;
            return status;
        }

        public FT_STATUS GetDeviceType(ref FT_DEVICE deviceType)
        {
            uint type = 0, id = 0;
            var status = (FT_STATUS)FT_GetDeviceInfo(Handle, ref type, ref id, new byte[16], new byte[64], IntPtr.Zero);
            deviceType = status == FT_STATUS.FT_OK && type == FT_DEVICE_232R_NATIVE ? FT_DEVICE.FT_DEVICE_232R : FT_DEVICE.FT_DEVICE_UNKNOWN;
            return status;
        }

        public FT_STATUS ReadFT232REEPROM(FT232R_EEPROM_STRUCTURE ee232r)
        {
            var data = new FT_PROGRAM_DATA { Manufacturer = Marshal.AllocHGlobal(64) };
            try
            {
                var status = (FT_STATUS)FT_EE_Read(Handle, ref data);
                if (status == FT_STATUS.FT_OK)
                    ee232r.Manufacturer = Marshal.PtrToStringAnsi(data.Manufacturer);
                return status;
            }
            finally
            {
                Marshal.FreeHGlobal(data.Manufacturer);
            }
        }
    }
}
