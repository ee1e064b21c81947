/*
 * Builds a single shared command set for the Dravelio part on top of the Obderen3886 base. The
 * constructor edits the inherited PMBus command list by removing base commands and adding Dravelio
 * ones, then replaces the design rule list with the Dravelio rules. Default values, datasheet
 * names and product mappings all come from one helper that datasheetInfo builds lazily, handing it
 * myCreateCommandInfo to register an entry per command code, so the first lookup of any of these
 * creates it. Fixed voltage limits, the list of clearable status registers and the attribute
 * holder customAttrs complete the part's profile for the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Schema;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;

namespace PRINOMEX.Domain.Protocols
{
    /// <summary>
    /// This class' only purpose is to replace Obderen3886Commands.Instance with an Dravelio specific set of commands.
    /// </summary>
    public class DravelioCommands : Obderen3886CommandsBase
    {
        /// <summary>
        /// Public constants are copied into calling code when that code is compiled, so changing
        /// either value also needs those callers rebuilt. The minimum of 50 sits below the maximum
        /// of 400.
        /// </summary>
        public const float MINIMUM_CURRENT_SENSE_VOLTAGE = 50.0F;// 50mv
        public const float MAXIMUM_CURRENT_SENSE_VOLTAGE = 400.0F;// 400mv

        /// <summary>
        /// Set to true only as the last step of myCreateCommandInfo, so it stays false if any
        /// registration before it throws.
        /// </summary>
        private bool _ranCreateCommandInfo = false;

        /// <summary>
        /// The one shared instance; only the static constructor assigns it.
        /// </summary>
        private static DravelioCommands _instance;
        /// <summary>
        /// Stays null until the first call to datasheetInfo, which builds it once and returns the
        /// same object on every later call.
        /// </summary>
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;
        private DesignRuleCheckBase _designRuleCheckBase;

        /// <summary>
        /// Adjusts the command set inherited from the base class. Each base command this part
        /// handles differently is removed before its Dravelio variant is added, so only one form of
        /// that command stays in the set. Commands with no replacement are only removed.
        /// </summary>
        protected DravelioCommands()
        {
            // OPERATION is swapped for the Dravelio form. customAttrs still holds an OPERATION
            // entry, so its description goes with whichever command carries that name.
            removeCommand(CltPmbusCommand.OPERATION);
            addCommand(CltPmbusCommand.OPERATION_DRAVELIO);

            removeCommand(CltPmbusCommand.MFR_ADDRESS_OBDEREN);
            addCommand(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN);

            // Two commands leave here but only one comes back: MFR_VOUT_MAX has no replacement,
            // while VOUT_MAX is replaced by VOUT_MAX_READONLY.
            removeCommand(CltPmbusCommand.MFR_VOUT_MAX);
            removeCommand(CltPmbusCommand.VOUT_MAX);
            addCommand(CltPmbusCommand.VOUT_MAX_READONLY);

            removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            removeCommand(CltPmbusCommand.MFR_IIN_CAL_GAIN_TC);
            removeCommand(CltPmbusCommand.MFR_IIN_PEAK_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_READ_ICHIP_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_ADC_CONTROL);
            removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN);

            removeCommand(CltPmbusCommand.MFR_PWM_COMP);
            removeCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886);
            // The base PWM configuration command goes here, and MFR_PWM_CONFIG_DRAVELIO is added
            // much further down, so the set never holds both at once.
            removeCommand(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886);
            removeCommand(CltPmbusCommand.MFR_RVIN);
            removeCommand(CltPmbusCommand.MFR_TEMP_1_GAIN);
            removeCommand(CltPmbusCommand.MFR_TEMP_1_OFFSET);
            removeCommand(CltPmbusCommand.MFR_PADS_OBDEREN3886);

            // custom command:
            removeCommand(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X);
            // The Dravelio status register added here is one of those GetClearableInfo treats as
            // clearable. Removing it here would leave that entry unused.
            addCommand(CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO);

            //obderen3886 freq command
            removeCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886);
            addCommand(CltPmbusCommand.FREQUENCY_SWITCH_DRAVELIO);

            // obderen3886 capability defines packet error checking.
            removeCommand(CltPmbusCommand.CAPABILITY);
            addCommand(CltPmbusCommand.CAPABILITY_DRAVELIO);

            //custom command:
            removeCommand(CltPmbusCommand.MFR_COMMON);
            addCommand(CltPmbusCommand.MFR_COMMON_DRAVELIO);

            removeCommand(CltPmbusCommand.TOTAL_RAIL_POUT);
            removeCommand(CltPmbusCommand.MFR_POUT_MAX);
            removeCommand(CltPmbusCommand.WRITE_PROTECT);

            removeCommand(CltPmbusCommand.TON_RISE);
            removeCommand(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
            removeCommand(CltPmbusCommand.TON_MAX_FAULT_RESPONSE);
            removeCommand(CltPmbusCommand.TOFF_FALL);
            removeCommand(CltPmbusCommand.TOFF_MAX_WARN_LIMIT);

            removeCommand(CltPmbusCommand.MFR_ID);
            removeCommand(CltPmbusCommand.MFR_MODEL);
            removeCommand(CltPmbusCommand.MFR_DATE);

            removeCommand(CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
            removeCommand(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED);
            removeCommand(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X);
            removeCommand(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_OBDEREN388X);

            removeCommand(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X);
            removeCommand(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED);

            removeCommand(CltPmbusCommand.USER_DATA_00);
            removeCommand(CltPmbusCommand.USER_DATA_01);
            removeCommand(CltPmbusCommand.USER_DATA_02);


            removeCommand(CltPmbusCommand.MFR_FAULT_LOG_STORE_FENVANIX);
            removeCommand(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_PAGED);
            removeCommand(CltPmbusCommand.MFR_COMPARE_USER_ALL_FENVANIX);


            removeCommand(CltPmbusCommand.MFR_REAL_TIME_OBDEREN);
            removeCommand(CltPmbusCommand.READ_FREQUENCY);
            // MFR_CONFIG_ALL_OBDEREN3886 is removed here and MFR_CONFIG_ALL_DRAVELIO is added
            // further down, so only the Dravelio form remains.
            removeCommand(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886);
            removeCommand(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X);

            // was in obderen3886
            removeCommand(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X);

            removeCommand(CltPmbusCommand.VOUT_TRANSITION_RATE);
            removeCommand(CltPmbusCommand.TOTAL_RAIL_CURRENT);

            removeCommand(CltPmbusCommand.PMBUS_RAIL_CURRENT);
            removeCommand(CltPmbusCommand.PHASE_CURRENT_DEVIATION);
            removeCommand(CltPmbusCommand.PHASE_TEMP_DEVIATION);


            removeCommand(CltPmbusCommand.READ_VOUT_PERCENT);
            removeCommand(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);

            // From this point the constructor only adds Dravelio commands. Each of these needs a
            // datasheet entry in myCreateCommandInfo to get a default value.
            removeCommand(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN388X);
            addCommand(CltPmbusCommand.POWER_MODE_DRAVELIO);
            addCommand(CltPmbusCommand.VOUT_TRIM);
            addCommand(CltPmbusCommand.VOUT_CAL_OFFSET);
            addCommand(CltPmbusCommand.VOUT_DROOP_READONLY);

            addCommand(CltPmbusCommand.STATUS_OTHER_DRAVELIO);
            addCommand(CltPmbusCommand.READ_VCAP);
            addCommand(CltPmbusCommand.IC_DEVICE_ID);
            addCommand(CltPmbusCommand.IC_DEVICE_REV);
            addCommand(CltPmbusCommand.MFR_USER_TRIM_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_HEALTH_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_READ_HEALTH_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_DEBUG_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_READ_DEBUG_DRAVELIO);
            // MFR_STATUS_DIAG_DRAVELIO is not among the registers GetClearableInfo lists, so it
            // gets null there while the other Dravelio status commands get clear information.
            addCommand(CltPmbusCommand.MFR_STATUS_DIAG_DRAVELIO);

            addCommand(CltPmbusCommand.MFR_PWM_CONFIG_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_PHASE_CONFIG_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_EXTRA_ID_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_EVENT_LOG_CONTROL_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_EVENT_LOG_INFO_DRAVELIO);

            addCommand(CltPmbusCommand.MFR_CONFIG_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_CONFIG_ALL_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_CONFIG2_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_ENABLE_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_VSYS_SCALE_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_INFO_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_INFO_ALL_DRAVELIO);

            addCommand(CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_FIRST_FAULT_DRAVELIO);

            addCommand(CltPmbusCommand.MFR_CMD_MASK_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_TELEMETRY_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_TELEMETRY_ALL_DRAVELIO);
            addCommand(CltPmbusCommand.MFR_SVID_DRAVELIO);

            // Each mask command added here has a command of the same name without the MASK_ prefix
            // added earlier in this constructor, for example STATUS_OTHER_DRAVELIO.
            addCommand(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_DRAVELIO);
            addCommand(CltPmbusCommand.MASK_STATUS_OTHER_DRAVELIO);
            addCommand(CltPmbusCommand.MASK_MFR_STATUS_ALL_DRAVELIO);
            addCommand(CltPmbusCommand.MASK_MFR_STATUS_DIAG_DRAVELIO);

            addCommand(CltPmbusCommand.MFR_EVENT_LOG_CONFIG_DRAVELIO);


            // design rule checking tool
            _designRules.Clear();
            // The base rule list is cleared first so none of its rules stay in force. Only the
            // Dravelio design rules are checked for this part.
            _designRules.AddRange(CommonDesignRules.Instance.DesignRulesDravelio);
        }

        /// <summary>
        /// Runs once, before Instance or any other static member is first used, and creates the
        /// single object through the protected constructor, so the command list edits happen only
        /// one time. If that constructor throws, the type fails to initialise and Instance cannot
        /// be reached.
        /// </summary>
        static DravelioCommands()
        {
            _instance = new DravelioCommands();
        }

        /// <summary>
        /// Every caller gets the same object built by the static constructor.
        /// </summary>
        public static DravelioCommands Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Returns NaN rather than a number. Any comparison with NaN using &lt;, &gt; or == is
        /// false, so code that reads this must test it with float.IsNaN instead of comparing it to
        /// a voltage.
        /// </summary>
        public override float maxHiRangeVout
        {
            get { return float.NaN; }
        }

        /// <summary>
        /// The low-range ceiling is 3.75, the same figure maxLoRangeVoutMax returns below.
        /// </summary>
        public override float maxLoRangeVout
        {
            get { return 3.75F; }
        }

        public override float maxVin
        {
            get { return 25F; }
        }

        /// <summary>
        /// Like maxHiRangeVout, this NaN fails every ordered comparison, including one against
        /// itself.
        /// </summary>
        public override float maxHiRangeVoutMax
        {
            get { return float.NaN; }
        }

        public override float maxLoRangeVoutMax
        {
            get { return 3.75F; }
        }


        /// <summary>
        /// Reading this creates the datasheet helper if no earlier lookup did.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            get { return datasheetInfo().LtProdMappings; }
        }

        protected override float minimumVoutInHiRange
        {
            get { return 2F; }
        }

        /// <summary>
        /// Hands the base class the nested customAttrs type, whose static fields carry the
        /// attributes for commands of the same name.
        /// </summary>
        protected override Type CustomAttrType
        {
            get { return typeof(customAttrs); }
        }

        /// <summary>
        /// Both GetDatasheetName overloads go to the same helper, one with the raw command code and
        /// one with the command object, so both depend on the entries registered in
        /// myCreateCommandInfo.
        /// </summary>
        public override string GetDatasheetName(ushort cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// Nothing is computed here: the page bag and command are passed on and the helper returns
        /// the default it holds from the registration table.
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
        /// Builds the helper on first use and caches it. The helper receives myCreateCommandInfo as
        /// a delegate, this command set and -14, the same figure the VOUT_MODE description in
        /// customAttrs gives as its fixed exponent; when the delegate runs is decided by the
        /// helper, and the constructor above never calls this method.
        /// </summary>
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            if (_datasheetInfo == null)
            {
                _datasheetInfo =
                    new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo,
                                                            this,
                                                            -14);
            }

            return _datasheetInfo;
        }

        /// <summary>
        /// Registers one entry per command code, each with a code, a string and a default. The C#
        /// type of the default literal decides which addDatasheetInfo overload is bound: 0 is an
        /// int and 0d a double, so swapping one spelling for the other can change the overload that
        /// is called.
        /// </summary>
        protected void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
#pragma warning disable 618
            cmds.addDatasheetInfo(0x20, "0xEB24", 0x00_12);
            cmds.addDatasheetInfo(0x00, "0xEA7A", 0);
            // 0b0011_0000 is 48, or 0x30.
            cmds.addDatasheetInfo(0x01, "0x3CDC_DED0", 0b0011_0000);
            cmds.addDatasheetInfo(0x02, "0xEA9C", 0b0001_0110);
            // 0b11111110_11111110 is a 16-bit default: 0xFEFE, or 65278.
            cmds.addDatasheetInfo(0x07, "0x00027ddc", 0b11111110_11111110);
            cmds.addDatasheetInfo(0x08, "0x3ce8_ec0c", 0);
            cmds.addDatasheetInfo(0x19, "0x00_0002_9116", 0xD0);
            // From here, defaults written with a decimal point, such as 1.80, are double literals.
            cmds.addDatasheetInfo(0x21, "0xEAC6", 1.80);
            cmds.addDatasheetInfo(0x22, "0x3cea_dc34", 0d);
            cmds.addDatasheetInfo(0x23, "0x3cee7cc4", 0d);
            cmds.addDatasheetInfo(0x24, "0xEAE2", 0d);
            cmds.addDatasheetInfo(0x25, "0xEAF3", 1.90);
            cmds.addDatasheetInfo(0x26, "0xEAFA", 1.55);
            cmds.addDatasheetInfo(0x28, "0xEF4E", 0.80);
            cmds.addDatasheetInfo(0x33, "0xeb98", 500.0); 
            cmds.addDatasheetInfo(0x34, "0xeb9e", 0);
            cmds.addDatasheetInfo(0x35, "0xeba8", 8.00); 
            cmds.addDatasheetInfo(0x36, "0xebb6", 7.00); 
            cmds.addDatasheetInfo(0x38, "0x3ceF8177", 5d);
            cmds.addDatasheetInfo(0x40, "0xebe2", 2.10); 
            // 0b1000_0000 is 128, or 0x80; the same default is used for codes 0x41, 0x47, 0x49,
            // 0x50 and 0x56.
            cmds.addDatasheetInfo(0x41, "0xebea", 0b1000_0000); 
            cmds.addDatasheetInfo(0x42, "0xebee", 2.0); 
            cmds.addDatasheetInfo(0x43, "0x3cfa_bb66", 1.50);
            cmds.addDatasheetInfo(0x44, "0xebfa", 1.4);
            cmds.addDatasheetInfo(0x45, "0xebfe", 0b0000_0000);
            cmds.addDatasheetInfo(0x46, "0xEC02", 50d);
            cmds.addDatasheetInfo(0x47, "0xEDBff", 0b1000_0000);
            cmds.addDatasheetInfo(0x48, "0xEC06", 1.6);
            cmds.addDatasheetInfo(0x49, "0xEC0a", 0b1000_0000);
            cmds.addDatasheetInfo(0x4A, "0xEDF5", 400d);
            cmds.addDatasheetInfo(0x4f, "0x00_90d0", 125d);
            cmds.addDatasheetInfo(0x50, "0xec90", 0b1000_0000);
            cmds.addDatasheetInfo(0x51, "0x00_90e6", 100d);
            // -40d is the only negative default in the table.
            cmds.addDatasheetInfo(0x53, "0x00_977f", -40d);
            cmds.addDatasheetInfo(0x54, "0xec38", 0b0000_0000);// fault_retry_response bits set to 0 by default to keep consistent with other HW.
            cmds.addDatasheetInfo(0x55, "0x00_0A6C", 14d);        
            cmds.addDatasheetInfo(0x56, "0x00009118", 0b1000_0000);
            cmds.addDatasheetInfo(0x58, "0x00_9120", 10d);
            cmds.addDatasheetInfo(0x5D, "0x00_9144", 500d);
            cmds.addDatasheetInfo(0x60, "0xEc94", 0d);
            cmds.addDatasheetInfo(0x64, "0xECDC", 0d);
            cmds.addDatasheetInfo(0x7A, "0xED08", 0x0000);
            cmds.addDatasheetInfo(0x7B, "0x00009172", 0);
            cmds.addDatasheetInfo(0x7C, "0xED1C", 0);
            cmds.addDatasheetInfo(0x7D, "0x00_91A2", 0);
            cmds.addDatasheetInfo(0x7E, "0xED38", 0);
            cmds.addDatasheetInfo(0x80, "0x00_91CC", 0);

            // 0x33 is 51; defaults in this section mix hex and decimal forms, as 53249 for 0xD2
            // shows.
            cmds.addDatasheetInfo(0x98, "0xED7C", 0x33);
            cmds.addDatasheetInfo(0xB0, "0xEE7a", 0);
            cmds.addDatasheetInfo(0xB1, "0xef24", 0);
            cmds.addDatasheetInfo(0xC4, "0x00_91DA", 0);


            cmds.addDatasheetInfo(0xcf, "0x00020D", 0);
            // 0xF42D is 62509 and 0xAFE0 on the next line is 45024.
            cmds.addDatasheetInfo(0xD0, "0xEA24", 0xF42D);
            cmds.addDatasheetInfo(0xD1, "0xEC54", 0xAFE0);
            cmds.addDatasheetInfo(0xD2, "0x8555", 53249);
            cmds.addDatasheetInfo(0xd8, "0x0091E6", 29165); 
            cmds.addDatasheetInfo(0xE6, "0x000092A4", 92);
	        cmds.addDatasheetInfo(0xE7, "0xED1a", 0x1C1D);
            cmds.addDatasheetInfo(0xE8, "0x00_92DE", 10d);

            cmds.addDatasheetInfo(0xE9, "0xebb2", 0xba00);

            cmds.addDatasheetInfo(0xEA, "0x000093a2", 0);
            // a read pin command, OBDEREN3886 uses 96h, we use F0
            cmds.addDatasheetInfo(0xF0, "0x00009426", 0);
            cmds.addDatasheetInfo(0xF1, "0x000094CE", 0);
            cmds.addDatasheetInfo(0xF2, "0x000094F2", 0);
            
            // From here on, defaults are whole byte blocks taken from each Dravelio command class,
            // not single numbers.
            cmds.addDatasheetInfo(0x86, "0x000094fc", CltReadEinDravelio.GetDefaultBytes());
            // Each byte block comes from a static method on that command's own class, so changing
            // one of these defaults means editing that class rather than this table.
            cmds.addDatasheetInfo(0x87, "0x0000952A", CltReadEoutDravelio.GetDefaultBytes());
            
            cmds.addDatasheetInfo(0xC5, "0x00009568", CltMfrHealthDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xC6, "0x00009590", CltMfrReadHealthDravelio.GetDefaultBytes());
            
            cmds.addDatasheetInfo(0xC7, "0x000095c0", CltMfrDebugDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xC8, "0x000095e4", CltMfrReadDebugDravelio.GetDefaultBytes());
            
            cmds.addDatasheetInfo(0xD4, "0x00009628", CltMfrPwmConfigDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xD5, "0x00009658", CltMfrPhaseConfigDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xD9, "0x00009674", CltMfrSvidDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xDA, "0x0000969c", CltMfrExtraIdDravelio.GetDefaultBytes());
            
            // Read commands
            cmds.addDatasheetInfo(0xDE, "0x000096ca", CltMfrReadQinDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xDF, "0x000096d6", CltMfrReadQoutDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xEC, "0x00009700", CltMfrEventLogConfigDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xED, "0x00009720", CltMfrEventLogInfoDravelio.GetDefaultBytes());
            
            cmds.addDatasheetInfo(0xF3, "0x00009742", CltMfrFirstFaultDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xF7, "0x0000975e", CltMfrCmdMaskDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xFB, "0x0000977E", CltMfrTelemetryDravelio.GetDefaultBytes());
            cmds.addDatasheetInfo(0xFC, "0x00009792", CltMfrTelemetryAllDravelio.GetDefaultBytes());

            // Runs only after every addDatasheetInfo call above has returned.
            _ranCreateCommandInfo = true;
        }

        /// <summary>
        /// Eight commands count as clearable. For each of them a new ClearableInfo is built on
        /// every call, with MaskedWriteValue, two 0xFF arguments and the command's own code, so the
        /// clear always targets the register being asked about. STATUS_MFR_SPECIFIC_DRAVELIO,
        /// STATUS_OTHER_DRAVELIO and MFR_STATUS_ALL_DRAVELIO are the three added by this class's
        /// constructor.
        /// </summary>
        public override FieldValuePair.IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // The conditions are checked left to right, and the first match ends the chain.
            if (cmd.Equals(CltPmbusCommand.STATUS_VOUT) ||
                cmd.Equals(CltPmbusCommand.STATUS_CML) ||
                cmd.Equals(CltPmbusCommand.STATUS_INPUT) ||
                cmd.Equals(CltPmbusCommand.STATUS_IOUT) ||
                cmd.Equals(CltPmbusCommand.STATUS_TEMP_PAGED) ||
                cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO) ||
                cmd.Equals(CltPmbusCommand.STATUS_OTHER_DRAVELIO) ||
                cmd.Equals(CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO))
                return
                    new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedWriteValue, 0xFF, 0xFF, cmd.Command);

            // Any command not listed above ends here, including MFR_STATUS_DIAG_DRAVELIO and every
            // mask command.
            return null;
        }

        /// <summary>
        /// Each static field is named after a command and exists only to carry attributes: a
        /// description, a PropertyValidatorMinMax range, grid categories or a sort order. The field
        /// values are all null and nothing here reads them.
        /// </summary>
        protected static class customAttrs
        {
            [Description("Output voltage format control.  With Dravelio the VOUT_MODE exponent is fixed at -14.")]
            public static object VOUT_MODE = null;

            /// <summary>
            /// TON_DELAY and TOFF_DELAY share the same range, 0 to 83000.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0F, 83000F)]
            public static object TON_DELAY = null;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0F, 83000F)]
            public static object TOFF_DELAY = null;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0F, 8000F)]
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static object TOFF_MAX_WARN_LIMIT = null;

            /// <summary>
            /// The upper bound 65535e15 is 6.5535e19, far above every other bound in this class,
            /// and it still fits easily within the range of float.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0F, 65535e15F)]
            public static object IOUT_OC_FAULT_LIMIT = null;

            [Description("Operating mode control")]
            public static object OPERATION = null;

            /// <summary>
            /// VOUT_COMMAND accepts 0.1 to 14 and VOUT_MAX accepts 0.5 to 14.2, so the VOUT_MAX
            /// ceiling sits 0.2 above the command's. Both are much wider than the 3.75 that
            /// maxLoRangeVout returns.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), .1F, 14F)]
            public static object VOUT_COMMAND = null;

            [PropertyValidator(typeof(PropertyValidatorMinMax), .5F, 14.2F)]
            public static object VOUT_MAX = null;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0F, 8000F)]
            public static object TON_MAX_FAULT_LIMIT = null;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0F, 1300F)]
            public static object TON_RISE = null;

            [PropertyValidator(typeof(PropertyValidatorMinMax), .25F, 1300F)]
            [Description(
                "The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\n" +
                "is commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\n" +
                "The part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\n" +
                "to continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\n" +
                "The minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\n" +
                "fall time is 1.3 seconds.<br/>\r\n" +
                "In discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\n" +
                "the output capacitance and load current.")]
            public static object TOFF_FALL = null;

            /// <summary>
            /// The three temperature limits share one category. The two fault responses below list
            /// that name as their SecondCategory under their own fault-response heading.
            /// </summary>
            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED = null;

            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED = null;

            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED = null;

            [SecondCategory("External Temperature Commands and Limits")]
            [Category("Fault Responses -- External Temperature")]
            public static object UT_FAULT_RESPONSE_PAGED = null;

            [SecondCategory("External Temperature Commands and Limits")]
            [Category("Fault Responses -- External Temperature")]
            public static object OT_FAULT_RESPONSE_PAGED = null;

            /// <summary>
            /// SortedProperty 1 here and 22 on MFR_RETRY_DELAY_OBDEREN_PAGED set the order of these
            /// two within the category "Preconditions for Restart/Retry", which they share.
            /// </summary>
            [PmBusUserCommand]
            [SortedProperty(1)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 136F, 16383F)]
            [SecondCategory("On/Off Control and Margining")]
            [Category("Preconditions for Restart/Retry")]
            [PmBusUnitType(eUnitType.Time)]
            [Description(
                "This command specifies the minimum RUN off time in milliseconds. This device will pull the RUN pin low for this length of time once a falling edge of RUN has been detected. Valid values are from 136ms to xx.xx seconds.  The internal timer has a resolution of x ms.")]
            public static object MFR_RESTART_DELAY_OBDEREN_PAGED = null;

            [Description(
                "This command sets the time in milliseconds between restarts if the fault response is to retry the controller at specified intervals. This command value is used for all fault responses that require retry. The retry time starts once the fault has been detected by the offending channel. Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\nNote: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of the programmed value. If the natural decay time of the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of MFR_CHAN_CONFIG.")]
            [SecondCategory("Fault Responses -- All StatusFaults")]
            [PmBusUnitType(eUnitType.Time)]
            [PmBusUserCommand]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 120F, 83880F)]
            [Category("Preconditions for Restart/Retry")]
            [SortedProperty(22)]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED = null;
        }
    }
}
