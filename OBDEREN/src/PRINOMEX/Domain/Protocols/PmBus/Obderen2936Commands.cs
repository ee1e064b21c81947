/*
 * Describes the command set of the 2936 part as one shared instance: its list is a copy of the
 * 2933 part's commands with the PADS command added at the end. No custom attributes are
 * registered, and getDefaultValue gives null for every command.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen2936Commands : CommandsBase
    {
        private static Obderen2936Commands _instance;
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
        private List<CltPmbusCommand> _commands;

        static Obderen2936Commands()
        {
            _instance = new Obderen2936Commands();
        }

        private Obderen2936Commands()
        {
            _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            // Copying means later changes to the 2933 list are not seen here; reading
            // Obderen2933Commands.Instance also runs that class's static initialization first.
            _commands = new List<CltPmbusCommand>(Obderen2933Commands.Instance.Commands);
            _commands.Add(CltPmbusCommand.PADS_OBDEREN2936);            
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _attributes; }
        }
        

        public override LtProdMappingsBase LtProdMappings
        {
            // Each read builds a new mappings object.
            get { return new LtProdMappingsObderen2936();  }
        }

        public override List<CltPmbusCommand> Commands
        {
            get { return _commands; }
        }

        public static Obderen2936Commands Instance
        {
            get { return _instance;}
        }

        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return null;
        }
    }
}
