namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The number formats a register value can be written in (RegisterModelLongFieldsBase.ToFormat).
    /// </summary>
    public enum eNumberFormat
    {
        FMT_HEX,
    }
}
