/*
 * Three PMBus command sets supply per-device default values for commands. Each one exposes a
 * single shared instance that its static constructor creates. Ltm4682Commands and Ltm4683Commands
 * inherit the Obderen3884_G44Commands table. Their overrides call the base builder, then overwrite
 * voltage, frequency and current defaults and add an output-current gain taken from ChipInfo.
 * Ltm4685Commands changes its command list in its constructor and builds its defaults table
 * lazily. datasheetInfo() wraps myCreateCommandInfo in a RegularCommandsWithXmlDatasheetInfo, and
 * names, defaults and product mappings are all read through that object.
 */
using Linear.Common.Interfaces;
using System;
using OBDEREN;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command set that reuses every inherited command and changes only the default values listed
    /// in myCreateCommandInfo.
    /// </summary>
    public class Ltm4682Commands : Obderen3884_G44Commands
    {

        /// <summary>
        /// Assigned once by the static constructor and returned by Instance.
        /// </summary>
        private static Ltm4682Commands _instance;

        /// <summary>
        /// The constructor is public, so code can build other instances besides the shared one;
        /// those do not replace Instance.
        /// </summary>
        public Ltm4682Commands() { }

        /// <summary>
        /// The runtime runs this once, before the type is first used, so Instance is never null
        /// when read.
        /// </summary>
        static Ltm4682Commands()
        {
            _instance = new Ltm4682Commands();
        }

        public static Ltm4682Commands Instance => _instance;


        /// <summary>
        /// Default-building hook called with the table under construction. The inherited defaults
        /// come first and this override adjusts them. The gain entry at the end is added, not
        /// replaced, and its value comes from ChipInfo for eMfrType.Ltm4682, so changing that
        /// lookup changes this default.
        /// </summary>
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Running the base builder first means the inherited entries already exist when the
            // replaceDatasheetInfo calls below overwrite them.
            base.myCreateCommandInfo(cmds);

            // The voltage defaults keep their order: UV fault 0.7 < UV warn 0.725 < nominal 0.75 <
            // OV warn 0.825 < OV fault 0.85. Margins of 0.725 and 0.8 sit within VOUT_MAX 1.3. Keep
            // this ordering if any value changes.
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_COMMAND.Byte, CltPmbusCommand.VOUT_COMMAND.Description, 0.75);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_MAX.Byte, CltPmbusCommand.VOUT_MAX.Description, 1.3);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_MARGIN_HIGH.Byte, CltPmbusCommand.VOUT_MARGIN_HIGH.Description, 0.8);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_MARGIN_LOW.Byte, CltPmbusCommand.VOUT_MARGIN_LOW.Description, 0.725);
            // Switching frequency default of 500, the same value the Ltm4683 set uses.
            cmds.replaceDatasheetInfo(CltPmbusCommand.FREQUENCY_SWITCH.Byte, CltPmbusCommand.FREQUENCY_SWITCH.Description, 500d);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Byte, CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Description, 0.85);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Byte, CltPmbusCommand.VOUT_OV_WARN_LIMIT.Description, 0.825);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Byte, CltPmbusCommand.VOUT_UV_WARN_LIMIT.Description, 0.725);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Byte, CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Description, 0.7);
            // The overcurrent warning (35) sits 7 below the fault (42), so a rising current
            // crosses the warning first. Keep warn below fault if either changes.
            cmds.replaceDatasheetInfo(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Byte, CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Description, 42d);
            cmds.replaceDatasheetInfo(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Byte, CltPmbusCommand.IOUT_OC_WARN_LIMIT.Description, 35d);

            // nominal DCR
            cmds.addDatasheetInfo(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Byte, CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Description, ChipInfo.GetNomDCRForMfrType(eMfrType.Ltm4682));
        }
    }




    /// <summary>
    /// Same structure as Ltm4682Commands, with lower output-voltage defaults and the gain looked up
    /// for eMfrType.Ltm4683.
    /// </summary>
    public class Ltm4683Commands : Obderen3884_G44Commands
    {

        /// <summary>
        /// Shared instance, created once by the static constructor below.
        /// </summary>
        private static Ltm4683Commands _instance;

        public Ltm4683Commands() { }

        static Ltm4683Commands()
        {
            _instance = new Ltm4683Commands();
        }

        public static Ltm4683Commands Instance => _instance;

        /// <summary>
        /// Calls the base builder first, then overwrites defaults, so the base entries exist before
        /// replaceDatasheetInfo runs on them.
        /// </summary>
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            base.myCreateCommandInfo(cmds);

            // The nominal 0.5 sits between margins of 0.45 and 0.55 (±0.05), and VOUT_MAX of 1.0
            // lies above every voltage limit set here.
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_COMMAND.Byte, CltPmbusCommand.VOUT_COMMAND.Description, 0.5);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_MAX.Byte, CltPmbusCommand.VOUT_MAX.Description, 1d);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_MARGIN_HIGH.Byte, CltPmbusCommand.VOUT_MARGIN_HIGH.Description, 0.55);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_MARGIN_LOW.Byte, CltPmbusCommand.VOUT_MARGIN_LOW.Description, 0.45);
            cmds.replaceDatasheetInfo(CltPmbusCommand.FREQUENCY_SWITCH.Byte, CltPmbusCommand.FREQUENCY_SWITCH.Description, 500d);
            // The OV limits keep the same 0.85/0.825 values as the Ltm4682 set, even though the
            // nominal here is 0.5, not 0.75.
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Byte, CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Description, 0.85);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Byte, CltPmbusCommand.VOUT_OV_WARN_LIMIT.Description, 0.825);
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Byte, CltPmbusCommand.VOUT_UV_WARN_LIMIT.Description, 0.45);
            // UV fault 0.425 is below UV warn 0.45, so a falling output crosses the warning first.
            cmds.replaceDatasheetInfo(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Byte, CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Description, 0.425);
            cmds.replaceDatasheetInfo(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Byte, CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Description, 42d);
            cmds.replaceDatasheetInfo(CltPmbusCommand.IOUT_OC_WARN_LIMIT.Byte, CltPmbusCommand.IOUT_OC_WARN_LIMIT.Description, 35d);

            // The gain default is looked up at build time from ChipInfo rather than fixed here.
            cmds.addDatasheetInfo(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Byte, CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Description, ChipInfo.GetNomDCRForMfrType(eMfrType.Ltm4683));

        }

    }




    /// <summary>
    /// Command set whose command list is trimmed and extended in its constructor and whose defaults
    /// come from a lazily built table.
    /// </summary>
    public class Ltm4685Commands : Obderen3886CommandsBase
    {
        private static Ltm4685Commands _instance;
        /// <summary>
        /// Set to true at the end of myCreateCommandInfo.
        /// </summary>
        private bool _ranCreateCommandInfo = false;
        /// <summary>
        /// Null until datasheetInfo() is first called; after that it holds the table every lookup
        /// in this class uses.
        /// </summary>
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

        /// <summary>
        /// Creates the shared instance through the protected constructor, so the command-list
        /// changes below run once for Instance.
        /// </summary>
        static Ltm4685Commands()
        {
            _instance = new Ltm4685Commands();
        }

        /// <summary>
        /// base() runs before this body, so the removals and additions here act on whatever the
        /// base constructor set up.
        /// </summary>
        protected Ltm4685Commands()
            : base()
        {
            removeCommand( CltPmbusCommand.IOUT_CAL_GAIN );
            removeCommand( CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886 );
            removeCommand( CltPmbusCommand.MFR_READ_ICHIP_OBDEREN );
            removeCommand( CltPmbusCommand.MFR_IIN_PEAK_OBDEREN );
            removeCommand( CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN );
            removeCommand( CltPmbusCommand.MFR_PWM_COMP );
            removeCommand( CltPmbusCommand.MFR_RVIN );
            removeCommand( CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886 );
            removeCommand( CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886 );
            removeCommand( CltPmbusCommand.READ_PIN );

            // Added in place of the removed OBDEREN3886 forms of PWM mode, PWM config and
            // switching frequency, so each of those commands has exactly one variant available.
            addCommand( CltPmbusCommand.READ_DUTY_CYCLE );
            // Added alongside the PWM and frequency replacements; myCreateCommandInfo gives it a
            // default of 3.28.
            addCommand( CltPmbusCommand.MFR_READ_IIN_CHAN_FENVANIX );
            addCommand( CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887 );
            addCommand( CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887 );
            addCommand( CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3887 );
            addCommand( CltPmbusCommand.MFR_IIN_OFFSET_OBDEREN );
            addCommand( CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN );

            // MFR_MODEL is removed last, after all additions, so none of the added commands can
            // bring it back.
            removeCommand( CltPmbusCommand.MFR_MODEL );
        }

        /// <summary>
        /// Returns the instance created in the static constructor.
        /// </summary>
        public static Ltm4685Commands Instance => _instance;

        /// <summary>
        /// The high range tops out at 5.5 and the low range at 2.75, half of that.
        /// </summary>
        public override float maxHiRangeVout => 5.5f;
        public override float maxLoRangeVout => 2.75f;
        public override float maxLoRangeVoutMax => 2.75F;
        public override float maxHiRangeVoutMax => 5.5F;
        public override float maxVin => 20f;
        /// <summary>
        /// Reading this property builds the datasheet table on first use.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings => datasheetInfo().LtProdMappings;

        /// <summary>
        /// 2.5 is below maxLoRangeVout (2.75), so outputs from 2.5 to 2.75 fall within both range
        /// limits.
        /// </summary>
        protected override float minimumVoutInHiRange => 2.5f;

        /// <summary>
        /// Lookup by raw command byte; the CltPmbusCommand overload further down reads the same
        /// table.
        /// </summary>
        public override string GetDatasheetName( ushort cmd )
        {
            return datasheetInfo().GetDatasheetName( cmd );
        }

        /// <summary>
        /// Returns the default for one command on one page.
        /// </summary>
        protected override PmBusDataValue getDefaultValue( PagePropertyBag bag, CltPmbusCommand cmd )
        {
            // MFR_IOUT_CAL_GAIN_OBDEREN has no entry in myCreateCommandInfo, so this branch
            // supplies its default.
            if (cmd.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN))
            {
                // The default follows the MfrType stored in the page's bag, so pages with
                // different types get different gains. The value is encoded in the PMBus linear
                // format with a 5-bit exponent and an 11-bit mantissa.
                return PmBusDataValue.CreateLinearFloat5_11(ChipInfo.GetNomDCRForMfrType(bag.MfrType));
            }
            // Every other command is answered from the lazily built table.
            return datasheetInfo().GetDefaultValue( bag, cmd );
        }

        public override string GetDatasheetName( CltPmbusCommand cmd )
        {
            return datasheetInfo().GetDatasheetName( cmd );
        }

        /// <summary>
        /// Fills the defaults table and is passed as a callback to
        /// RegularCommandsWithXmlDatasheetInfo, so it runs when that object invokes it, not at
        /// construction. Unlike the two classes above, this builder has no base call.
        /// </summary>
        protected virtual void myCreateCommandInfo( XmlDrivenCommandsBase cmds )
        {
            cmds.addDatasheetInfo( CltPmbusCommand.OPERATION.Byte, CltPmbusCommand.OPERATION.Description, 0x80 );
            cmds.addDatasheetInfo( CltPmbusCommand.ON_OFF_CONFIG.Byte, CltPmbusCommand.ON_OFF_CONFIG.Description, 0x1f );
            cmds.addDatasheetInfo( CltPmbusCommand.WRITE_PROTECT.Byte, CltPmbusCommand.WRITE_PROTECT.Description, 0x0 );

            // Output defaults around a 1.0 nominal: margins 1.05 and 0.95 (±5%), warnings 1.075
            // and 0.925 (±7.5%) and faults 1.1 and 0.9 (±10%). Keep faults outside warnings.
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_COMMAND.Byte, CltPmbusCommand.VOUT_COMMAND.Description, 1d );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_MAX.Byte, CltPmbusCommand.VOUT_MAX.Description, 3.6299d, 3.6299d );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_MARGIN_HIGH.Byte, CltPmbusCommand.VOUT_MARGIN_HIGH.Description, 1.05d );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_MARGIN_LOW.Byte, CltPmbusCommand.VOUT_MARGIN_LOW.Description, 0.95d );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_TRANSITION_RATE.Byte, CltPmbusCommand.VOUT_TRANSITION_RATE.Description, 0.025d );

            // The frequency default is keyed to the OBDEREN3887 variant added in the constructor,
            // because the OBDEREN3886 form was removed there.
            cmds.addDatasheetInfo( CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3887.Byte, CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3887.Description, 500.0d );
            cmds.addDatasheetInfo( CltPmbusCommand.VIN_ON.Byte, CltPmbusCommand.VIN_ON.Description, 4.25d );
            // VIN_OFF (4) is 0.25 below VIN_ON (4.25), so input turn-on and turn-off do not share
            // one threshold.
            cmds.addDatasheetInfo( CltPmbusCommand.VIN_OFF.Byte, CltPmbusCommand.VIN_OFF.Description, 4 );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Byte, CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Description, 1.1d );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Byte, CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Description, 0x80 );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_OV_WARN_LIMIT.Byte, CltPmbusCommand.VOUT_OV_WARN_LIMIT.Description, 1.075d );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_UV_WARN_LIMIT.Byte, CltPmbusCommand.VOUT_UV_WARN_LIMIT.Description, 0.925d );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Byte, CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Description, 0.9d );
            cmds.addDatasheetInfo( CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Byte, CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Description, 0xb8 );
            // The replaceDatasheetInfo call at the end of this method overwrites this 22 with
            // 22.844, so editing the value here alone does not change the final default.
            cmds.addDatasheetInfo( CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Byte, CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Description, 22d );
            cmds.addDatasheetInfo( CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Byte, CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.IOUT_OC_WARN_LIMIT.Byte, CltPmbusCommand.IOUT_OC_WARN_LIMIT.Description, 16.75d );
            // OT fault 128 is above OT warning 125, so the warning comes first as temperature
            // rises.
            cmds.addDatasheetInfo( CltPmbusCommand.OT_FAULT_LIMIT.Byte, CltPmbusCommand.OT_FAULT_LIMIT.Description, 128d );
            cmds.addDatasheetInfo( CltPmbusCommand.OT_FAULT_RESPONSE.Byte, CltPmbusCommand.OT_FAULT_RESPONSE.Description, 0x80 );
            cmds.addDatasheetInfo( CltPmbusCommand.OT_WARN_LIMIT.Byte, CltPmbusCommand.OT_WARN_LIMIT.Description, 125d );

            cmds.addDatasheetInfo( CltPmbusCommand.UT_FAULT_LIMIT.Byte, CltPmbusCommand.UT_FAULT_LIMIT.Description, -45d );
            cmds.addDatasheetInfo( CltPmbusCommand.UT_FAULT_RESPONSE.Byte, CltPmbusCommand.UT_FAULT_RESPONSE.Description, 0x80 );
            cmds.addDatasheetInfo( CltPmbusCommand.VIN_OV_FAULT_LIMIT.Byte, CltPmbusCommand.VIN_OV_FAULT_LIMIT.Description, 6 );
            cmds.addDatasheetInfo( CltPmbusCommand.VIN_OV_FAULT_RESPONSE.Byte, CltPmbusCommand.VIN_OV_FAULT_RESPONSE.Description, 0x80 );
            // The input undervoltage warning, 4.0938, sits between VIN_OFF (4) and VIN_ON (4.25).
            cmds.addDatasheetInfo( CltPmbusCommand.VIN_UV_WARN_LIMIT.Byte, CltPmbusCommand.VIN_UV_WARN_LIMIT.Description, 4.0938d );
            cmds.addDatasheetInfo( CltPmbusCommand.IIN_OC_WARN_LIMIT.Byte, CltPmbusCommand.IIN_OC_WARN_LIMIT.Description, 15d );
            // POWER_GOOD_ON (0.93) is above POWER_GOOD_OFF (0.92), so the power-good state does
            // not switch back and forth on one threshold.
            cmds.addDatasheetInfo( CltPmbusCommand.POWER_GOOD_ON.Byte, CltPmbusCommand.POWER_GOOD_ON.Description, 0.93d );
            cmds.addDatasheetInfo( CltPmbusCommand.POWER_GOOD_OFF.Byte, CltPmbusCommand.POWER_GOOD_OFF.Description, 0.92d );
            cmds.addDatasheetInfo( CltPmbusCommand.TON_DELAY.Byte, CltPmbusCommand.TON_DELAY.Description, 0d );
            cmds.addDatasheetInfo( CltPmbusCommand.TON_RISE.Byte, CltPmbusCommand.TON_RISE.Description, 0x2 );
            cmds.addDatasheetInfo( CltPmbusCommand.TON_MAX_FAULT_LIMIT.Byte, CltPmbusCommand.TON_MAX_FAULT_LIMIT.Description, 0xa );
            cmds.addDatasheetInfo( CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Byte, CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Description, 0xb8 );

            cmds.addDatasheetInfo( CltPmbusCommand.TOFF_DELAY.Byte, CltPmbusCommand.TOFF_DELAY.Description, 0d );
            cmds.addDatasheetInfo( CltPmbusCommand.TOFF_FALL.Byte, CltPmbusCommand.TOFF_FALL.Description, 2.5d );
            cmds.addDatasheetInfo( CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Byte, CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Description, 0xc8 );

            cmds.addDatasheetInfo( CltPmbusCommand.STATUS_VOUT.Byte, CltPmbusCommand.STATUS_VOUT.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.STATUS_IOUT.Byte, CltPmbusCommand.STATUS_IOUT.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.STATUS_INPUT.Byte, CltPmbusCommand.STATUS_INPUT.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.STATUS_TEMPERATURE.Byte, CltPmbusCommand.STATUS_TEMPERATURE.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.STATUS_CML.Byte, CltPmbusCommand.STATUS_CML.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.STATUS_MFR_SPECIFIC.Byte, CltPmbusCommand.STATUS_MFR_SPECIFIC.Description, 0x11 );

            cmds.addDatasheetInfo( CltPmbusCommand.USER_DATA_00.Byte, CltPmbusCommand.USER_DATA_00.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.USER_DATA_01.Byte, CltPmbusCommand.USER_DATA_01.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.USER_DATA_02.Byte, CltPmbusCommand.USER_DATA_02.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.USER_DATA_03.Byte, CltPmbusCommand.USER_DATA_03.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.USER_DATA_04.Byte, CltPmbusCommand.USER_DATA_04.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_IOUT_PEAK.Byte, CltPmbusCommand.MFR_IOUT_PEAK.Description, 0d );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_VOUT_PEAK.Byte, CltPmbusCommand.MFR_VOUT_PEAK.Description, 0d );

            // These manufacturer entries use the OBDEREN3887 PWM variants and the input-current
            // entries added in the constructor. Each key must be a command that stays in the
            // command list.
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_CHAN_CONFIG.Byte, CltPmbusCommand.MFR_CHAN_CONFIG.Description, 0x1d );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_CONFIG_ALL.Byte, CltPmbusCommand.MFR_CONFIG_ALL.Description, 0x9 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_FAULT_PROPAGATE.Byte, CltPmbusCommand.MFR_FAULT_PROPAGATE.Description, 0x7993 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Byte, CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Description, 0xc3 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_FAULT_RESPONSE.Byte, CltPmbusCommand.MFR_FAULT_RESPONSE.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_RETRY_DELAY.Byte, CltPmbusCommand.MFR_RETRY_DELAY.Description, 350 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_RESTART_DELAY.Byte, CltPmbusCommand.MFR_RESTART_DELAY.Description, 200 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_ADC_CONTROL.Byte, CltPmbusCommand.MFR_ADC_CONTROL.Description, 0 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_IIN_OFFSET_OBDEREN.Byte, CltPmbusCommand.MFR_IIN_OFFSET_OBDEREN.Description, 0x8bca );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887.Byte, CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887.Description, 0x10 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC.Byte, CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC.Description, 3860 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_TEMP_1_GAIN.Byte, CltPmbusCommand.MFR_TEMP_1_GAIN.Description, 16302 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_TEMP_1_OFFSET.Byte, CltPmbusCommand.MFR_TEMP_1_OFFSET.Description, 0d );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_RAIL_ADDRESS.Byte, CltPmbusCommand.MFR_RAIL_ADDRESS.Description, 0x80 );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_ADDRESS.Byte, CltPmbusCommand.MFR_ADDRESS.Description, 0x4f );
            cmds.addDatasheetInfo( CltPmbusCommand.MFR_READ_IIN_CHAN_FENVANIX.Byte, CltPmbusCommand.MFR_READ_IIN_CHAN_FENVANIX.Description, 3.28d );

            // Runs after the first IOUT_OC_FAULT_LIMIT entry is added, so 22.844 is the value that
            // remains. This two-argument overload takes no description.
            cmds.replaceDatasheetInfo( CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Byte, 22.844d );

            _ranCreateCommandInfo = true;
        }
        /// <summary>
        /// Builds the table on the first call and returns the same object afterwards. Every name,
        /// default and mapping lookup in this class goes through it.
        /// </summary>
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            // The null check means the first caller creates the table and later callers reuse it.
            if ( _datasheetInfo == null )
            {
                // Passes this instance and myCreateCommandInfo, so the table is filled by this
                // class's builder.
                _datasheetInfo = new RegularCommandsWithXmlDatasheetInfo( myCreateCommandInfo, this, -12 );
            }
            return _datasheetInfo;
        }


    }

}
