using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Names and descriptions of fault shutdown actions for the fault-response definitions.
    /// </summary>
    public static class ChipWorkerUtils
    {
        // The action's name as the grid shows it: Deglitched_Off gives "Deglitched Off".
        public static string Enum2Description(eFaultShutdownAction action)
        {
            return action.ToString().Replace('_', ' ');
        }

        // The chip-specific descriptions come from a resource file that is not in the repository,
        // so each gives its resource name.
        public static string Enum2DescriptionLt8665sVout(eFaultShutdownAction action) { return describe("Lt8665sVout", action); }
        public static string Enum2DescriptionLt8665sIout(eFaultShutdownAction action) { return describe("Lt8665sIout", action); }
        public static string Enum2DescriptionAckelyVIn(eFaultShutdownAction action) { return describe("AckelyVIn", action); }
        public static string Enum2DescriptionAckelyVInFast(eFaultShutdownAction action) { return describe("AckelyVInFast", action); }
        public static string Enum2DescriptionAckelyVInOff(eFaultShutdownAction action) { return describe("AckelyVInOff", action); }
        public static string Enum2DescriptionAckelyVInFaultOff(eFaultShutdownAction action) { return describe("AckelyVInFaultOff", action); }
        public static string Enum2DescriptionAckelyTempFast(eFaultShutdownAction action) { return describe("AckelyTempFast", action); }

        private static string describe(string table, eFaultShutdownAction action)
        {
            return table + "_" + action;
        }
    }
}
