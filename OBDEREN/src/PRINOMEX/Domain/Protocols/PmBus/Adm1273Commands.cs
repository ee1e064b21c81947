/*
 * A single shared instance describes the PMBus command set for one family of hot-swap devices. Its
 * constructor fills a fixed, ordered command list, which Commands hands out by reference.
 * getDefaultValue gives a byte or word default for selected commands, GetClearableInfo says how
 * peak and status registers are cleared, and both return null for any other command. The design
 * rule list and the custom attribute dictionary start empty, and the properties return those same
 * collections. LtProdMappings builds a fresh mapping object from this instance on every read.
 */
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using System;
using System.Collections.Generic;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Adm1273Commands : CommandsBase
    {
        /// <summary>
        /// Created once when the type is first used. The constructor is private, so Instance is the
        /// only way to reach this object.
        /// </summary>
        private static Adm1273Commands _instance = new Adm1273Commands();

        /// <summary>
        /// Returned by reference through DesignRules, so anything a caller adds changes the state
        /// of the shared singleton.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        /// <summary>
        /// Nothing here adds entries, so CustomCommandAttributes returns an empty dictionary unless
        /// a caller fills it through the returned reference.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        private List <CltPmbusCommand> _commands = new List <CltPmbusCommand>();
        #region =================== CONSTRUCTORS ===================

        /// <summary>
        /// Design rules are reset before the commands are listed. Nothing checks for duplicate
        /// commands.
        /// </summary>
        private Adm1273Commands() : base()
        {
            setupDesignRules();

            // The order of these Add calls is the order callers see in Commands.
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.MFR_DATE);
            _commands.Add(CltPmbusCommand.OPERATION_ADM127X);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_VIN_ADM127X);
            _commands.Add(CltPmbusCommand.READ_VOUT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_IOUT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_TEMP1_ADM127X);
            _commands.Add(CltPmbusCommand.READ_PIN_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_VIN_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_VOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_IOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_TEMP_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_PIN_ADM127X);
            _commands.Add(CltPmbusCommand.PMON_CONTROL);
            _commands.Add(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS);
            _commands.Add(CltPmbusCommand.PMON_CONFIG_WORD);
            _commands.Add(CltPmbusCommand.ALERT1_CONFIG);
            _commands.Add(CltPmbusCommand.ALERT2_CONFIG);
            _commands.Add(CltPmbusCommand.DEVICE_CONFIG_WORD);
            _commands.Add(CltPmbusCommand.HYSTERESIS_LOW);
            _commands.Add(CltPmbusCommand.HYSTERESIS_HIGH);
            _commands.Add(CltPmbusCommand.STATUS_HYSTERESIS);
            _commands.Add(CltPmbusCommand.STRT_UP_IOUT_LIM);
            _commands.Add(CltPmbusCommand.READ_EIN_EXT_ADM127X);
            _commands.Add(CltPmbusCommand.RESTART_TIME);
            _commands.Add(CltPmbusCommand.STATUS_GPIO);
        }

        #endregion

        /// <summary>
        /// Each read builds a new mapping object over this instance, so two reads never return the
        /// same object.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings { get { return new LtProdMappingsFromComandsBase(this); } }

        public override List<DesignRuleCheckBase> DesignRules { get { return _designRules; } }
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes { get { return _attributes; } }

        public override List<CltPmbusCommand> Commands { get { return _commands; } }
        public static Adm1273Commands Instance { get { return _instance; } }

        /// <summary>
        /// Returns null for any command that matches neither branch, such as STATUS_WORD or any
        /// READ_ command.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1) || cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1))
            {
                // These commands require the 'Masked Write' to clear the flags since bit 0 was not a clearable flag but rather a flag we wished to pop to the user
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 65535, 65535, cmd.Command);
            }
            else if (cmd.Equals(CltPmbusCommand.PEAK_VIN_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_VOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_IOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_TEMP_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_PIN_ADM127X))
            {
                // The five peak registers share this clear method and differ from the status
                // branch only in the first number, 0 instead of 65535. For example,
                // PEAK_IOUT_ADM127X gets MaskedWriteValue, 0, 65535 and its own command code.
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0, 65535, cmd.Command);
            }
            else return null;
        }

        /// <summary>
        /// Returns a byte or a word depending on the command. It returns null for commands with no
        /// branch, for example STATUS_BYTE, READ_VIN_ADM127X, MFR_ID or VIN_UV_WARN_LIMIT_ADM127X.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X))
            {
                // These five limits share one word default. VOUT_UV_WARN_LIMIT_ADM127X and
                // VIN_UV_WARN_LIMIT_ADM127X are not in this group and fall through to null.
                return PmBusDataValue.CreateWord((ushort)0x0FFF);
            }
            else if (cmd.Equals(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X))
            {
                return PmBusDataValue.CreateWord((ushort)0x7FFF);
            }
            else if (cmd.Equals(CltPmbusCommand.OPERATION_ADM127X))
            {
                return PmBusDataValue.CreateByte((byte)0x80);
            }
            else if (cmd.Equals(CltPmbusCommand.CAPABILITY))
            {
                return PmBusDataValue.CreateByte((byte)0b10110000);
            }
            else if (cmd.Equals(CltPmbusCommand.PMBUS_REVISION))
            {
                return PmBusDataValue.CreateByte((byte)0b00100010);
            }
            else if (cmd.Equals(CltPmbusCommand.PMON_CONTROL) |
                cmd.Equals(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS))
            {
                return PmBusDataValue.CreateByte((byte)0b00000001);
            }
            else if (cmd.Equals(CltPmbusCommand.PMON_CONFIG_WORD))
            {
                return PmBusDataValue.CreateWord((ushort)0b0000011100010100);
            }
            else if (cmd.Equals(CltPmbusCommand.ALERT1_CONFIG) || cmd.Equals(CltPmbusCommand.ALERT2_CONFIG))
            {
                // Both alert configuration words default to zero.
                return PmBusDataValue.CreateWord((ushort)0x0000);
            }
            else if (cmd.Equals(CltPmbusCommand.DEVICE_CONFIG_WORD))
            {
                // This is the only branch that reads bag, so a null bag throws only for
                // DEVICE_CONFIG_WORD. Adm1272 and Adm1273 get 0b1000, and any other MfrType gets
                // 0b1101.
                if (bag.MfrType == eMfrType.Adm1272 || bag.MfrType == eMfrType.Adm1273)
                {
                    return PmBusDataValue.CreateWord((ushort)0b0000000000001000);
                }
                else
                {
                    return PmBusDataValue.CreateWord((ushort)0b0000000000001101);
                }
            }
            else if (cmd.Equals(CltPmbusCommand.HYSTERESIS_HIGH))
            {
                // HYSTERESIS_HIGH defaults to all ones. HYSTERESIS_LOW has no branch, so it
                // returns null.
                return PmBusDataValue.CreateWord((ushort)0xFFFF);
            }
            else if (cmd.Equals(CltPmbusCommand.STRT_UP_IOUT_LIM))
            {
                return PmBusDataValue.CreateWord((ushort)0b0000000000001111);
            }
            else if (cmd.Equals(CltPmbusCommand.RESTART_TIME))
            {
                // RESTART_TIME is a byte default, unlike the word-sized STRT_UP_IOUT_LIM above it.
                return PmBusDataValue.CreateByte((byte)0b01100100);
            }
            else
                return null;
        }

        /// <summary>
        /// Called from the constructor. It leaves the rule list empty, so DesignRules starts with
        /// no checks.
        /// </summary>
        private void setupDesignRules()
        {
            _designRules.Clear();
        }

        /// <summary>
        /// Scans the array linearly with Equals and returns on the first match. An empty array
        /// gives false, and a null array throws in the foreach.
        /// </summary>
        private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
        {
            foreach (CltPmbusCommand c in array)
            {
                if (c.Equals(cmdToFind))
                    return true;
            }
            return false;
        }
    }
}
