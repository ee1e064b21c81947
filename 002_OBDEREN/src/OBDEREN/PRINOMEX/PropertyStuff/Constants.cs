namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Labels of the page status text (FAULT_WARN_LIST), next to the fault names.
    /// </summary>
    public static class Constants
    {
        public const string OFF = "OFF";
        public const string PowerUnGood = "POWER_NOT_GOOD";
        public const string NoFault = "No Faults";
    }
}
