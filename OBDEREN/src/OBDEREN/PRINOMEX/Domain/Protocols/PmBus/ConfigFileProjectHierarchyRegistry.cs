/*
 * Keeps one ConfigFileProjectHierarchy per ProjectConfig, created lazily on first lookup and
 * shared through the static Instance until RemoveConfig drops it.
 */
using System.Collections.Generic;
using Linear.Common.ProjectConfig.V3;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class ConfigFileProjectHierarchyRegistry
    {
        private static ConfigFileProjectHierarchyRegistry _instance = new ConfigFileProjectHierarchyRegistry();

        public static ConfigFileProjectHierarchyRegistry Instance
        {
            get { return _instance; }
        }

        private Dictionary<ProjectConfig, ConfigFileProjectHierarchy> _registry;

        public ConfigFileProjectHierarchyRegistry()
        {
            _registry = new Dictionary<ProjectConfig, ConfigFileProjectHierarchy>();
        }

        public ConfigFileProjectHierarchy this[ProjectConfig cfg]
        {
            get
            {
                // A missing key gets a new hierarchy, so the indexer always returns one for a
                // non-null config; a null key makes the Dictionary throw.
                if (!_registry.ContainsKey(cfg))
                {
                    _registry.Add(cfg, new ConfigFileProjectHierarchy(cfg));
                }

                return _registry[cfg];
            }
        }

        public void RemoveConfig(ProjectConfig cfg)
        {
            // Removing a config that is not present does nothing; a later lookup builds a fresh
            // hierarchy.
            _registry.Remove(cfg);
        }
    }
}
