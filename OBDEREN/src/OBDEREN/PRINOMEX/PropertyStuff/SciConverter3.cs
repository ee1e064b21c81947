/*
 * Formats and parses plain numbers with three decimals and no unit.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Utilities;


namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class SciConverter3 : SciUnitConverterBase
    {
        public SciConverter3()
            : base("", 3)
        {
        }
    }
}
