/*
 * Describes the PMBus command set for one device model as a single shared instance built on
 * CommandsBase. The constructor first empties the design-rule list and then fills an ordered
 * command list, and the overridden properties hand back these same lists. Per-command defaults and
 * status-clear instructions come from if/else chains compared with Equals, and any command not
 * matched yields null. The custom attribute dictionary starts empty, and nothing shown here adds
 * to it.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Max16545Commands : CommandsBase
    {
        #region Protected Fields

        /// <summary>
        /// Created when the type is initialised, so the constructor, and through it the virtual
        /// addCommands, has already run by the time Instance is first read.
        /// </summary>
        private static Max16545Commands _instance = new Max16545Commands();

        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        /// <summary>
        /// Protected so a subclass that overrides addCommands can append to or replace entries;
        /// list order follows the order of the Add calls.
        /// </summary>
        protected List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        #endregion

        #region Public Properties

        public static Max16545Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Max16545Commands._instance; }
        }

        #endregion

        #region Methods

        #region Constructors

        /// <summary>
        /// Protected, so outside code reaches the object through Instance. Design rules are set up
        /// before commands are added. A subclass override of addCommands runs here, before that
        /// subclass's own constructor body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Max16545Commands()
        {
            setupDesignRules();
            addCommands();
        }        

        #endregion

        #region Public Methods

        #region Overriden Methods

        public override List<DesignRuleCheckBase> DesignRules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _designRules; }
        }

        /// <summary>
        /// Builds a new mapping object from this instance on every read, so two reads never return
        /// the same reference.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _attributes; }
        }

        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _commands; }
        }

        /// <summary>
        /// Linear search using Equals that stops at the first match. An empty array gives false,
        /// and a null array throws NullReferenceException when the foreach starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
        {
            foreach (CltPmbusCommand cmd in array)
            {
                if (cmd.Equals(cmdToFind))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Protected Virtual Methods

        /// <summary>
        /// Fills the command list in this exact order. A duplicate Add would appear twice, because
        /// List does not reject repeats.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void addCommands()
        {
            _commands.Add(CltPmbusCommand.OPERATION_REGMODEL);
            _commands.Add(CltPmbusCommand.CAPABILITY_REGMODEL);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.PIN_OP_WARN_LIMIT_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_VIN_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_IIN_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_VOUT_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_IOUT_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_PIN_REGMODEL);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.PEAK_VIN_MAX165XX);
            _commands.Add(CltPmbusCommand.PEAK_IOUT_MAX165XX);
            _commands.Add(CltPmbusCommand.PEAK_PIN_MAX165XX);
            _commands.Add(CltPmbusCommand.PEAK_TEMP_MAX165XX);            
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL);
            _commands.Add(CltPmbusCommand.CONFIG_MAX165XX);
            _commands.Add(CltPmbusCommand.CONFIG2_MAX165XX);
            _commands.Add(CltPmbusCommand.MFR_SPEC_HYSTL_MAX165XX);
            _commands.Add(CltPmbusCommand.MFR_SPEC_HYSTH_MAX165XX);
            _commands.Add(CltPmbusCommand.MFR_SPEC_HYST_STAT_MAX165XX);
            _commands.Add(CltPmbusCommand.MASK_STATUS_VOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_IOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_INPUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.MASK_STATUS_CML);
            _commands.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_REGMODEL);
            
        }
        #endregion

        /// <summary>
        /// Returns a default only for the commands tested below and null for everything else, so
        /// most listed commands, such as READ_VIN_REGMODEL or STATUS_WORD, have no default. For
        /// example, OPERATION_REGMODEL gives the byte 0x80, and OT_WARN_LIMIT_REGMODEL gives the
        /// word 1023.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.OPERATION_REGMODEL))
            {
                return PmBusDataValue.CreateByte(0x80);
            }
            else if (cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT_REGMODEL))
            {
                return PmBusDataValue.CreateWord(1023);
            }
            else if (cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_REGMODEL))
            {
                return PmBusDataValue.CreateWord(1023);
            }
            else if (cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_REGMODEL))
            {
                return PmBusDataValue.CreateWord(1023);
            }
            else if (cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT_REGMODEL))
            {
                return PmBusDataValue.CreateWord(1023);
            }
            else if (cmd.Equals(CltPmbusCommand.PIN_OP_WARN_LIMIT_REGMODEL))
            {
                // The two power-limit commands default to the full 16-bit word 0xFFFF, while the
                // other limits here use 1023.
                return PmBusDataValue.CreateWord(0xFFFF);
            }
            else if (cmd.Equals(CltPmbusCommand.PIN_OP_FAULT_LIMIT_MAX165XX))
            {
                return PmBusDataValue.CreateWord(0xFFFF);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_SPEC_HYSTL_MAX165XX))
            {
                return PmBusDataValue.CreateWord(1023);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_SPEC_HYSTH_MAX165XX))
            {
                return PmBusDataValue.CreateWord(1023);
            }
            return null;
        }

        /// <summary>
        /// Only these six status registers get clear information: a masked write with 0xff as both
        /// values, tagged with the command's own code. STATUS_BYTE and STATUS_WORD are not tested,
        /// so they return null like any other command.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.STATUS_VOUT) || 
                cmd.Equals(CltPmbusCommand.STATUS_CML) || 
                cmd.Equals(CltPmbusCommand.STATUS_INPUT) || 
                cmd.Equals(CltPmbusCommand.STATUS_IOUT) || 
                cmd.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL) ||
                cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL) )
            {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xff, 0xff, cmd.Command);
            }
            return null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only clears the list and adds no rules, so DesignRules reads as an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupDesignRules()
        {
            _designRules.Clear();
        }

        #endregion

        #endregion
    }
}
