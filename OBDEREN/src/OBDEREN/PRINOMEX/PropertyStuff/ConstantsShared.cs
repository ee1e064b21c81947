namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Display formats and unit names shared by the converters.
    /// </summary>
    public static class ConstantsShared
    {
        public static class BuildConstantsShared
        {
            public const string BytesString = "0x{0:X2} : {1}";
            public const string CelciusString = "{0}";
            public const string DegC_Unit = "\u00B0C";
            public const string VoltsString = "{0}";
            public const string Volts_Unit = "V";
            public const string Amps_Unit = "A";
            public const string MilliVoltString = "mV";
            public const string ValueWithUnitString = "{0}";
        }
    }
}
