using Linear.Common.Interfaces;

namespace PRINOMEX
{
    /// <summary>
    /// The fixed description of one chip type, as held by ChipInfo.ChipDefinitions.
    /// </summary>
    public interface IChipDefinition : IChipInfo
    {
    }
}
