/*
 * Describes a device's command set by building on the Rev11 set. createCommandInfo takes the
 * inherited command list, adds input-side and energy commands, and drops one inherited command. It
 * then replaces the whole datasheet table with this part's own entries. One shared instance is
 * built by the static constructor and reached through Instance. GetClearableInfo marks only the
 * three energy readings as clearable, each through a masked read-modify-write of MFR_EIN_CONFIG,
 * and LtProdMappings hands out an XML-driven mapping bound to this command set.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen2975Commands : Obderen2974Rev11Commands
    {
        /// <summary>
        /// Set in the static constructor, which the runtime runs before the first use of Instance,
        /// so the getter never returns it unset.
        /// </summary>
        private static Obderen2975Commands _instance;

        static Obderen2975Commands()
        {
            _instance = new Obderen2975Commands();
        }

        /// <summary>
        /// Protected, so outside code goes through Instance while subclasses can still chain to it.
        /// </summary>
        protected Obderen2975Commands() : base()
        {
        }

        /// <summary>
        /// Each get builds a new mapping object around this command set, so reading the property
        /// twice gives two distinct objects, not a cached one.
        /// </summary>
        public override OBDEREN.PRINOMEX.Workspace.LtProdMappingsBase LtProdMappings
        {
            get
            {
                return new OBDEREN.PRINOMEX.Workspace.LtProdMappingsXmlDrivenBase(this);
            }
        }

        /// <summary>
        /// Hides the inherited Instance, so a call made through an Obderen2974Rev11Commands-typed
        /// expression still returns the parent's singleton, not this one.
        /// </summary>
        new public static Obderen2975Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Replaces the inherited lookup and never calls the base version, so only the three energy
        /// commands get a result here.
        /// </summary>
        public override FieldValuePair.IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // For example, MFR_EIN_WATTS yields MaskedReadWriteModify with both numeric arguments
            // 0, aimed at MFR_EIN_CONFIG's command byte; READ_PIN falls through to null.
            if (cmd.Equals(CltPmbusCommand.MFR_EIN_TIME) || cmd.Equals(CltPmbusCommand.MFR_EIN_WATTS) || cmd.Equals(CltPmbusCommand.MFR_EIN))
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedReadWriteModify, 0, 0, CltPmbusCommand.MFR_EIN_CONFIG.Command);

            // Null is returned rather than an exception for any other command, so callers must
            // handle it.
            return null;
        }

        /// <summary>
        /// The base call must come first, because it fills _commands with the Rev11 list; the adds
        /// below then extend that list, and the Remove below has an inherited entry to drop.
        /// </summary>
        protected override void createCommandInfo()
        {
            base.createCommandInfo();
            // Adds the input power and current readings, their peak and minimum trackers, the
            // input current calibration, and the three energy readings that GetClearableInfo
            // treats as clearable.
            _commands.Add(CltPmbusCommand.READ_PIN);

            _commands.Add(CltPmbusCommand.READ_IIN);
            _commands.Add(CltPmbusCommand.MFR_IIN_PEAK);
            _commands.Add(CltPmbusCommand.MFR_IIN_MIN);
            _commands.Add(CltPmbusCommand.MFR_PIN_PEAK);
            _commands.Add(CltPmbusCommand.MFR_PIN_MIN);
            _commands.Add(CltPmbusCommand.MFR_IIN_CAL_GAIN);
            _commands.Add(CltPmbusCommand.MFR_IIN_CAL_GAIN_TC);
            _commands.Add(CltPmbusCommand.MFR_EIN);
            _commands.Add(CltPmbusCommand.MFR_EIN_WATTS);
            _commands.Add(CltPmbusCommand.MFR_EIN_TIME);

            // Adds the extended command and data access commands, plus MFR_EIN_CONFIG, the
            // register that the energy clear path writes through.
            _commands.Add(CltPmbusCommand.MFR_COMMAND_PLUS_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_DATA_PLUS0_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_DATA_PLUS1_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_EIN_CONFIG);

            // Runs after the adds, and none of them put this command back, so it is absent from
            // this part's final command set.
            _commands.Remove(CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN);

            // Discards every datasheet entry the parent built, so after this method the table
            // holds exactly the entries added below.
            _datasheetInfo.Clear();
            // Each entry pairs a command byte and a display name with a default, given either as a
            // raw UInt16 word or as a double, which picks the matching addDatasheetInfo overload.
            addDatasheetInfo((byte)0x01, "VOUT_OV_FAULT_LIMIT", (UInt16)0);
            addDatasheetInfo((byte)0x02, "VOUT_OV_FAULT_RESPONSE", (UInt16)0x1E);
            addDatasheetInfo((byte)0x10, "OPERATION", (UInt16)0);
            addDatasheetInfo((byte)0x21, "VOUT_MODE", 1.0);
            addDatasheetInfo((byte)0x24, "VOUT_MAX", 4.0);
            addDatasheetInfo((byte)0x25, "VOUT_MARGIN_HIGH", 1.05);
            addDatasheetInfo((byte)0x26, "VOUT_MARGIN_LOW", 0.95);
            addDatasheetInfo((byte)0x35, "VIN_ON", 10.0);
            addDatasheetInfo((byte)0x36, "VIN_OFF", 9.0);
            addDatasheetInfo((byte)0x38, "IOUT_CAL_GAIN", 1.0);
            addDatasheetInfo((byte)0x40, "VOUT_OV_FAULT_LIMIT", 1.1);
            addDatasheetInfo((byte)0x41, "VOUT_OV_FAULT_RESPONSE", (UInt16)0x80);
            addDatasheetInfo((byte)0x42, "VOUT_OV_WARN_LIMIT", 1.075);
            addDatasheetInfo((byte)0x43, "VOUT_UV_WARN_LIMIT", 0.925);
            addDatasheetInfo((byte)0x44, "VOUT_UV_FAULT_LIMIT", 0.9);
            addDatasheetInfo((byte)0x45, "VOUT_UV_FAULT_RESPONSE", (UInt16)0x7F);
            addDatasheetInfo((byte)0x46, "IOUT_OC_FAULT_LIMIT", 10.0);
            addDatasheetInfo((byte)0x47, "IOUT_OC_FAULT_RESPONSE", (UInt16)0x00);
            addDatasheetInfo((byte)0x4A, "IOUT_OC_WARN_LIMIT", 5.0);
            addDatasheetInfo((byte)0x4B, "IOUT_UC_FAULT_LIMIT", -1.0);
            addDatasheetInfo((byte)0x4C, "IOUT_UC_FAULT_RESPONSE", (UInt16)0x00);
            addDatasheetInfo((byte)0x4F, "OT_FAULT_LIMIT", 65.0);
            addDatasheetInfo((byte)0x50, "OT_FAULT_RESPONSE", (UInt16)0xB8);
            addDatasheetInfo((byte)0x51, "OT_WARN_LIMIT", 60.0);

            // The entries continue in ascending command-code order up through the USER_DATA and
            // manufacturer codes from 0xB0.
            addDatasheetInfo((byte)0x52, "IIN_OC_WARN_LIMIT", 0.0);
            addDatasheetInfo((byte)0x53, "TON_DELAY", -5.0);
            addDatasheetInfo((byte)0x54, "TON_RISE", (UInt16)0xB8);
            addDatasheetInfo((byte)0x55, "TON_MAX_FAULT_LIMIT", 15.0);
            addDatasheetInfo((byte)0x56, "TON_MAX_FAULT_RESPONSE", (UInt16)0x80);
            addDatasheetInfo((byte)0x57, "TOFF_DELAY", 14.0);
            addDatasheetInfo((byte)0x58, "TOFF_FALL", 0.0);
            addDatasheetInfo((byte)0x59, "TOFF_MAX_WARN_LIMIT", 0.0);
            addDatasheetInfo((byte)0x5A, "POUT_OP_FAULT_LIMIT", (UInt16)0);
            addDatasheetInfo((byte)0x5E, "POUT_OP_WARN_LIMIT", 0.96);
            addDatasheetInfo((byte)0x5F, "PIN_OP_WARN_LIMIT", 0.94);
            addDatasheetInfo((byte)0x60, "SYNC_CONFIG", 1.0);
            addDatasheetInfo((byte)0x61, "TEMPERATURE_1 RATIO_BIAS", 10.0);
            addDatasheetInfo((byte)0x62, "INTERNAL_TEMP_OFFSET", 15.0);
            addDatasheetInfo((byte)0x63, "UT_FAULT_LIMIT", (UInt16)0xB8);
            addDatasheetInfo((byte)0x64, "UT_FAULT_RESPONSE", 1.0);
            addDatasheetInfo((byte)0xB0, "USER_DATA_00", (UInt16)0x0);
            addDatasheetInfo((byte)0xB1, "USER_DATA_01", (UInt16)0x0);
            addDatasheetInfo((byte)0xB2, "USER_DATA_02", (UInt16)0x00);
            addDatasheetInfo((byte)0xB3, "USER_DATA_03", (UInt16)0x0);
            addDatasheetInfo((byte)0xB4, "USER_DATA_04", (UInt16)0x0);
            addDatasheetInfo((byte)0xB9, "MFR_IOUT_PEAK", 0.0);
            addDatasheetInfo((byte)0xBA, "MFR_IOUT_MIN", 0.0);
            addDatasheetInfo((byte)0xC1, "MFR_PIN_PEAK", (UInt16)0x00);
            addDatasheetInfo((byte)0xC3, "MFR_PIN_MIN", (UInt16)0x00);
            addDatasheetInfo((byte)0xD0, "MFR_IIN_CAL_GAIN", (UInt16)0x80);
            addDatasheetInfo((byte)0xD1, "MFR_IIN_CAL_GAIN_TC", (UInt16)0xF7B);
            addDatasheetInfo((byte)0xD2, "MFR_IIN_CAL_GAIN_TAU_INV", (UInt16)0x0);
            addDatasheetInfo((byte)0xD3, "MFR_IIN_CAL_GAIN_THETA", (UInt16)0x0);
            addDatasheetInfo((byte)0xD4, "MFR_VOUT_PEAK", (UInt16)0x0);
            addDatasheetInfo((byte)0xD5, "MFR_VOUT_MIN", (UInt16)0x0);
            addDatasheetInfo((byte)0xD6, "MFR_FAULTB1_RESPONSE", (UInt16)0x0);
            addDatasheetInfo((byte)0xD9, "MFR_TEMPERATURE_1_GAIN", (UInt16)0x00);
            addDatasheetInfo((byte)0xDA, "MFR_TEMPERATURE_1_OFFSET", (UInt16)0x0);
            addDatasheetInfo((byte)0xDB, "MFR_RETRY_DELAY", 200.0);
            addDatasheetInfo((byte)0xDC, "MFR_RESTART_DELAY", 400.0);
            addDatasheetInfo((byte)0xE0, "MFR_DAC", (UInt16)0x0);
            addDatasheetInfo((byte)0xE1, "MFR_POWERGOOD_ASSERTION_DELAY", 100.0);
            addDatasheetInfo((byte)0xE2, "MFR_WATCHDOG_T_FIRST", 0.0);
            addDatasheetInfo((byte)0xE3, "MFR_WATCHDOG_T", 0.0);
            addDatasheetInfo((byte)0xE4, "MFR_PAGE_FF_MASK", (UInt16)0x0F);
            addDatasheetInfo((byte)0xE6, "MFR_I2C_BASE_ADDRESS", (UInt16)0x5C);
            addDatasheetInfo((byte)0xE8, "MFR_0xE8", 1.0);
            addDatasheetInfo((byte)0xE9, "MFR_VOUT_DISCHARGE_THRESHOLD", 2.0);
            // Entries with the OBDEREN2975 suffix give raw UInt16 defaults, except the last one,
            // which is given as a double.
            addDatasheetInfo((byte)0xF6, "MFR_CONFIG_ALL_OBDEREN2975", (UInt16)0x0);
            addDatasheetInfo((byte)0xF7, "MFR_PWM_CONFIG", (UInt16)0x7);
            addDatasheetInfo((byte)0xF8, "MFR_IIN_GAIN_CORRECTION_OBDEREN2975", (UInt16)0x4000);
            addDatasheetInfo((byte)0xF9, "MFR_IOUT_GAIN_CORRECTION_OBDEREN2975", 0.0);
        }
    }
}
