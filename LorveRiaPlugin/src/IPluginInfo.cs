/*
 * Plugin identity: name, version, and the ExtensionPoints flags it declares.
 */
using System;

namespace LorveRia.Plugin
{
    public interface IPluginInfo
    {
        string Name { get; }
        Version Version { get; }
        ExtensionPoints ExtensionPoints { get; }
    }
}
