namespace LorveRia.Plugin
{
    public interface IVisualExtension
    {
        /// <summary>
        /// Fired before the plug in closes
        /// </summary>
        void PlugInClosing();

        /// <summary>
        /// Fired after the plug in closed
        /// </summary>
        void PlugInClosed();
    }
}
