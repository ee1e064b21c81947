using System.Resources;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Texts of the panels read by name (GUIResources.resx).
    /// </summary>
    internal static class GUIResources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("OBDEREN.PRINOMEX.UserInterface.GUIResources", typeof(GUIResources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name);
        }
    }
}
