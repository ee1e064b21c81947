/*
 * Declares a class holding a private connected flag and a parameterless constructor that does
 * nothing.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    public class PersistentDongleConnection
    {
        private bool _connected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PersistentDongleConnection()
        {

        }
    }
}
