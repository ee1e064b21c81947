/*
 * Builds a single shared LTM4676A command set that edits its inherited command list, then answers
 * datasheet names, product mappings and default values from one table that is built lazily.
 * datasheetInfo() creates that table on first use and hands it myCreateCommandInfo as a callback,
 * which fills in a display string and a default for each command. LtProdMappings, both
 * GetDatasheetName overloads and getDefaultValue all read from that same table. The one exception
 * is MFR_IOUT_CAL_GAIN_OBDEREN, whose default getDefaultValue computes itself. The static
 * constructor creates the instance before Instance can return it.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm4676ACommands : Obderen3887Commands
    {
        #region Private Members

        private static Ltm4676ACommands _instance;

        /// <summary>
        /// Holds the table built by datasheetInfo(). It stays null until one of the public lookups
        /// first needs it, and after that the same object is reused for every lookup on this
        /// instance.
        /// </summary>
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// The runtime runs this once, before the first access to any static member, so Instance
        /// never returns null. The protected constructor below runs inside it.
        /// </summary>
        static Ltm4676ACommands()
        {
            _instance = new Ltm4676ACommands();
        }

        /// <summary>
        /// Runs once, from the static constructor, so the command set is adjusted before Instance
        /// is first read. Removing IOUT_CAL_GAIN and adding MFR_IOUT_CAL_GAIN_OBDEREN swaps which
        /// calibration gain register this model exposes.
        /// </summary>
        protected Ltm4676ACommands()
        {
            // The base constructor has already run by the time this body executes, so these calls
            // edit the command list it built. MFR_MODEL is also dropped here, so it no longer
            // appears in this model's list.
            removeCommand(CltPmbusCommand.IOUT_CAL_GAIN);
            addCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN);
            removeCommand(CltPmbusCommand.MFR_MODEL);
        }

        #endregion

        #region Public Properties

        public static Ltm4676ACommands Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Forwards to the table, so the first read of this property can be what triggers building
        /// it.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        { get { return datasheetInfo().LtProdMappings; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// This overload is keyed by the raw command code, while the one below takes the enum. Both
        /// resolve through the same table, so they share one source of names.
        /// </summary>
        public override string GetDatasheetName(ushort cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// MFR_IOUT_CAL_GAIN_OBDEREN has no table entry here, so its default is computed per page
        /// from the bag's MfrType and encoded in Linear 5/11 format. Every other command falls
        /// through to the datasheet table.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN))
            {
                return PmBusDataValue.CreateLinearFloat5_11
                    (ChipInfo.GetNomDCRForMfrType(bag.MfrType));
            }
            return datasheetInfo().GetDefaultValue(bag, cmd);
        }

        public override string GetDatasheetName(CltPmbusCommand cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// This method is passed as a delegate to the table created in datasheetInfo(). It does not
        /// call base.myCreateCommandInfo, so the entries listed here are the only ones this
        /// callback adds. Each call casts the command to its byte code and pairs it with a string
        /// and a value. Arguments cast to ushort are given as raw words, and double arguments go to
        /// a separate overload.
        /// </summary>
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            #region Add datasheet strings
            cmds.addDatasheetInfo((byte)CltPmbusCommand.OPERATION, "OPERATION = 0x80", (ushort)0x80);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.ON_OFF_CONFIG, "ON_OFF_CONFIG = 0x1F", (ushort)0x1F);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.WRITE_PROTECT, "WRITE_PROTECT = 0x00", (ushort)0x00);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_COMMAND, "VOUT_COMMAND: Initially 600mV.", 1.0);
            // VOUT_MAX is the only entry here that passes a second numeric argument (2.75 twice),
            // so it uses a different addDatasheetInfo overload from its neighbours.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_MAX, "VOUT_MAX = 0xD876 (1.8V)", 2.75, 2.75);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_MARGIN_HIGH, "VOUT_MARGIN_HIGH: Initially 650mV.", 1.05);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_MARGIN_LOW, "VOUT_MARGIN_LOW: Initially 550mV.", 0.95);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_TRANSITION_RATE, "VOUT_TRANSITION_RATE = 0.001", 0.001);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.FREQUENCY_SWITCH, "FREQUENCY_SWITCH resets to 500 KHz.", 500.0);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_ON, "VIN_ON = 5.5", 5.5);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_OFF, "VIN_OFF = 5.25", 5.25);

            // The output thresholds are nested around VOUT_COMMAND's default of 1.0. The OV/UV
            // faults are at 1.1 and 0.9, the warnings at 1.075 and 0.925, and the margins at 1.05
            // and 0.95. Each warning therefore sits between the margin and the fault on its side,
            // so changing one of these values can break that order.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_OV_FAULT_LIMIT, "VOUT_OV_FAULT_LIMIT = 1.1V (Based upon VOUT_MAX of 2.75V)", 1.1);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, "VOUT_OV_FAULT_RESPONSE: Shut down and continue retrying during T1.", (ushort)0xB8);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_OV_WARN_LIMIT, "VOUT_OV_WARN_LIMIT = 1.075V (Based on VOUT_MAX of 2.75)", 1.075);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_UV_WARN_LIMIT, "VOUT_UV_WARN_LIMIT = 0.925V (Based on VOUT_MIN of 0.95)", 0.925);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_UV_FAULT_LIMIT, "VOUT_UV_FAULT_LIMIT = 0.9V (Based on VOUT_MIN of 0.95)", 0.9);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, "VOUT_UV_FAULT_RESPONSE: Disabled", (ushort)0xB8);


            // The OC warning default (15.5938) is below the OC fault default (22.844), so the
            // warning level is crossed before the fault as current rises.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.IOUT_OC_FAULT_LIMIT, "IOUT_OC_FAULT_LIMIT = 22.844 (0xBD08)", 22.844);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, "OC FAULT RESPONSE Retry Infinite or Retry OC Limit Mult", (ushort)0x00);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.IOUT_OC_WARN_LIMIT, "IOUT_OC_FAULT_LIMIT = 15.5938A (1.2 * IMAX)", 15.5938);


            // The OT warning value (125.0) is three below the fault value (128.0), so the warning
            // trips first as temperature rises.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.OT_FAULT_LIMIT, "OT_FAULT_LIMIT = 127°C (0xBDE5)(Initially 160degC)", 128.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.OT_FAULT_RESPONSE, "OT_FAULT_RESPONSE: Shut down immediately with retry, T1 = ∞.", (ushort)0xB8);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.OT_WARN_LIMIT, "OT_FAULT_LIMIT = 127°C (0xBDE5)(Initially 160degC)", 125.0);

            // The undertemperature limit is given as a negative double, -45.0, and its response
            // word is 0x00.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.UT_FAULT_LIMIT, "UT_FAULT_LIMIT = None", -45.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.UT_FAULT_RESPONSE, "UT_FAULT_RESPONSE = None", (ushort)0x00);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_OV_FAULT_LIMIT, "VIN_OV_FAULT_LIMIT = 27", 27.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_OV_FAULT_RESPONSE, "VIN_OV_FAULT_RESPONSE: Shut down and continue retrying during T1.", (ushort)0xB8);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.VIN_UV_WARN_LIMIT, "IOUT_OC_WARN_LIMIT_LINEAR = 0xB30E (4.68)", 5.297);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.IIN_OC_WARN_LIMIT, "IIN_OC_WARN_LIMIT = 12", 12.0);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.POWER_GOOD_ON, "POWER_GOOD_ON = 0.85v or 28A", 0.93);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.POWER_GOOD_OFF, "POWER_GOOD_OFF = 0.92", 0.92);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.TON_DELAY, "TON_DELAY = 0", 0.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TON_RISE, "TON_RISE = 3", 3.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TON_MAX_FAULT_LIMIT, "TON_MAX_FAULT_LIMIT = 5", 5.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TON_MAX_FAULT_RESPONSE, "TON_MAX_FAULT_RESPONSE = 0xB8", (ushort)0xB8);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TOFF_DELAY, "TOFF_DELAY = 0", 0.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TOFF_FALL, "TOFF_FALL = 3", 3.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.TOFF_MAX_WARN_LIMIT, "TOFF_MAX_WARN_LIMIT = 0", 0.0);

            // Every status register defaults to 0x00 except STATUS_MFR_SPECIFIC, which is set to
            // 0x11.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_VOUT, "STATUS_VOUT = 0x00", (ushort)0x00);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_IOUT, "STATUS_IOUT = 0x00", (ushort)0x00);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_INPUT, "STATUS_INPUT = 0x00", (ushort)0x00);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_TEMPERATURE, "STATUS_TEMPERATURE = 0x00", (ushort)0x00);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_CML, "STATUS_CML = 0x00", (ushort)0x00);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.STATUS_MFR_SPECIFIC, "STATUS_MFR_SPECIFIC = 0x11", (ushort)0x11);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_00, "USER_DATA_00 = 0x0000", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_01, "USER_DATA_01 = 0x0000", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_02, "USER_DATA_02 = 0x0000", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_03, "USER_DATA_03 = 0x0000", (ushort)0x0000);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.USER_DATA_04, "USER_DATA_04 = 0x0000", (ushort)0x0000);

            // The TAU_INV and THETA gain terms are given as doubles (0.0), while
            // MFR_IOUT_CAL_GAIN_TC further down is given as a raw ushort word (3860). A change to
            // either kind must use the matching overload.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IOUT_CAL_GAIN_TAU_INV, "MFR_IOUT_CAL_GAIN_TAU_INV = 0", 0.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IOUT_CAL_GAIN_THETA, "MFR_IOUT_CAL_GAIN_THETA = 0", 0.0);

            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_CHAN_CONFIG, "MFR_CHAN_CONFIG = 0x1D", (ushort)0x1D);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_CONFIG_ALL, "MFR_CONFIG_ALL = 0x09", (ushort)0x09);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_GPIO_PROPAGATE, "MFR_GPIO_PROPAGATE = 0x6893", (ushort)0x6893);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_PWM_MODE, "MFR_PWM_MODE = 0xC1", (ushort)0xC1);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_GPIO_RESPONSE, "MFR_GPIO_RESPONSE = 0xC0", (ushort)0xC0);
            // For these two delays the numeric default (250.0 and 150.0) is what is stored as the
            // value; the text beside each is stored only as its string.
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_RETRY_DELAY, "MFR_RETRY_DELAY = 0mSec ", 250.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_RESTART_DELAY, "MFR_RESTART_DELAY = 0mSec ", 150.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_ADC_CONTROL, "MFR_ADC_CONTROL:  default to set fast cycle and TEMP1 immediately.  0010 0000 = 020hEx", (ushort)0x00);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IIN_OFFSET, "MFR_IIN_OFFSET = 0x8BE7", (ushort)0x8BE7);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_PWM_CONFIG, "MFR_PWM_CONFIG = 0x10", (ushort)0x10);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC, "MFR_IOUT_CAL_GAIN_TC: Not yet trimmed, default at 70 degC 79mOhm, at -45C(3.85E66) 30.1m,at 125deg (16302) -6.89m ", (ushort)3860);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_TEMP_1_GAIN, "MFR_TEMP_1_GAIN = 0x3FAE", (ushort)0x3FAE);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_TEMP_1_OFFSET, "MFR_TEMP_1_OFFSET = 0", 0.0);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_RAIL_ADDRESS, "MFR_RAIL_ADDRESS = 0x80", (ushort)0x80);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_ADDRESS, "MFR_ADDRESS = 0x4F", (ushort)0x4F);
            cmds.addDatasheetInfo((byte)CltPmbusCommand.MFR_PWM_COMP, "MFR_PWM_COMP = 3.28", 3.28);
            #endregion Add datasheet strings
        }

        /// <summary>
        /// The table receives myCreateCommandInfo so that it can fill itself from the override
        /// above, and it receives this so that it can refer back to this command set. The -12 is
        /// passed through unchanged.
        /// </summary>
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            // The null check means the table is built only once per instance. The static
            // constructor never calls this method, so the table is first built on the first
            // lookup, not when the instance is created.
            if (_datasheetInfo == null)
            { _datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, -12); }
            return _datasheetInfo;
        }

        #endregion
    }
}
