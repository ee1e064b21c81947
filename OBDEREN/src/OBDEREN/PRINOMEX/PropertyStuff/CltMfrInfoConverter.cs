using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// MFR_INFO has no type of its own: the word is shown and taken as hex.
    /// </summary>
    public class CltMfrInfoConverter : HexWordConverter
    {
    }
}
