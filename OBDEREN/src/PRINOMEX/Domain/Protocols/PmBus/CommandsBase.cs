/*
 * Shared base for chip-specific PMBus command sets. Subclasses supply the command list, the
 * attribute table and the mappings, and override protected or virtual hooks, while this class adds
 * the common plumbing. Public GetDefaultValue routes through the getDefaultValue hook.
 * GetCommandById answers from a map it builds lazily from Commands. Custom field info is looked up
 * in the local table first and then in the project-wide master table.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using static OBDEREN.PRINOMEX.Domain.ProjectConfigState;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using Linear.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class CommandsBase : ICustomCommands
    {
        /// <summary>
        /// Built on the first GetCommandById call and never rebuilt, so Commands must be complete
        /// before that call; later changes to the list are not seen.
        /// </summary>
        private Dictionary<ushort, CltPmbusCommand> _commandMap;
        private Dictionary<string, CustomFieldInfo> _customFieldInfoLookup = new Dictionary<string, CustomFieldInfo>();

        public abstract Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes { get; }

        public abstract List<CltPmbusCommand> Commands { get; }
        public virtual List<DesignRuleCheckBase> DesignRules { get; }
        public virtual DesignRuleFailureFilter DesignRuleFailureFilter { get; }

        public virtual string MfrTelemetryCommand => null;

        public abstract LtProdMappingsBase LtProdMappings { get; }

        #region ICustomCommmands implementation
        public PmBusDataValue GetDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // Subclass hook; a null result skips SetWorkingModes and goes straight back to the
            // caller.
            PmBusDataValue val = getDefaultValue(bag, cmd);
            if (val != null)
                val.SetWorkingModes(bag);

            return val;
        }

        protected virtual PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return null;
        }

        public virtual string GetDatasheetName(CltPmbusCommand cmd)
        {
            return null;
        }

        public virtual string GetDatasheetName(ushort cmd)
        {
            return null;
        }

        public virtual IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            return null;
        }

        public virtual CltPmbusCommand GetCommandById(ushort clearCmd)
        {
            if (_commandMap == null)
            {
                _commandMap = new Dictionary<ushort, CltPmbusCommand>();

                foreach (CltPmbusCommand cmd in Commands)
                {
                    // When two commands share a Command id, the later one in the list replaces the
                    // earlier, so the lookup returns the last of them.
                    if (!_commandMap.ContainsKey(cmd.Command))
                        _commandMap.Add(cmd.Command, cmd);
                    else
                        _commandMap[cmd.Command] = cmd;
                }
            }

            if (_commandMap.ContainsKey(clearCmd))
                return _commandMap[clearCmd];
            
            return null;
        }

        public virtual bool MfrTelemetryIncludes(string pmbusCommand)
        {
            return false;
        }

        public virtual void UpdateMfrTelemetryValues(IChip chip, PagePropertyBag chipBag)
        {
        }

        public void RegisterCustomFieldInfo(string name, CustomFieldInfo customFieldInfo)
        {
            // The first registration for a name wins; later calls with the same name are ignored.
            if (!_customFieldInfoLookup.ContainsKey(name))
                _customFieldInfoLookup.Add(name, customFieldInfo);
        }

        public CustomFieldInfo GetCustomFieldInfo(string name)
        {
            if (_customFieldInfoLookup.ContainsKey(name))
                return _customFieldInfoLookup[name];

            // A name not registered here is resolved from the IProjectConfigState service's master
            // field info, and the method returns null when neither source has it.
            var instance = ObjectFactory.GetInstance<IProjectConfigState>();
            if (instance.HasMasterFieldInfo(name))
                return instance.GetMasterFieldInfo(name);

            return null;
        }
        
        public virtual string GetDisplayName(CltPmbusCommand cmd)
        {
            var displayName = cmd.Name;
            // Only the suffix text changes: a name like "X_LTM4700" displays as "X_LTM4719", and
            // other names pass through unchanged.
            if (cmd.Name.Contains("_LTM4700")) { displayName = cmd.Name.Replace("_LTM4700", "_LTM4719"); }
            return displayName;
        }

        public virtual Type GetTypeConverterForCommandName(string name)
        {
            return null;
        }

        #endregion

        #region Protected Methods
        protected PmBusDataValue lin16(float val, IWorkingModes modes)
        {
            // Encodes val with the exponent taken from the working modes, passing 1 and 0 as the
            // last two arguments.
            return PmBusDataValue.CreateLinearFloat16(val, modes.VoutModeExponent, 1d, 0d);
        }

        #endregion
    }
}
