/*
 * Describes one device variant's PMBus command set on top of a shared base class, with fixed
 * voltage limits and datasheet-backed names and defaults. A single instance is created by the
 * static constructor and exposed through Instance. The instance constructor adjusts the base
 * command list: it swaps the channel-config command for this variant's own and adds two more.
 * Datasheet names, default values and product mappings all go through datasheetInfo(). On first
 * use, that method builds a RegularCommandsWithXmlDatasheetInfo around the myCreateCommandInfo
 * callback, which registers each command's datasheet location and default.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen3886_1Commands : Obderen3886CommandsBase
    {
        /// <summary>
        /// Assigned only by the static constructor, so it is set before any code can read Instance.
        /// </summary>
        private static Obderen3886_1Commands _instance;
        /// <summary>
        /// Becomes true only after myCreateCommandInfo has registered its last entry.
        /// </summary>
        private bool _ranCreateCommandInfo;
        /// <summary>
        /// Stays null until the first call to datasheetInfo(); after that the same object is
        /// reused.
        /// </summary>
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

        /// <summary>
        /// base() runs first, so the removeCommand and addCommand calls below act on the command
        /// set the base class already holds.
        /// </summary>
        protected Obderen3886_1Commands()
            : base()
        {
            // The shared channel-config command is dropped before the variant-specific one is
            // added, so the set ends up with only the variant's entry.
            removeCommand(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X);

            addCommand(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1);

            // MFR_VOFF_THRESHOLD also gets a datasheet default of 0.1 in myCreateCommandInfo, so
            // it has both a command entry and a default.
            addCommand(CltPmbusCommand.MFR_VOFF_THRESHOLD);
            addCommand(CltPmbusCommand.IC_DEVICE_ID);
        }

        /// <summary>
        /// The high-range output ceiling of 13.8 sits just under maxHiRangeVoutMax (14), and 14 is
        /// also the VOUT_MAX default registered below.
        /// </summary>
        public override float maxHiRangeVout
        {
            get { return 13.8f; }
        }
        public override float maxLoRangeVout
        {
            get { return 7.0f; }
        }
        /// <summary>
        /// An input ceiling of 60 leaves room above the VIN_OV_FAULT_LIMIT default of 48 registered
        /// in myCreateCommandInfo.
        /// </summary>
        public override float maxVin
        {
            get
            {
                return 60f;
            }
        }
        public override float maxHiRangeVoutMax
        {
            get { return 14f; }
        }
        /// <summary>
        /// For the low range, the output limit and its maximum are both 7.0, unlike the high
        /// range's 13.8 and 14.
        /// </summary>
        public override float maxLoRangeVoutMax
        {
            get { return 7.0f; }
        }

        /// <summary>
        /// Never null once the type is initialized, because the static constructor assigns
        /// _instance before first access.
        /// </summary>
        public static Obderen3886_1Commands Instance
        {
            get { return _instance; }
        }
        /// <summary>
        /// Reading this property goes through datasheetInfo(), so it can trigger building the
        /// datasheet table.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
	    {
            get { return datasheetInfo().LtProdMappings; }
	    }

        /// <summary>
        /// Together with maxHiRangeVout, this gives the high range a span of 2.0 to 13.8.
        /// </summary>
        protected override float minimumVoutInHiRange
        {
            get
            {
                return 2.000f;
            }
        }

        /// <summary>
        /// Takes a raw command code; the overload below takes the enum. Both forward to the same
        /// lazily built datasheet object.
        /// </summary>
        public override string GetDatasheetName(ushort cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }
        /// <summary>
        /// The returned default comes from the values registered in myCreateCommandInfo, looked up
        /// with the given page bag and command.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return datasheetInfo().GetDefaultValue(bag, cmd);
        }
        public override string GetDatasheetName(CltPmbusCommand cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// Because the instance constructor is protected, this is the only place in the class that
        /// creates the singleton.
        /// </summary>
        static Obderen3886_1Commands()
        {
            _instance = new Obderen3886_1Commands();
        }

        /// <summary>
        /// Serves as the fill callback for the datasheet object. Each call pairs a command code,
        /// cast to byte, with a resource-string location and a default. Integer-coded registers
        /// pass a ushort default and real-valued ones pass a double, which selects the matching
        /// addDatasheetInfo overload. Because the method is virtual, a subclass can replace the
        /// whole table. A new command needs an entry here to get a datasheet name and default.
        /// </summary>
        protected virtual void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            cmds.addDatasheetInfo((byte)CltPmbusCommand.OPERATION, ResourceStrings.datasheetLoc_OPERATION, (ushort)64);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.ON_OFF_CONFIG, ResourceStrings.datasheetLoc_ON_OFF_CONFIG, (ushort)30);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.WRITE_PROTECT, ResourceStrings.datasheetLoc_WRITE_PROTECT, (ushort)0);
            // The output defaults are ordered around the 2 V command: UV fault 1.8 < UV warn 1.85
            // < margin low 1.9 < 2 < margin high 2.1 < OV warn 2.15 < OV fault 2.2.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_COMMAND, ResourceStrings.datasheetLoc_VOUT_COMMAND, 2d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_MAX, ResourceStrings.datasheetLoc_VOUT_MAX_3884, 14d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_MARGIN_HIGH, ResourceStrings.datasheetLoc_VOUT_MARGIN_HIGH_3886, 2.1d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_MARGIN_LOW, ResourceStrings.datasheetLoc_VOUT_MARGIN_LOW, 1.9d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_TRANSITION_RATE, ResourceStrings.datasheetLoc_VOUT_TRANSITION_RATE, .250d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.FREQUENCY_SWITCH, ResourceStrings.datasheetLoc_FREQUENCY_SWITCH, 350d);
            // The input thresholds nest as 6 (VIN_OFF) < 6.3 (UV warn) < 6.5 (VIN_ON), so the warn
            // level lies between the turn-off and turn-on points.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_ON, ResourceStrings.datasheetLoc_VIN_ON_3886, 6.5d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_OFF, ResourceStrings.datasheetLoc_VIN_OFF_3886, 6d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.IOUT_CAL_GAIN, ResourceStrings.datasheetLoc_IOUT_CAL_GAIN, 1.8d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_OV_FAULT_LIMIT, ResourceStrings.datasheetLoc_VOUT_OV_FAULT_LIMIT, 2.2d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, ResourceStrings.datasheetLoc_VOUT_OV_FAULT_RESPONSE, (ushort)184);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_OV_WARN_LIMIT, ResourceStrings.datasheetLoc_VOUT_OV_WARN_LIMIT, 2.15d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_UV_WARN_LIMIT, ResourceStrings.datasheetLoc_VOUT_UV_WARN_LIMIT, 1.85d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_UV_FAULT_LIMIT, ResourceStrings.datasheetLoc_VOUT_UV_FAULT_LIMIT, 1.8d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, ResourceStrings.datasheetLoc_VOUT_UV_FAULT_RESPONSE, (ushort)184);
            // The overcurrent fault default of 29.75 sits above the warn default of 20.0 further
            // down.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.IOUT_OC_FAULT_LIMIT, ResourceStrings.datasheetLoc_IOUT_OC_FAULT_LIMIT, 29.75d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, ResourceStrings.datasheetLoc_IOUT_OC_FAULT_RESPONSE, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.IOUT_OC_WARN_LIMIT, ResourceStrings.datasheetLoc_IOUT_OC_WARN_LIMIT, 20.0d);
            // Over-temperature fault 100 sits above warn 85, and the under-temperature fault limit
            // is -40.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.OT_FAULT_LIMIT, ResourceStrings.datasheetLoc_OT_FAULT_LIMIT, 100.0d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.OT_FAULT_RESPONSE, ResourceStrings.datasheetLoc_OT_FAULT_RESPONSE, (ushort)184);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.OT_WARN_LIMIT, ResourceStrings.datasheetLoc_OT_WARN_LIMIT, 85d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.UT_FAULT_LIMIT, ResourceStrings.datasheetLoc_UT_FAULT_LIMIT, -40d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.UT_FAULT_RESPONSE, ResourceStrings.datasheetLoc_UT_FAULT_RESPONSE, (ushort)184);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_OV_FAULT_LIMIT, ResourceStrings.datasheetLoc_VIN_OV_FAULT_LIMIT, 48d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_OV_FAULT_RESPONSE, ResourceStrings.datasheetLoc_VIN_OV_FAULT_RESPONSE, (ushort)128);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_UV_WARN_LIMIT, ResourceStrings.datasheetLoc_VIN_UV_WARN_LIMIT, 6.3d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.IIN_OC_WARN_LIMIT, ResourceStrings.datasheetLoc_IIN_OC_WARN_LIMIT, 10d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TON_DELAY, ResourceStrings.datasheetLoc_TON_DELAY, 0d);
            // The rise time (8) stays under the TON_MAX_FAULT_LIMIT default of 10 registered on
            // the next line.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TON_RISE, ResourceStrings.datasheetLoc_TON_RISE, 8d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TON_MAX_FAULT_LIMIT, ResourceStrings.datasheetLoc_TON_MAX_FAULT_LIMIT_3886, 10d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TON_MAX_FAULT_RESPONSE, ResourceStrings.datasheetLoc_TON_MAX_FAULT_RESPONSE, (ushort)184);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TOFF_DELAY, ResourceStrings.datasheetLoc_TOFF_DELAY, 0d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TOFF_FALL, ResourceStrings.datasheetLoc_TOFF_FALL, 8d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TOFF_MAX_WARN_LIMIT, ResourceStrings.datasheetLoc_TOFF_MAX_WARN_LIMIT, 150d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_VOUT, ResourceStrings.datasheetLoc_STATUS_VOUT, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_IOUT, ResourceStrings.datasheetLoc_STATUS_IOUT, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_INPUT, ResourceStrings.datasheetLoc_STATUS_INPUT, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_TEMPERATURE, ResourceStrings.datasheetLoc_STATUS_TEMPERATURE, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_CML, ResourceStrings.datasheetLoc_STATUS_CML, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_MFR_SPECIFIC, ResourceStrings.datasheetLoc_STATUS_MFR_SPECIFIC, (ushort)17);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_00, ResourceStrings.datasheetLoc_USER_DATA_00, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_01, ResourceStrings.datasheetLoc_USER_DATA_01, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_02, ResourceStrings.datasheetLoc_USER_DATA_02, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_03, ResourceStrings.datasheetLoc_USER_DATA_03, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_04, ResourceStrings.datasheetLoc_USER_DATA_04, (ushort)0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IOUT_CAL_GAIN_TAU_INV, ResourceStrings.datasheetLoc_MFR_IOUT_CAL_GAIN_TAU_INV, 0d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IOUT_CAL_GAIN_THETA, ResourceStrings.datasheetLoc_MFR_IOUT_CAL_GAIN_THETA, 0d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1, ResourceStrings.datasheetLoc_MFR_CHAN_CONFIG_OBDEREN3886_1, (ushort)61);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886, ResourceStrings.datasheetLoc_MFR_CONFIG_ALL_OBDEREN3886, (ushort)97);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_GPIO_PROPAGATE, ResourceStrings.datasheetLoc_MFR_GPIO_PROPAGATE, (ushort)27027);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_PWM_COMP, ResourceStrings.datasheetLoc_MFR_PWM_COMP_3886, (ushort)112);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886, ResourceStrings.datasheetLoc_MFR_PWM_MODE_OBDEREN3886, (ushort)193);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_GPIO_RESPONSE, ResourceStrings.datasheetLoc_MFR_GPIO_RESPONSE, (ushort)192);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_VOFF_THRESHOLD, ResourceStrings.datasheetLoc_MFR_VOFF_THRESHOLD, 0.1d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_RETRY_DELAY, ResourceStrings.datasheetLoc_MFR_RETRY_DELAY, 350d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_RESTART_DELAY, ResourceStrings.datasheetLoc_MFR_RESTART_DELAY, 500d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_ADDRESS, ResourceStrings.datasheetLoc_MFR_ADDRESS, (ushort)79);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IIN_CAL_GAIN, ResourceStrings.datasheetLoc_MFR_IIN_CAL_GAIN, 5d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IIN_OFFSET, ResourceStrings.datasheetLoc_MFR_IIN_OFFSET_3886, (ushort)35815);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886, ResourceStrings.datasheetLoc_MFR_PWM_CONFIG_OBDEREN3886, (ushort)16);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC, ResourceStrings.datasheetLoc_MFR_IOUT_CAL_GAIN_TC_3886, (ushort)3900);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_RVIN, ResourceStrings.datasheetLoc_MFR_RVIN, 2000d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_TEMPERATURE_1_GAIN, ResourceStrings.datasheetLoc_MFR_TEMPERATURE_1_GAIN, (ushort)16384);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_TEMPERATURE_1_OFFSET, ResourceStrings.datasheetLoc_MFR_TEMPERATURE_1_OFFSET, 0d);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN3886, ResourceStrings.datasheetLoc_MFR_RAIL_ADDRESS_OBDEREN3886, (ushort)128);
            // Set last, so the flag means every entry above has already been added.
            _ranCreateCommandInfo = true;
        }

        /// <summary>
        /// Lazy accessor shared by GetDatasheetName, getDefaultValue and LtProdMappings. The first
        /// call builds the datasheet object, and every later call returns that same object.
        /// </summary>
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            if (_datasheetInfo == null)
                _datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(new RegularCommandsWithXmlDatasheetInfo.voidD(this.myCreateCommandInfo), this, -12);
            return _datasheetInfo;
        }
    }
}
