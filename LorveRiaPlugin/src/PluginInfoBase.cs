/*
 * Stores a plugin's name, version and extension-point flags, set once by the constructor; each
 * setter is private, so the values cannot be changed afterward through this class.
 */
using System;

namespace LorveRia.Plugin
{
    public class PluginInfoBase : IPluginInfo
    {
        private string _strName;
        private Version _version;
        private ExtensionPoints _extensionPoints;

        /// <summary>
        /// Arguments are stored as given without checks, so a null name or version stays null.
        /// </summary>
        public PluginInfoBase(string strName, Version pluginVersion, ExtensionPoints extensionPoints)
        {
            this.Name = strName;
            this.Version = pluginVersion;
            this.ExtensionPoints = extensionPoints;
        }

        public string Name  
        { 
            get => _strName; 
            private set => _strName = value; 
        }

        public Version Version 
        { 
            get => _version; 
            private set => _version = value; 
        }

        public ExtensionPoints ExtensionPoints 
        { 
            get => _extensionPoints; 
            private set => _extensionPoints = value; 
        }
    }
}
