namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Marks the objects that hold register models: chips (IChip) and device pages (IDevicePage).
    /// </summary>
    public interface IRegisterHolder
    {
    }
}
