/*
 * Enumerations shared by the plugin contracts: dialog launch and display styles, execution action,
 * and the ExtensionPoints flag set.
 */
using System;

namespace LorveRia.Plugin
{
    public enum DialogLaunchMode
    {
        Modeless,
        Modal
    }

    public enum DialogType
    {
        SeparateDialog,
        Dockable,
        ExternalSingleton,
        ExternalOtherForm
    }

    public enum PluginExecuteAction
    {
        ShowDialog,
        ExecuteFunction
    }

    /// <summary>
    /// Flags values combine bitwise, e.g. Menu | RegisterSet = 17.
    /// </summary>
    [Flags]
    public enum ExtensionPoints
    {
        Menu                = 1,
        Toolbar             = 2,
        RegisterSet         = 16,
        TelemetryHook       = 32
    }

}
