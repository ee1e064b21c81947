using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The command set of the FENVANIX revision 2.0: the list of its sibling FenvanixRev10Commands, whose
    /// PWM configuration and mode are the MPW forms, with the FENVANIX forms in their place (the page bag
    /// of a FENVANIX reads MFR_PWM_CONFIG_FENVANIX and MFR_PWM_MODE_FENVANIX, and its status as
    /// STATUS_MFR_SPECIFIC_OBDEREN388X, the Rev 2.0 layout); the attribute map is the revision 1.0 one.
    /// </summary>
    public class FenvanixRev20Commands : CommandsBase
    {
        private readonly List<CltPmbusCommand> _commands;

        [MethodImpl(MethodImplOptions.NoInlining)] private FenvanixRev20Commands()
        {
            _commands = new List<CltPmbusCommand>(FenvanixRev10Commands.Instance.Commands);
            _commands[_commands.IndexOf(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIXMPW)] = CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX;
            _commands[_commands.IndexOf(CltPmbusCommand.MFR_PWM_MODE_FENVANIXMPW)] = CltPmbusCommand.MFR_PWM_MODE_FENVANIX;
            _commands[_commands.IndexOf(CltPmbusCommand.STATUS_MFR_SPECIFIC_FENVANIXMPW)] = CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X;
            _commands.AddRange(new[] { CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X, CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX, CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN });
        }

        public override LtProdMappingsBase LtProdMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return new LtProdMappingsFromComandsBase(this);
            }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return FenvanixRev10Commands.Instance.CustomCommandAttributes;
            }
        }

        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return _commands;
            }
        }

        public static FenvanixRev20Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return _instance;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // A page is in no polyphase rail (0x80) until one is set, as on the other 388x.
            return cmd.Equals(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN) ? PmBusDataValue.CreateByte(0x80) : null;
        }

        private static FenvanixRev20Commands _instance = new FenvanixRev20Commands();
    }
}
