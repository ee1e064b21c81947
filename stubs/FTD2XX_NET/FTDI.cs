// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll), the driver of the USB serial chips in the I2C
// dongles. There is no FTDI driver here, so it behaves like the driver on a machine with no device plugged in:
// the device count is 0, an open finds nothing, and calls that need an open device say it is not opened.
using System;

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

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = 0;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Fills the list with the attached devices: there are none, so every slot stays as it is.
        /// </summary>
        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            _handle = IntPtr.Zero;
            return FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS GetDescription(out string description)
        {
            description = string.Empty;
            return _handle == IntPtr.Zero ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_INVALID_HANDLE;
        }

        public FT_STATUS GetDeviceType(ref FT_DEVICE deviceType)
        {
            deviceType = FT_DEVICE.FT_DEVICE_UNKNOWN;
            return _handle == IntPtr.Zero ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_INVALID_HANDLE;
        }

        public FT_STATUS ReadFT232REEPROM(FT232R_EEPROM_STRUCTURE ee232r)
        {
            return _handle == IntPtr.Zero ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_INVALID_HANDLE;
        }
    }
}
