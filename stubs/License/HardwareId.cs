// Stand-in for the protection tool's hardware-id call (otcWOLQolA5GoX69Je.R9O6E5oBm8DZ69K89P.nlwL4a9KS)
// that the licence request reads the machine's id through. The tool can't be had, so no id is made:
// the call fails, and the licence request reports that failure as the program already does.
using System;

namespace otcWOLQolA5GoX69Je
{
    public static class R9O6E5oBm8DZ69K89P
    {
        public static string nlwL4a9KS()
        {
            throw new NotSupportedException("The hardware id is not available.");
        }
    }
}
