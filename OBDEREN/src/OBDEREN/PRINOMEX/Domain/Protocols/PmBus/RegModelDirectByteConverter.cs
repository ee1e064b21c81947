/*
 * Passes 8 as the first CltDirectModeConverter argument and forwards the caller's m, b, decimal
 * places and two's-complement flag unchanged.
 */
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class RegModelDirectByteConverter : CltDirectModeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegModelDirectByteConverter(float m, float b, int nDecimalPlaces, bool twosComp)
            : base(8, m, b, nDecimalPlaces, twosComp)
        {
        }
    }
}
