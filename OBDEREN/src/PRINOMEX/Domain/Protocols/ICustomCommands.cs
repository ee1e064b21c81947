/*
 * A chip-specific command set: its PMBus commands and their attributes, default values, design
 * rules with a failure filter, production mappings, manufacturer telemetry handling, and named
 * custom field info. Custom field info is registered and fetched by the same name string.
 */
using System;
using System.Collections.Generic;
using static OBDEREN.PRINOMEX.Domain.ProjectConfigState;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols
{
    /// <summary>
    /// Receives the property bag and the rule, and returns a bool, so each implementer decides per
    /// bag and rule how a failure is filtered.
    /// </summary>
    public delegate bool DesignRuleFailureFilter(PagePropertyBag bag, DesignRuleCheckBase rule);

    public interface ICustomCommands
    {
        Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes { get; }
        /// <summary>
        /// CustomCommandAttributes is keyed by the same CltPmbusCommand type as this list, so
        /// attributes are looked up per command.
        /// </summary>
        List<CltPmbusCommand> Commands { get; }
        PmBusDataValue GetDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd);
        List<DesignRuleCheckBase> DesignRules { get; }
        DesignRuleFailureFilter DesignRuleFailureFilter { get; }
        /// <summary>
        /// Provide bridge for programming units to convert between physical page numbers and logical chip addresses
        /// </summary>
        LtProdMappingsBase LtProdMappings { get; }
        string MfrTelemetryCommand { get; }


        FieldValuePair.IClearableInfo GetClearableInfo(CltPmbusCommand cmd);
        CltPmbusCommand GetCommandById(ushort clearCmd);
 
        bool MfrTelemetryIncludes(string pmbusCommand);
        void UpdateMfrTelemetryValues(IChip chip, PagePropertyBag chipBag);

        void RegisterCustomFieldInfo(string name, CustomFieldInfo customFieldInfo);
        CustomFieldInfo GetCustomFieldInfo(string name);

        // Needed for scripting
        string GetDisplayName(CltPmbusCommand cmd);
    }

}
