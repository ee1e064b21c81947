using System;
using System.IO;

namespace LorveRia.Plugin
{
    /// <summary>
    /// The plugin's view of the shared project, exchanged as whole streams.
    /// </summary>
    public interface IFrameworkProject
    {
        /// <summary>
        /// Event used by the framework to notify plug-ins that the project has changed
        /// </summary>
        event EventHandler ProjectChangedInFramework;

        /// <summary>
        /// Function used to get a data from the framework's project
        /// </summary>
        /// <returns>Stream containing the data in project</returns>
        Stream GetProjectFromFramework();

        /// <summary>
        /// Function used to push a data from a plug-in to the framework's project
        /// </summary>
        /// <returns>None</returns>
        void PushProjectToFramework(Stream streamToPush);

        /// <summary>
        /// Function used to push a data from a plug-in to the framework's project and write to hardware
        /// </summary>
        /// <returns>None</returns>
        void PushProjectAndWriteToHardware(Stream streamToPush);
    }
}
