using com.lap.util;
using OBDEREN.PRINOMEX.Classes;
using OBDEREN.PRINOMEX.Classes.Diagnostics;

namespace com.lap.common
{
    /// <summary>
    /// Identifies whether a trial limit is counted in days or in minutes of runtime.
    /// </summary>
    internal enum LicenseLimitType
    {
        Trial_Days,
        Runtime_Minutes
    }
}
