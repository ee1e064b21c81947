namespace FirmwareToolsGUI.Properties
{
    /// <summary>
    /// Texts of the menu registry. The resource file that held them is not in the repository:
    /// each text is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class Resources
    {
        internal static string MenuRegistry_ExecuteCommandForNode_Unable_To_Execute_Command_ { get { return "MenuRegistry_ExecuteCommandForNode_Unable_To_Execute_Command_ {0} {1}"; } }
    }
}
