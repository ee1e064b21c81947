using System;
using System.ComponentModel;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command table for the current-output DAC, whose settings are shown through
    /// Obderen7106ChipModel. The registry also gives it to the Ltm4710.
    /// </summary>
    public class Obderen7106Commands : CommandsBase
    {
        private static Obderen7106Commands _instance;
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
        protected List<CltPmbusCommand> _commands;

        static Obderen7106Commands()
        {
            _instance = new Obderen7106Commands();
        }

        protected Obderen7106Commands()
        {
            _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();

            // The registers of Obderen7106ChipModel, the live read-back of the output current
            // command and the reset the chip wrapper sends. The live command shares code 0xE8
            // with MFR_IOUT_COMMAND and comes first, so a lookup by code finds the setting.
            _commands = new List<CltPmbusCommand>();
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_CHIP_CTRL_OBDEREN7106);
            _commands.Add(CltPmbusCommand.MFR_DAC_CTRL_OBDEREN7106);
            _commands.Add(CltPmbusCommand.MFR_IOUT_MARGIN_HIGH_OBDEREN7106);
            _commands.Add(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106);
            _commands.Add(CltPmbusCommand.MFR_IOUT_COMMAND_LIVE_OBDEREN7106);
            _commands.Add(CltPmbusCommand.MFR_IOUT_COMMAND_OBDEREN7106);
            _commands.Add(CltPmbusCommand.MFR_IOUT_MARGIN_LOW_OBDEREN7106);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _attributes; }
        }

        public override LtProdMappingsBase LtProdMappings
        {
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        public override List<CltPmbusCommand> Commands
        {
            get { return _commands; }
        }

        public static Obderen7106Commands Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The converter named by the TypeConverter attribute of the type of the
        /// Obderen7106ChipModel property with this name; null for any other name.
        /// </summary>
        public override Type GetTypeConverterForCommandName(string name)
        {
            Type type = null;
            var propInfo = typeof(Obderen7106ChipModel).GetProperty(name);
            if (propInfo != null)
            {
                TypeConverterAttribute[] attrs =
                (TypeConverterAttribute[])propInfo.PropertyType.GetCustomAttributes(
                    typeof(TypeConverterAttribute), true);

                if (attrs.Length > 0)
                    type = System.Type.GetType(attrs[0].ConverterTypeName);
            }

            return type;
        }

        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return null;
        }
    }
}
