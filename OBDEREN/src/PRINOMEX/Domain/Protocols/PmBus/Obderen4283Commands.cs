/*
 * Builds the fixed catalogue of PMBus command identifiers for one command set and exposes it
 * through a single shared instance derived from CommandsBase. The static constructor creates that
 * instance once. Its private constructor first creates the rule list, attribute map and command
 * list, then runs setupDesignRules, then appends command identifiers in a fixed order. The
 * overridden properties hand back these same collections, except LtProdMappings, which wraps the
 * instance in a new mapping object on every read. The clearable-info and default-value hooks
 * return null for every command, and this class never adds entries to the attribute map.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain.Protocols.PmBus
{
  /// <summary>
  /// Fills in CommandsBase's overridable members with fixed data. The instance constructor is
  /// private, so the only object of this class is the one the static constructor stores in
  /// _instance.
  /// </summary>
  public class Obderen4283Commands : CommandsBase
  {
    /// <summary>
    /// Assigned once by the static constructor and read by Instance. Nothing in the class reassigns
    /// it, so every caller shares the same object and the same three collections.
    /// </summary>
    private static Obderen4283Commands _instance;

    /// <summary>
    /// Created empty at the start of the constructor, before setupDesignRules clears it. The
    /// DesignRules property returns this list.
    /// </summary>
    private List<DesignRuleCheckBase> _designRules;

    /// <summary>
    /// Returned by CustomCommandAttributes. This class adds no entries, so the dictionary is empty
    /// after construction unless a caller fills it through the returned reference.
    /// </summary>
    private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
    /// <summary>
    /// Ordered list returned by Commands. List keeps insertion order and accepts repeated values,
    /// so both the sequence of Add calls below and any command added more than once reach callers
    /// unchanged.
    /// </summary>
    private List<CltPmbusCommand> _commands;

    /// <summary>
    /// NoInlining, here and on each member, stops the JIT from inlining the method, so each keeps
    /// its own stack frame. It has no effect on the values returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Obderen4283Commands() 
    {
      // All three collections must exist before setupDesignRules runs. That method calls Clear on
      // _designRules and would throw NullReferenceException if the field were still null.
      _designRules = new List<DesignRuleCheckBase>();
      _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
      _commands = new List<CltPmbusCommand>();
      // setupDesignRules reads and writes only _designRules. Calling it before the Add calls below
      // therefore leaves _commands unaffected, and the order of the two steps could swap without
      // changing results.
      setupDesignRules();

      // Callers that read Commands by position depend on this order. First come the status, fault,
      // alert, control, configuration and reboot entries. Next come the MIN_TH/MAX_TH pairs for
      // each channel, then the reading, MIN and MAX triplets for each channel.
      _commands.Add(CltPmbusCommand.SYSTEM_STATUS_OBDEREN4283__SLASH__4);
      _commands.Add(CltPmbusCommand.ADC_STATUS_OBDEREN4283__SLASH__4);
      _commands.Add(CltPmbusCommand.INPUT_STATUS_OBDEREN4283__SLASH__4);
      _commands.Add(CltPmbusCommand.FAULT_STATUS_OBDEREN4283__SLASH__4);
      _commands.Add(CltPmbusCommand.FAULT_OBDEREN4283__SLASH__4);
      _commands.Add(CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4);
      _commands.Add(CltPmbusCommand.FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4);
      _commands.Add(CltPmbusCommand.ADC_ALARM_LOG_OBDEREN4283__SLASH__4);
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
      // From here the channels are listed again in blocks of five, in the order MIN_TH, MAX_TH,
      // reading, MIN, MAX. Because _commands is a List, identifiers already added above appear a
      // second time in Commands rather than replacing the earlier entries. Count and IndexOf
      // results include these entries: IndexOf finds the first occurrence, and a foreach visits
      // both.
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
      // The list ends with the SENSE2 block, so SENSE2_MAX_OBDEREN4283__SLASH__4 is the final
      // element a caller iterating Commands sees.
      _commands.Add(CltPmbusCommand.SENSE2_MAX_OBDEREN4283__SLASH__4);

    }

    /// <summary>
    /// Each read constructs a new LtProdMappingsFromComandsBase that wraps this instance. Two reads
    /// therefore return different objects, nothing is cached here, and reference comparison between
    /// results is always false.
    /// </summary>
    public override LtProdMappingsBase LtProdMappings {[MethodImpl(MethodImplOptions.NoInlining)] get {return new LtProdMappingsFromComandsBase(this);}}

    /// <summary>
    /// Returns the field itself, not a copy. Rules a caller adds or removes through this list
    /// change the shared singleton for every other user of Instance.
    /// </summary>
    public override List<DesignRuleCheckBase> DesignRules {[MethodImpl(MethodImplOptions.NoInlining)] get {return _designRules;}}
    /// <summary>
    /// Hands out the live dictionary. Because the constructor adds nothing to it, lookups by any
    /// command miss unless a caller has inserted that key first.
    /// </summary>
    public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes {[MethodImpl(MethodImplOptions.NoInlining)] get {return _attributes;}}
    /// <summary>
    /// The same List the constructor filled, in Add order and including repeated identifiers.
    /// Changes a caller makes to it are visible to all other users of Instance.
    /// </summary>
    public override List<CltPmbusCommand> Commands {[MethodImpl(MethodImplOptions.NoInlining)] get {return _commands;}}


    /// <summary>
    /// The CLR runs a static constructor at most once per type, before the first access to a static
    /// member such as Instance, and serialises that run across threads, so exactly one object is
    /// built. If the instance constructor throws, the failure surfaces as a
    /// TypeInitializationException on that access and on every later use of the type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Obderen4283Commands()
    {
      _instance = new Obderen4283Commands();
    }

    /// <summary>
    /// Returns the object created in the static constructor. Once type initialisation has succeeded
    /// it is never null, and each call returns the same reference.
    /// </summary>
    public static Obderen4283Commands Instance
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _instance; }
    }

    /// <summary>
    /// Returns null for every cmd without reading the argument. Callers of this override get no
    /// clearable information for any command in this set and must handle the null result
    /// themselves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
    {
      return null;
    }

    /// <summary>
    /// Also returns null for every bag and cmd, neither of which is read. No default data value is
    /// supplied for any command, including ones not in Commands.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
    {
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void setupDesignRules()
    {
      // Clearing first means a repeat call starts from an empty list instead of adding to what is
      // already there. It depends on the constructor having created _designRules before calling
      // this method.
      _designRules.Clear();



      var Vsense_SecondaryBal = new CltPmbusCommand[] {
      CltPmbusCommand.VSENSE_MIN_OBDEREN4281__SLASH__2,
      CltPmbusCommand.VSOURCE_ALARM_MIN_OBDEREN4281__SLASH__2,
      CltPmbusCommand.POWER_ALARM_MIN_OBDEREN4281__SLASH__2,
      CltPmbusCommand.VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2,
      };

      var Vsense_osecondaryBal = new CltPmbusCommand[] {
      CltPmbusCommand.VSENSE_MAX_OBDEREN4281__SLASH__2,
      CltPmbusCommand.VSOURCE_ALARM_MAX_OBDEREN4281__SLASH__2,
      CltPmbusCommand.POWER_ALARM_MAX_OBDEREN4281__SLASH__2,
      CltPmbusCommand.VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2,
      };
    }
  }
}
