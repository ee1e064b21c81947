namespace LorveRia.Plugin
{
    /// <summary>
    /// Lifecycle as the remarks describe: Install once, Enable and Disable any number of times,
    /// UnInstall at removal.
    /// </summary>
    public interface ILorveRiaPlugin
    {
        IPluginInfo PluginInfo { get; }

        /// <summary>
        /// This function is called by the framework when the plugin is being installed. The return value can be used to reject the installation of the plugin
        /// </summary>
        /// <returns> Return true if the installation is successful. Any unsuccesful installation of actual plug-in is reported</returns>
        bool Install(IFramework framework);

        /// <summary>
        /// This function is called by the framework when the plugin is being UnInstalled. The return value can be used to reject the uninstallation of the plugin
        /// </summary>
        /// <returns> Return true if the unistallation is successful. Any unsuccesful unistallation of actual plug-in is reported</returns>
        bool UnInstall();

        /// <summary>
        /// This function is called by the framework when the plugin is being enabled
        /// </summary>
        /// <remarks>
        /// 1. Plugins should ensure that when a plugin is disabled, there should be no noticeable performance impact apart from occupation of memory space
        /// 2. This method is called each time the plugin is enabled
        /// 3. Plugins should only minimal functionality in the constructor of the plugin. This function can be used to do setup activities
        /// </remarks>
        void Enable();

        /// <summary>
        /// This function is called by the framework when the plugin is being disabled
        /// </summary>
        /// <remarks>
        /// 1. Plugins should ensure that when a plugin is disabled, there should be no noticeable performance impact apart from occupation of memory space
        /// 2. This method is called each time the plugin is disabled
        /// 3. Plugins should only minimal functionality in the constructor of the plugin. This function can be used to do any clean up activities
        /// </remarks>
        void Disable();
    }
}
