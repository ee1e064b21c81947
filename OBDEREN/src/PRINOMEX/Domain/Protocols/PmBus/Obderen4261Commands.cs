/*
 * Holds the seven CltPmbusCommand values for OBDEREN4261 in one instance created at type
 * initialization and reached through Instance. Unlike the other command sets, this list begins
 * with STATUS and includes the combined SENSE_EF, ADIN2_OV_GH and ADIN_IJ entries. The overrides
 * return that list, an attribute dictionary, a fresh mappings object and a null default.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
  public class Obderen4261Commands : CommandsBase
  {
    private static Obderen4261Commands _instance = new Obderen4261Commands();
    /// <summary>
    /// CustomCommandAttributes returns this same dictionary object, so callers share one map. It
    /// starts empty.
    /// </summary>
    private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

    private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();
    private Obderen4261Commands()
      : base()
    {
      // The list keeps this Add order, so index 0 is STATUS_A and the last entry is ADIN_IJ, and
      // anything reading Commands by position sees that sequence.
      _commands.Add(CltPmbusCommand.STATUS_A_OBDEREN4261);
      _commands.Add(CltPmbusCommand.FAULT_B_OBDEREN4261);
      _commands.Add(CltPmbusCommand.ALERT_C_OBDEREN4261);
      _commands.Add(CltPmbusCommand.CONTROL_D_OBDEREN4261);
      _commands.Add(CltPmbusCommand.SENSE_EF_OBDEREN4261);
      _commands.Add(CltPmbusCommand.ADIN2_OV_GH_OBDEREN4261);
      _commands.Add(CltPmbusCommand.ADIN_IJ_OBDEREN4261);
    }

    public override LtProdMappingsBase LtProdMappings
    {
      get
      {
        return new LtProdMappingsFromComandsBase(this);
      }
    }

    public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
    {
      get
      {
        return _attributes;
      }
    }

    public override List<CltPmbusCommand> Commands
    {
      get
      {
        return _commands;
      }
    }

    public static Obderen4261Commands Instance
    {
      get
      {
        return _instance;
      }
    }
    protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
    {
      // Every bag and command gets null here.
      return null;
    }
  }
}
