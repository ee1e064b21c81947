/*
 * Keeps one shared instance that lists the seven CltPmbusCommand values for OBDEREN4260. The
 * instance is built once at type initialization and exposed through Instance. The overrides return
 * this command list, an attribute dictionary that starts empty, a mappings object built around the
 * instance, and null as the default value for every command.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
  public class Obderen4260Commands : CommandsBase
  {
    private static Obderen4260Commands _instance = new Obderen4260Commands();
    private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

    /// <summary>
    /// Instance field initializers run before the constructor body, so this list already exists
    /// when the Add calls run.
    /// </summary>
    private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();
    private Obderen4260Commands()
      : base()
    {
      _commands.Add(CltPmbusCommand.CONTROL_A_OBDEREN4260);
      _commands.Add(CltPmbusCommand.ALERT_B_OBDEREN4260);
      _commands.Add(CltPmbusCommand.STATUS_C_OBDEREN4260);
      _commands.Add(CltPmbusCommand.FAULT_D_OBDEREN4260);
      _commands.Add(CltPmbusCommand.SENSE_E_OBDEREN4260);
      _commands.Add(CltPmbusCommand.SOURCE_F_OBDEREN4260);
      _commands.Add(CltPmbusCommand.ADIN_G_OBDEREN4260);
    }

    public override LtProdMappingsBase LtProdMappings
    {
      get
      {
        // The mappings object is built fresh on each get, taking this singleton as its source.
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
        // Returns the same list the constructor filled, not a copy, so a change made by any caller
        // is seen by every later reader of Instance.
        return _commands;
      }
    }

    public static Obderen4260Commands Instance
    {
      get
      {
        return _instance;
      }
    }
    protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
    {
      return null;
    }
  }
}
