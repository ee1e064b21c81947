/*
 * Describes a device command set that starts from the 3886 set and replaces its PWM mode, PWM
 * config and switching-frequency commands with 3884 variants, then narrows the output and input
 * voltage limits. Datasheet names, default values and product mappings all come from one
 * datasheet-info object. That object is built on first use and filled by myCreateCommandInfo,
 * which is handed to it as a callback. A shared instance is exposed through Instance, but the
 * public constructor lets callers build separate instances, each with its own datasheet info.
 */
using System;
using System.Numerics;

using OBDEREN.PRINOMEX.Workspace;

using OBDEREN.PRINOMEX.PropertyStuff;

using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen3884Commands : Obderen3886Commands
    {
        /// <summary>
        /// Created when the type is initialized, so Instance never returns null and the constructor
        /// runs once for it.
        /// </summary>
        static Obderen3884Commands _instance = new Obderen3884Commands();

        /// <summary>
        /// The body runs after the base constructor, so it edits the command set the base built.
        /// Each removeCommand is paired with an addCommand, so every replaced 3886 command gets
        /// exactly one 3884 variant.
        /// </summary>
        public Obderen3884Commands()
        {
            removeCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886);
            addCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884);
            removeCommand(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886);
            addCommand(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884);
            removeCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886);
            addCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3884);
        }

        public override float maxHiRangeVout
        {
            get { return 5.5F; }
        }
        /// <summary>
        /// The low range ends at half the high range: 2.75 against 5.5.
        /// </summary>
        public override float maxLoRangeVout
        {
            get { return 2.75F; }
        }
        public override float maxHiRangeVoutMax  //has to match maxHiRangeVout, we hard code the voutmax to 5.5 for some reason
        {
            get { return 5.5F; }
        }
        /// <summary>
        /// Matches maxLoRangeVout, just as maxHiRangeVoutMax matches maxHiRangeVout.
        /// </summary>
        public override float maxLoRangeVoutMax
        {
            get { return 2.75F; }
        }

        /// <summary>
        /// Caps the input voltage at 20 V.
        /// </summary>
        public override float maxVin
        {
            get { return 20f; }
        }

        public static Obderen3884Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// The first read also builds the datasheet info if no earlier call has.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            get { return datasheetInfo().LtProdMappings; }
        }
        
        /// <summary>
        /// Set to true only on the last line of myCreateCommandInfo, so it stays false if filling
        /// the table throws partway.
        /// </summary>
        bool _ranCreateCommandInfo;

        /// <summary>
        /// This minimum sits below the low range's 2.75 V maximum, so the two ranges overlap. For
        /// example, 2.6 V is at or above 2.5 and at or below 2.75, so it fits either range by these
        /// numbers.
        /// </summary>
        protected override float minimumVoutInHiRange
        {
            get { return 2.5F; }
        }

      

        /// <summary>
        /// This overload takes a raw command code. The overload below takes a CltPmbusCommand, and
        /// both ask the same datasheet info.
        /// </summary>
        public override string GetDatasheetName(UInt16 cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// Defaults depend on the page's property bag as well as the command, and the lookup is
        /// left to the datasheet info.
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
        /// Stays null until datasheetInfo() first runs. After that it holds the only table used by
        /// the lookups above.
        /// </summary>
        RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

        /// <summary>
        /// Each call registers a command code, its datasheet name and a default value. Defaults are
        /// given as double, ushort or int literals, so the argument type picks the addDatasheetInfo
        /// overload. The method is virtual, so a subclass can supply a different table while
        /// keeping the lazy build in datasheetInfo().
        /// </summary>
        protected virtual void myCreateCommandInfo(XmlDrivenCommandsBase cmds) 
	    {
            cmds.addDatasheetInfo(0x01, "CLEAR_FAULTS", 0x40);
            cmds.addDatasheetInfo(0x02, "PAGE", (ushort)0x1e);
            cmds.addDatasheetInfo(0x10, "WRITE_PROTECT", 0x00);
            cmds.addDatasheetInfo(0x21, "VOUT_MODE", 1.0);
            cmds.addDatasheetInfo(0x24, "VOUT_MAX", 2.75);
            cmds.addDatasheetInfo(0x25, "VOUT_MARGIN_HIGH", 1.05);
            cmds.addDatasheetInfo(0x26, "VOUT_MARGIN_LOW", 0.95);
            cmds.addDatasheetInfo(0x27, "VOUT_TRANSITION_RATE", 0.25);
            cmds.addDatasheetInfo(0x33, "FREQUENCY_SWITCH", 350.0);
            cmds.addDatasheetInfo(0x35, "VIN_ON", 6.5);
            cmds.addDatasheetInfo(0x36, "VIN_OFF", 6.0);
            cmds.addDatasheetInfo(0x38, "IIN_CAL_GAIN", 1.8);
            cmds.addDatasheetInfo(0x40, "VOUT_OV_FAULT_LIMIT", 1.1);
            cmds.addDatasheetInfo(0x41, "VOUT_OV_FAULT_RESPONSE", (ushort)0xb8);
            cmds.addDatasheetInfo(0x42, "VOUT_OV_WARN_LIMIT", 1.075);
            cmds.addDatasheetInfo(0x43, "VOUT_UV_WARN_LIMIT", 0.925);
            cmds.addDatasheetInfo(0x44, "VOUT_UV_FAULT_LIMIT", 0.9);
            cmds.addDatasheetInfo(0x45, "VOUT_UV_FAULT_RESPONSE", 184);
            cmds.addDatasheetInfo(0x46, "IOUT_OC_FAULT_LIMIT", 29.75);
            cmds.addDatasheetInfo(0x47, "IOUT_OC_FAULT_RESPONSE", 0);
            cmds.addDatasheetInfo(0x4A, "IOUT_OC_WARN_LIMIT", 20.0);
            cmds.addDatasheetInfo(0x4f, "OT_FAULT_LIMIT", 100.0);
            cmds.addDatasheetInfo(0x50, "OT_FAULT_RESPONSE", 0xb8);
            cmds.addDatasheetInfo(0x51, "OT_WARN_LIMIT", 85.0);
            cmds.addDatasheetInfo(0x53, "TON_RISE", -40.0);
            cmds.addDatasheetInfo(0x54, "TON_DELAY", 184);
            cmds.addDatasheetInfo(0x55, "VIN_OV_FAULT_LIMIT", 15.5);
            cmds.addDatasheetInfo(0x56, "TOFF_DELAY", 128);
            cmds.addDatasheetInfo(0x58, "TON_RISE", 6.3);
            cmds.addDatasheetInfo(0x5d, "IIN_CAL_GAIN_TC", 10.0);
            cmds.addDatasheetInfo(0x60, "TRACK_I", 0.0);
            cmds.addDatasheetInfo(0x61, "TEMPERATURE_1_GAIN", 8.0);
            cmds.addDatasheetInfo(0x62, "TEMPERATURE_1_OFFSET", 10.0);
            cmds.addDatasheetInfo(0x63, "MFR_COMMON", 184);
            cmds.addDatasheetInfo(0x64, "OT_FAULT_LIMIT", 0.0);
            cmds.addDatasheetInfo(0x65, "OT_WARN_LIMIT", 8.0);
            cmds.addDatasheetInfo(0x66, "UT_WARN_LIMIT", 150.0);
            cmds.addDatasheetInfo(0x7a, "READ_ZL_ALERT", 0);
            cmds.addDatasheetInfo(0x7b, "OPERATION_CML", 0);
            cmds.addDatasheetInfo(0x7c, "READ_PCT_ALERT", 0);
            cmds.addDatasheetInfo(0x7d, "READ_ABSOLUTE_FAULT_COUNT", 0);
            cmds.addDatasheetInfo(0x7e, "MFR_COMMON_FAULTS", 0);
            cmds.addDatasheetInfo(0x80, "STATUS_MFR_SPECIFIC", 17);
            cmds.addDatasheetInfo(0xb0, "MFR_VIN_MIN", 0);
            cmds.addDatasheetInfo(0xb1, "MFR_VOUT_MIN", 0);
            cmds.addDatasheetInfo(0xb2, "MFR_IIN_MIN", 0);
            cmds.addDatasheetInfo(0xb3, "MFR_PIN_MIN", 0);
            cmds.addDatasheetInfo(0xb4, "MFR_TEMPERATURE_MIN", 0);
            cmds.addDatasheetInfo(0xb9, "NVM_CHECKSUM", 0.0);
            cmds.addDatasheetInfo(0xba, "MFR_EE_ERASE", 0.0);
            cmds.addDatasheetInfo(0xd0, "MFR_SPECIAL_ID", 29);
            cmds.addDatasheetInfo(0xd1, "MFR_OBDEREN_RESERVED_D1", 97);
            cmds.addDatasheetInfo(0xd2, "MFR_UNIQUE_ID_240G", 27027);
            cmds.addDatasheetInfo(0xd3, "MFR_CHAN_CONFIG", 174);
            cmds.addDatasheetInfo(0xd4, "MFR_CONFIG_ALL", 199);
            cmds.addDatasheetInfo(0xd5, "MFR_PWM_CONFIG", 192);
            cmds.addDatasheetInfo(0xdb, "FREQUENCY_SWITCH", 350.0);
            cmds.addDatasheetInfo(0xdc, "FREQUENCY_SWITCH_MAX", 500.0);
            cmds.addDatasheetInfo(0xe6, "MFR_PWM_MODE", 79);
            cmds.addDatasheetInfo(0xe8, "MFR_IIN_OFFSET", 5.0);
            cmds.addDatasheetInfo(0xe9, "MFR_IIN_OFFSET_TC1", 35815);
            cmds.addDatasheetInfo(0xf5, "MFR_PARAMETRIC_SEL", 16);
            cmds.addDatasheetInfo(0xf6, "MFR_PARAMETRIC_DATA", 3900);
            cmds.addDatasheetInfo(0xf7, "MFR_READ_VIN", 2000.0);
            cmds.addDatasheetInfo(0xf8, "MFR_READ_VOUT", 16384);
            cmds.addDatasheetInfo(0xf9, "MFR_READ_IIN", 0.0);
            cmds.addDatasheetInfo(0xfa, "MFR_READ_PIN", 128);

            // Marks that the full table was registered.
            _ranCreateCommandInfo = true;
        }

        /// <summary>
        /// The first call creates the datasheet info and later calls reuse it, so the table is
        /// filled at most once for each instance under single-threaded use.
        /// </summary>
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            if (_datasheetInfo == null)
            {

                // Passes myCreateCommandInfo as a method group, so the table fill is driven by the
                // new object rather than called here. The -12 value is passed on unchanged.
                _datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, -12);
            }
            
            return _datasheetInfo;
        }
    }
}
