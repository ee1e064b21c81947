using System.Resources;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Typed access to the shared panel resources (MainResources.resx), which the preferences grid
    /// also opens by name.
    /// </summary>
    internal static class MainResources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("OBDEREN.PRINOMEX.UserInterface.MainResources", typeof(MainResources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static string PowerAnalyzerName
        {
            get { return ResourceManager.GetString("PowerAnalyzerName"); }
        }
    }
}
