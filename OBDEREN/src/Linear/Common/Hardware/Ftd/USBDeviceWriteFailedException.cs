using System;
using System.Runtime.CompilerServices;

namespace Linear.Common.Hardware.Ftd
{
    /// <summary>
    /// Thrown when bytes could not all be written to the USB device before the timeout.
    /// </summary>
    public class USBDeviceWriteFailedException : USBDeviceException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal USBDeviceWriteFailedException()
            : base("Write to the USB device failed.")
        { }
    }

    public partial class USBDeviceNotFoundException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal USBDeviceNotFoundException(string serial, Exception inner)
            : base(string.Format("USB device with serial number '{0}' not found.", serial), inner)
        { }
    }

    public partial class USBDriverException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal USBDriverException(FtdiUsbDriver.eOpenStatus status, Exception inner)
            : base(string.Format("USB driver error: {0}", status), inner)
        { }
    }
}
