#region

using System.Threading;

#endregion

/// ########################  NOTES  #############################
/// This class gets the reference to the FTD custom dll.  This is a wrapper for the driver API
/// http://www.ftdichip.com/Support/Documents/ProgramGuides/D2XX_Programmer's_Guide(FT_000071).pdf

/// Simple does resource locking like a mutex. Multiple classes can simultaneously access a dll reference

/// ##############################################################

namespace Linear.Common.Hardware.Ftd
{
    /// <summary>
    /// All callers share one USBDriver. Lock and UnLock must be called in pairs on the same thread,
    /// because Monitor.Exit throws when the calling thread does not hold the lock.
    /// </summary>
    public class SharedUSBDriverAccess
    {
        private static readonly USBDriver _instance;

        public static USBDriver Lock()
        {
            Monitor.Enter(_instance);
            return _instance;
        }

        public static void UnLock()
        {
            Monitor.Exit(_instance);
        }

        /// <summary>
        /// The static constructor creates the instance before Lock or UnLock can run, so neither
        /// ever sees null.
        /// </summary>
        static SharedUSBDriverAccess()
        {
            _instance = new USBDriver();
        }
    }
}
