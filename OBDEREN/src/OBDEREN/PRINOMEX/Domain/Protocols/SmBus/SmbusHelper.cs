/*
 * Selects a device page by writing its page number to the PAGE command, skipping chips that are
 * not standard PMBus devices. PEC is switched on for the write unless the app preference disables
 * PEC for telemetry. The previous PEC setting is restored in a finally block, even if the write
 * throws. The write goes through the page's own transport. The class also holds a static PEC
 * calculator built in its static constructor.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    public class SmbusHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePage(ISmBusTransport transport, IDevicePage page)
        {
            if (!page.Chip.GetChipInfo.IsStandardPmbusDevice)
                return;

            bool originalUsePec = page.Transport.UsePec;
            try
            {
                page.Transport.UsePec = !global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DisablePECForTelemetry;
                page.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.PAGE, (byte)page.PageRef.PageNum);
            }
            finally
            {
                page.Transport.UsePec = originalUsePec;
            }
        }

        private static Linear.Common.Interfaces.PECCalc _pecCalc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SmbusHelper()
        {
            _pecCalc = new Linear.Common.Interfaces.PECCalc();
        }
    }

}
