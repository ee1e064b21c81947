// Stand-in for the automation of the PADS layout viewer (cross-probing a part pin on the board layout). No
// viewer can be driven here, so the request is only traced.
using System.Diagnostics;

namespace Linear.Common
{
    public class PadsAutomation
    {
        public void higlight(string designator, string pin, bool zoom, bool clearPrevious)
        {
            Trace.WriteLine(string.Format("PADS viewer: highlight {0} pin {1}", designator, pin));
        }
    }
}
