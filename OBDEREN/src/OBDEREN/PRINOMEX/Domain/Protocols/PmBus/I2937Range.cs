namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    // Did not name this I2915Range because we may want this for later parts, if possible by nature of bit redefinition
    public interface I2937Range
    {
        /// <summary>
        /// Range applies to each channel, so different channels can use different ranges.
        /// </summary>
        eObderen2937Range GetRangeForChan(int chan);
    }
}
