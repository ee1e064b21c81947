using System;
using System.Runtime.CompilerServices;

namespace Linear.Common.Hardware.Ftd
{
    /// <summary>
    /// Top-level class for exceptions related to USB hardware devices.
    /// </summary>
    public abstract class USBDeviceException : Exception
    {
        /// <summary>
        /// Constructors are internal, so only this assembly can create these exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal USBDeviceException(string message)
            : base(message)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal USBDeviceException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// A private parameterless constructor keeps derived types from being built without a
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private USBDeviceException()
        { } //hides default constructor
    }

    /// <summary>
    /// Thrown when a serially-identified USB device can't be found.
    /// </summary>
    public partial class USBDeviceNotFoundException : USBDeviceException
    {
        /// <summary>
        /// Forwards to a two-argument constructor of the partial class, with no inner exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal USBDeviceNotFoundException(string serial)
            : this(serial, null)
        { }
    }

    /// <summary>
    /// Thrown when a USB hardware device driver or class encounters a runtime error.
    /// </summary>
    public partial class USBDriverException : Exception
    {
        /// <summary>
        /// Wraps a driver status. It chains to a two-argument constructor with no inner exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal USBDriverException(FtdiUsbDriver.eOpenStatus status)
            : this(status, null)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private USBDriverException()
        { } //hides default constructor
    }
}
