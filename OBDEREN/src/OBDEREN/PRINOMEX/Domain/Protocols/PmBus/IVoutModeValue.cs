namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IVoutModeValue
    {
        /// <summary>
        /// Returns the mode that the data value is expressed in
        /// </summary>
        eVoutMode Mode { get; }

        /// <summary>
        /// Returns the value of the exponent if the mode is linear
        /// Throws an exception if the mode is anything other than linear
        /// </summary>
        string Exponent { get; }

        PmBusDataValue DataValue { get; }
        eVidType VidType { get; }
    }
}
