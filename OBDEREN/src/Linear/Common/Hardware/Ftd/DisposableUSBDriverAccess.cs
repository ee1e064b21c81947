#region

using System;
using Linear.Common.Hardware.Ftd;

#endregion

/// ########################  NOTES  #############################
/// This class gets the reference to the FTD custom dll.  This is a wrapper for the driver API
/// http://www.ftdichip.com/Support/Documents/ProgramGuides/D2XX_Programmer's_Guide(FT_000071).pdf

/// Simple does resource locking like a mutex. Multiple classes can simultaneously access a dll reference

/// ##############################################################

namespace Linear.Common.Hardware.Ftd
{

    /// <summary>
    /// Holds the shared driver lock from construction until Dispose. Use it inside a using block on
    /// a single thread so the lock is always released.
    /// </summary>
    public class DisposableUSBDriverAccess : IDisposable
    {

        private readonly USBDriver _driver;

        private DisposableUSBDriverAccess()
        {
            _driver = SharedUSBDriverAccess.Lock();
        }

        public USBDriver Driver
        {
            get { return _driver; }
        }

        public static DisposableUSBDriverAccess Lock()
        {
            return new DisposableUSBDriverAccess();
        }

        /// <summary>
        /// Dispose must be called only once, because each call releases the lock one more time.
        /// </summary>
        public void Dispose()
        {
            SharedUSBDriverAccess.UnLock();
        }
    }
}
