/*
 * Describes one set of PMBus commands as a single shared object, built once when the type is first
 * touched. The private constructor creates the collections, calls setupDesignRules and then fills
 * the command list; the overriding properties hand those same collections out by reference, so a
 * change made by one caller is seen by every other. GetClearableInfo tells how a command's value
 * is cleared: some on the command's own code, the ENERGY and TICK_COUNTER counters through the
 * METER_CONTROL_STATUS code, and the per-channel _MIN and _MAX readings by a masked write.
 * getDefaultValue supplies fixed defaults for the control, configuration and maximum-threshold
 * commands and null for all others.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Overrides the CommandsBase collections and lookups for this command set; only one instance
    /// exists, because the constructor is private and the static field below is the only place that
    /// calls it.
    /// </summary>
    public class Obderen4284Commands : CommandsBase
    {
        /// <summary>
        /// Assigned by the static field initializer, so the constructor runs and every list is
        /// filled before Instance can hand this object out; no code in this class reassigns it.
        /// </summary>
        private static Obderen4284Commands _instance = new Obderen4284Commands();
        /// <summary>
        /// Cleared by setupDesignRules and returned as-is by DesignRules, so callers receive this
        /// very list and not a copy.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Created empty in the constructor; CustomCommandAttributes returns this same dictionary,
        /// keyed by command object.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
        /// <summary>
        /// Holds command objects in the order the constructor adds them; Commands returns this list
        /// itself.
        /// </summary>
        private List<CltPmbusCommand> _commands;

        /// <summary>
        /// Runs once, from the static initializer. It creates the three collections, resets the
        /// design rules and then appends the command objects in a fixed order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Obderen4284Commands()
        {
            _designRules = new List<DesignRuleCheckBase>();
            _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            _commands = new List<CltPmbusCommand>();
            // Must follow the three assignments above: setupDesignRules calls Clear on
            // _designRules, which would throw NullReferenceException if the field were still null.
            setupDesignRules();

            // Status, fault, alarm-log and control-status registers come first, followed from
            // CONTROL onward by the control, configuration, selection, alert, snapshot and reboot
            // registers.
            _commands.Add(CltPmbusCommand.SYSTEM_STATUS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADC_STATUS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.INPUT_STATUS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.FAULT_STATUS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.FAULT_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADC_ALARM_LOG_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SYSTEM_STATUS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.CONTROL_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.CONFIG_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.PGIO_CONFIG_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO_CONFIG_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADC_SELECT_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.FAULT_ALERT_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADC_ALERT_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADC_SNAPSHOT_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.METER_CONTROL_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.FAULT_LOG_CONTROL_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.REBOOT_OBDEREN4283__SLASH__4);
            // Per-channel alarm thresholds, each channel's _MIN_TH directly followed by its
            // _MAX_TH; getDefaultValue gives a byte default only to the _MAX_TH half of each pair.
            _commands.Add(CltPmbusCommand.SENSE_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE2_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE2_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_MAX_TH_OBDEREN4283__SLASH__4);
            // Per-channel readings, each followed by its _MIN and _MAX companions; those _MIN and
            // _MAX entries are the ones GetClearableInfo matches through its two arrays.
            _commands.Add(CltPmbusCommand.SENSE_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE2_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_MAX_OBDEREN4283__SLASH__4);
            // From here the entries are grouped channel by channel: the _MIN_TH and _MAX_TH
            // thresholds, then the reading, then its _MIN and _MAX.
            _commands.Add(CltPmbusCommand.ADIN1_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN1_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN2_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN3_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN4_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN12_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIN34_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO1_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO2_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO3_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO4_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO12_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.ADIO34_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRAIN_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.DRNS_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.POWER_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.RTNS_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE1_MAX_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE2_MIN_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE2_MAX_TH_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE2_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE2_MIN_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.SENSE2_MAX_OBDEREN4283__SLASH__4);
            // ENERGY and TICK_COUNTER close the list; GetClearableInfo clears both through the
            // METER_CONTROL_STATUS code rather than through their own codes.
            _commands.Add(CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4);
            _commands.Add(CltPmbusCommand.TICK_COUNTER_OBDEREN4283__SLASH__4);
        }

        /// <summary>
        /// Each read builds a new mapping object wrapped around this instance, so two reads give
        /// two distinct objects and nothing is cached between them.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LtProdMappingsFromComandsBase(this);
            }
        }

        /// <summary>
        /// Returns the field itself; adding or removing rules through the result changes what every
        /// user of Instance sees.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _designRules; }
        }

        /// <summary>
        /// Returns the dictionary created in the constructor, not a copy; entries added by a caller
        /// stay in the shared instance.
        /// </summary>
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _attributes; }
        }

        /// <summary>
        /// Returns the shared command list itself, in constructor order; editing it alters the
        /// command set for every caller of Instance.
        /// </summary>
        public override List<CltPmbusCommand> Commands
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _commands; }
        }

        /// <summary>
        /// The one entry point to this command set; it always yields the object made by the static
        /// initializer.
        /// </summary>
        public static Obderen4284Commands Instance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Matches cmd with Equals through a chain of checks: the two counters first, then FAULT
        /// and ADC_ALARM_LOG, then a linear search of the _MIN and _MAX reading arrays. Example:
        /// for ADIO2_MAX the four direct checks fail, minVCommands has no match, maxVCommands does,
        /// and the result is a MaskedWriteValue on ADIO2_MAX's own code with 0 and 65535. Any
        /// command that reaches the end gets null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // Both arrays are rebuilt on every call and hold 19 commands each, one _MIN or one
            // _MAX reading per channel, so a miss in either costs 19 comparisons.
            CltPmbusCommand[] minVCommands = new CltPmbusCommand[] 
            {
	
                CltPmbusCommand.SENSE_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.RTNS_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.POWER_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN1_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN2_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN3_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN4_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO1_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO2_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO3_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO4_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.DRNS_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.DRAIN_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.SENSE1_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.SENSE2_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN12_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN34_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO12_MIN_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO34_MIN_OBDEREN4283__SLASH__4
            };
            CltPmbusCommand[] maxVCommands = new CltPmbusCommand[] 
            {

                CltPmbusCommand.SENSE_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.RTNS_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.POWER_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN1_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN2_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN3_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN4_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO1_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO2_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO3_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO4_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.DRNS_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.DRAIN_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.SENSE1_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.SENSE2_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN12_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIN34_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO12_MAX_OBDEREN4283__SLASH__4,
                CltPmbusCommand.ADIO34_MAX_OBDEREN4283__SLASH__4
            };

   
            // These checks use Equals, whereas getDefaultValue compares by reference identity.
            if (cmd.Equals(CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4))
            {
                // The clear is aimed at METER_CONTROL_STATUS's command code, not at ENERGY's own,
                // with 128 passed for both numeric arguments.
                return new ClearableInfo(eClearMethod.PulseMaskBitsHi, 128, 128, CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.TICK_COUNTER_OBDEREN4283__SLASH__4))
            {
                // TICK_COUNTER gets exactly the same clear as ENERGY, so a clear requested for
                // either one goes to the same code with the same arguments.
                return new ClearableInfo(eClearMethod.PulseMaskBitsHi, 128, 128, CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.FAULT_OBDEREN4283__SLASH__4))
            {
                // FAULT is cleared on its own code by a masked write with 0 and 255 as the numeric
                // arguments.
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0, 255, cmd.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.ADC_ALARM_LOG_OBDEREN4283__SLASH__4))
            {
                // Differs from the FAULT case only in its clear method, WriteAllBytes instead of
                // MaskedWriteValue; the numbers and the own-code target are the same.
                return new ClearableInfo(eClearMethod.WriteAllBytes, 0, 255, cmd.Command);
            }
            else if (commandsHasValue(minVCommands, cmd))
            {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 65535, 65535, cmd.Command);
            }
            else if (commandsHasValue(maxVCommands, cmd))
            {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0, 65535, cmd.Command);
            }
            // Reached for thresholds, configuration registers and plain readings such as ADIN3
            // itself, so none of those reports a clear method.
            return null;
        }

        /// <summary>
        /// Compares cmd by reference identity with the static command objects, so only those exact
        /// instances match. Example: ADC_SELECT yields the word value 0xFF0F, while ADIN2_MIN_TH
        /// has no branch and yields null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // Left null when no branch matches, and that null is what the method returns.
            PmBusDataValue val = null;
            if (object.ReferenceEquals(cmd, CltPmbusCommand.CONTROL_OBDEREN4283__SLASH__4))
            {
                // The cast to ushort or byte in each branch picks which PmBusDataValue constructor
                // overload runs, so the literal's type decides the kind of value built.
                val = new PmBusDataValue((ushort)0xDB03);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.CONFIG_OBDEREN4283__SLASH__4))
            {
                // A 3-byte fixed block is created first, and then its bytes at indices 0, 1 and 2
                // are each set, so every byte of the default gets an explicit value.
                val = PmBusDataValue.CreateFixedByteBlock(3);
                val.FixedByteBlockValue[0] = 0x0C;
                val.FixedByteBlockValue[1] = 0xC0;
                val.FixedByteBlockValue[2] = 0x00;
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.PGIO_CONFIG_OBDEREN4283__SLASH__4))
            {
                // The two pin configuration registers take single-byte defaults, 0x04 and 0xF0
                // respectively.
                val = new PmBusDataValue((byte)0x04);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIO_CONFIG_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xF0);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADC_SELECT_OBDEREN4283__SLASH__4))
            {
                // Word default built through the ushort overload, like CONTROL above.
                val = new PmBusDataValue((ushort)0xFF0F);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.SENSE_MAX_TH_OBDEREN4283__SLASH__4))
            {
                // From here every _MAX_TH command defaults to the byte 0xFF; the matching _MIN_TH
                // commands have no branch and therefore get null.
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.RTNS_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.POWER_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIN1_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIN2_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIN3_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIN4_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIO1_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIO2_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIO3_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIO4_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.DRNS_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.DRAIN_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.SENSE1_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.SENSE2_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIN12_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIN34_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIO12_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            else if (object.ReferenceEquals(cmd, CltPmbusCommand.ADIO34_MAX_TH_OBDEREN4283__SLASH__4))
            {
                val = new PmBusDataValue((byte)0xFF);
            }
            return val;
        }

        /// <summary>
        /// Called from the constructor before any command is added; it resets the design-rule list
        /// that DesignRules later returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setupDesignRules()
        {
            // Clearing first means a repeated call starts again from an empty list instead of
            // adding to rules that are already there.
            _designRules.Clear();

            CltPmbusCommand[] vMinCommands = new CltPmbusCommand[]
				{
					CltPmbusCommand.VSENSE_MIN_OBDEREN4281__SLASH__2,
					CltPmbusCommand.VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2,
					CltPmbusCommand.POWER_ALARM_MIN_OBDEREN4281__SLASH__2,
					CltPmbusCommand.VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2,
				};

            CltPmbusCommand[] vMaxCommands = new CltPmbusCommand[]
				{
					CltPmbusCommand.VSENSE_MAX_OBDEREN4281__SLASH__2,
					CltPmbusCommand.VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2,
					CltPmbusCommand.POWER_ALARM_MAX_OBDEREN4281__SLASH__2,
					CltPmbusCommand.VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2,
				};
        }

        /// <summary>
        /// Linear search by Equals that stops at the first match. An empty array gives false, and a
        /// null array makes the foreach throw NullReferenceException. Example: for ADIN12_MIN in
        /// minVCommands it returns true at the sixteenth element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
        {
            foreach (CltPmbusCommand cltPmbusCommand in array)
            {
                if (cltPmbusCommand.Equals(cmdToFind))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
