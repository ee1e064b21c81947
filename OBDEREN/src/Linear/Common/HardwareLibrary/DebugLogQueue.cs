namespace Linear.Common.HardwareLibrary
{
    /// <summary>
    /// Debug log of the low-level dongle interface, which only declares a field of it.
    /// </summary>
    internal class DebugLogQueue
    {
    }
}
