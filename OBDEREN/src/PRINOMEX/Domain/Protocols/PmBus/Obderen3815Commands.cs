using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command table of the 3815, built like its sibling Obderen7841Commands: the program handles
    /// both alike (status word only, direct-format telemetry), with the 3815 forms of the voltage
    /// commands and of the direct readings.
    /// </summary>
    public class Obderen3815Commands : CommandsBase
    {
        private static Obderen3815Commands _instance;

        private List<DesignRuleCheckBase> _designRules;
        private Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        private List<CltPmbusCommand> _commands;

        private Obderen3815Commands()
        {
            _designRules = new List<DesignRuleCheckBase>();
            _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            _commands = new List<CltPmbusCommand>();
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MARGIN_HIGH_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MARGIN_LOW_OBDEREN3815);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.READ_VIN_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.READ_IIN_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_IOUT_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_IIN_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            _commands.Add(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
        }

        public override LtProdMappingsBase LtProdMappings
        {
            get { return new LtProdMappingsObderen3815(); }
        }

        /// <summary>
        /// This chip has no design rule checks, so the list is always empty.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            get { return _designRules; }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _customCommandAttributes; }
        }

        public override List<CltPmbusCommand> Commands
        {
            get { return _commands; }
        }

        public static Obderen3815Commands Instance
        {
            get { return _instance; }
        }

        static Obderen3815Commands()
        {
            _instance = new Obderen3815Commands();
        }

        /// <summary>
        /// The defaults of the 7841 table: VOUT_MODE 0x3E, a zero output voltage command and
        /// OPERATION on (0x80). Other commands have no default.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.VOUT_MODE)) return PmBusDataValue.CreateByte(0x3E);
            if (cmd.Equals(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815)) return PmBusDataValue.CreateWord(0x0000);
            if (cmd.Equals(CltPmbusCommand.OPERATION)) return PmBusDataValue.CreateByte(0x80);

            return null;
        }
    }
}
