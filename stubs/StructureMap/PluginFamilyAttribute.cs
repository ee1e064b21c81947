// Stand-in for StructureMap 2.x's [PluginFamily] attribute and its InstanceScope. The program's Windsor
// container does the registering, and it keeps one instance per component unless told otherwise, so the
// attribute only records what it is given.
using System;

namespace StructureMap
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class PluginFamilyAttribute : Attribute
    {
        public PluginFamilyAttribute(string defaultKey)
        {
            DefaultKey = defaultKey;
        }

        public string DefaultKey { get; private set; }

        public StructureMap.Attributes.InstanceScope Scope { get; set; }
    }
}

namespace StructureMap.Attributes
{
    public enum InstanceScope
    {
        Singleton
    }
}
