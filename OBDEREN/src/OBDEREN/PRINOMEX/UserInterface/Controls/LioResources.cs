namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Texts of the register grids. The resource file that held them is not in the repository,
    /// so each text is its resource name, with the {0} its caller fills.
    /// </summary>
    internal static class LioResources
    {
        internal static string ChipRegisters { get { return Get("ChipRegisters {0}"); } }
        internal static string NoChip { get { return Get("NoChip"); } }
        internal static string PmBus { get { return Get("PmBus"); } }
        internal static string TypeAValidValue { get { return Get("TypeAValidValue"); } }

        private static string Get(string name)
        {
            return name;
        }
    }
}
