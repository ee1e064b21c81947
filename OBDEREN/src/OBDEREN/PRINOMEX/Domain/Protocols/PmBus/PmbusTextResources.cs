namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class PmbusTextResources
    {
        public static string ADCCat { get { return "ADCCat"; } }
        public static string GeneralConfigurationRegistersCat { get { return "GeneralConfigurationRegistersCat"; } }
        public static string VoutRegCat { get { return "VoutRegCat"; } }
    }
}
