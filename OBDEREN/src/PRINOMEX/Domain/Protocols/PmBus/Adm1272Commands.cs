/*
 * Holds the single shared description of a PMBus device command set whose command names carry the
 * ADM127X suffix. The base class reads it through overridden members. The constructor builds a
 * fixed, ordered command list and an empty design-rule list, and the same collections are handed
 * out by reference. getDefaultValue maps commands to default register words or bytes, and one of
 * them also depends on the page's manufacturer type. GetClearableInfo tells which commands are
 * cleared by a masked write, and with what values.
 */
using System;
using System.Collections.Generic;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

#pragma warning disable 660,661
namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Adm1272Commands : CommandsBase
    {
        /// <summary>
        /// Created eagerly when the type initializes; because the constructor is private, this is
        /// the only instance.
        /// </summary>
        private static Adm1272Commands _instance = new Adm1272Commands();

        /// <summary>
        /// setupDesignRules clears this list and adds nothing to it. DesignRules returns this same
        /// list object, so callers share it.
        /// </summary>
        private readonly List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        /// <summary>
        /// No code here adds entries; CustomCommandAttributes hands out this same dictionary, empty
        /// unless a caller fills it.
        /// </summary>
        private readonly Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        /// <summary>
        /// Insertion order below is the order callers see through Commands.
        /// </summary>
        private readonly List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private Adm1272Commands()
        {
            // Runs before the command list is filled; the two steps touch separate collections, so
            // their order does not matter.
            setupDesignRules();
            //Fixed commands
            this._commands.Add(CltPmbusCommand.CAPABILITY);
            this._commands.Add(CltPmbusCommand.PMBUS_REVISION);
            this._commands.Add(CltPmbusCommand.MFR_ID);
            this._commands.Add(CltPmbusCommand.MFR_MODEL);
            this._commands.Add(CltPmbusCommand.MFR_REVISION);
            this._commands.Add(CltPmbusCommand.MFR_DATE);

            //Required commands
            this._commands.Add(CltPmbusCommand.OPERATION_ADM127X);
            this._commands.Add(CltPmbusCommand.STATUS_BYTE);
            this._commands.Add(CltPmbusCommand.STATUS_WORD);
            this._commands.Add(CltPmbusCommand.STATUS_VOUT);
            this._commands.Add(CltPmbusCommand.STATUS_IOUT);
            this._commands.Add(CltPmbusCommand.STATUS_INPUT);
            this._commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            this._commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X);

            //Man Specif Required commands
            this._commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X);
            this._commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X);
            this._commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X);
            this._commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X);
            this._commands.Add(CltPmbusCommand.OT_WARN_LIMIT_ADM127X);
            this._commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X);
            this._commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X);
            this._commands.Add(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X);

            //Readback commands
            this._commands.Add(CltPmbusCommand.READ_VIN_ADM127X);
            this._commands.Add(CltPmbusCommand.READ_VOUT_ADM127X);
            this._commands.Add(CltPmbusCommand.READ_IOUT_ADM127X);
            this._commands.Add(CltPmbusCommand.READ_TEMP1_ADM127X);
            this._commands.Add(CltPmbusCommand.READ_PIN_ADM127X);

            // Peak registers; GetClearableInfo gives each of these five a masked-write clear.
            this._commands.Add(CltPmbusCommand.PEAK_VIN_ADM127X);
            this._commands.Add(CltPmbusCommand.PEAK_VOUT_ADM127X);
            this._commands.Add(CltPmbusCommand.PEAK_IOUT_ADM127X);
            this._commands.Add(CltPmbusCommand.PEAK_TEMP_ADM127X);
            this._commands.Add(CltPmbusCommand.PEAK_PIN_ADM127X);

            //Configuration commands
            this._commands.Add(CltPmbusCommand.PMON_CONTROL);
            this._commands.Add(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS);
            this._commands.Add(CltPmbusCommand.PMON_CONFIG_WORD);
            this._commands.Add(CltPmbusCommand.ALERT1_CONFIG);
            this._commands.Add(CltPmbusCommand.ALERT2_CONFIG);
            this._commands.Add(CltPmbusCommand.DEVICE_CONFIG_WORD);
            this._commands.Add(CltPmbusCommand.HYSTERESIS_LOW);
            this._commands.Add(CltPmbusCommand.HYSTERESIS_HIGH);
            this._commands.Add(CltPmbusCommand.STATUS_HYSTERESIS);
            this._commands.Add(CltPmbusCommand.STRT_UP_IOUT_LIM);
            this._commands.Add(CltPmbusCommand.READ_EIN_EXT_ADM127X);
            this._commands.Add(CltPmbusCommand.RESTART_TIME);
            this._commands.Add(CltPmbusCommand.STATUS_GPIO);
        }

        public override LtProdMappingsBase LtProdMappings {
            // Builds a fresh mapping object on every access, wrapping this instance, so nothing is
            // cached between reads.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LtProdMappingsFromComandsBase(this);}
        }
        public override List<DesignRuleCheckBase> DesignRules { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _designRules; } }
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _attributes; } }
        public override List<CltPmbusCommand> Commands { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _commands;} }

        /// <summary>
        /// Static accessor for the eagerly built singleton.
        /// </summary>
        public static Adm1272Commands Instance { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _instance; } }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // Status register case: a masked write with 0xFFFF passed as both numeric arguments to
            // ClearableInfo, addressed by the command's own code.
            if (cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1) || cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1))
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command);

            // Peak registers use 0x0000 as the first numeric argument instead of 0xFFFF, with the
            // same 0xFFFF second argument.
            if (cmd.Equals(CltPmbusCommand.PEAK_VIN_ADM127X) || cmd.Equals(CltPmbusCommand.PEAK_VOUT_ADM127X) || cmd.Equals(CltPmbusCommand.PEAK_IOUT_ADM127X) || cmd.Equals(CltPmbusCommand.PEAK_TEMP_ADM127X) || cmd.Equals(CltPmbusCommand.PEAK_PIN_ADM127X))
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0x0000, 0xFFFF, cmd.Command);

            // Null tells the caller the command has no clear method on this device.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {

            // These five limit commands default to 0xFFF (4095, the twelve low bits set).
            // VOUT_UV_WARN_LIMIT and VIN_UV_WARN_LIMIT are not listed, so they fall through to the
            // null at the end.
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X) || cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X) || cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X) || cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_ADM127X) || cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X))
                return PmBusDataValue.CreateWord(0xFFF);

            // 0x7FFF is the largest positive signed 16-bit value.
            if (cmd.Equals(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X))
                return PmBusDataValue.CreateWord(0x7FFF);
             
            // 0x80 sets only bit 7 of the byte.
            if (cmd.Equals(CltPmbusCommand.OPERATION_ADM127X))
                return PmBusDataValue.CreateByte(0x80);

            if (cmd.Equals(CltPmbusCommand.CAPABILITY))
                return PmBusDataValue.CreateByte(0xB0);

            if (cmd.Equals(CltPmbusCommand.PMBUS_REVISION))
                return PmBusDataValue.CreateByte(0x22);

            // Both PMON control commands share the same one-byte default of 0x01.
            if (cmd.Equals(CltPmbusCommand.PMON_CONTROL) || cmd.Equals(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS))
                return PmBusDataValue.CreateByte(0x01);

            if (cmd.Equals(CltPmbusCommand.PMON_CONFIG_WORD))
                return PmBusDataValue.CreateWord(0x0714);

            if (cmd.Equals(CltPmbusCommand.ALERT1_CONFIG) || cmd.Equals(CltPmbusCommand.ALERT2_CONFIG))
                return PmBusDataValue.CreateWord(0x0000);

            // This is the only default that depends on the page. For example, a bag whose MfrType
            // is Adm1273 gets 0x8, while any other manufacturer type gets 0xD.
            if (cmd.Equals(CltPmbusCommand.DEVICE_CONFIG_WORD))
            {
                if (bag.MfrType == eMfrType.Adm1272 || bag.MfrType == eMfrType.Adm1273)
                    return PmBusDataValue.CreateWord(0x8);

                return PmBusDataValue.CreateWord(0xD);
            }

            // Only the high hysteresis has a default, 0xFFFF; HYSTERESIS_LOW falls through to
            // null.
            if (cmd.Equals(CltPmbusCommand.HYSTERESIS_HIGH))
                return PmBusDataValue.CreateWord(0xFFFF);

            if (cmd.Equals(CltPmbusCommand.STRT_UP_IOUT_LIM))
                return PmBusDataValue.CreateWord(0xF);

            // 0x64 is 100 in decimal.
            if (cmd.Equals(CltPmbusCommand.RESTART_TIME))
                return PmBusDataValue.CreateByte(0x64);

            // Any command not matched above has no default, including the status, read and peak
            // commands.
            return null;
        }


        /// <summary>
        /// Rebuilds the design-rule list, which ends up empty because no rule is added after the
        /// clear.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void setupDesignRules()
        {
            // Clearing first means a repeated call starts from an empty list instead of appending
            // to it.
            this._designRules.Clear();
        }

        /// <summary>
        /// Linear scan that compares with Equals and returns true on the first match. An empty
        /// array returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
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
