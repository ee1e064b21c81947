using System;

namespace PluginManager
{
    /// <summary>
    /// A plugin of type T housed in an AppDomain that the PluginManager loaded it into.
    /// </summary>
    public class PluginInsideAppDomain<T> where T : class
    {
    }
}
