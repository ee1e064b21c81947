/*
 * Defines one shared, ready-built command set for a PMBus device, reached through Instance. The
 * constructor fills the command list once, in a fixed order, and leaves the design-rule list
 * empty. The overrides then answer per-command questions from the base class: which commands are
 * supported, how certain registers are cleared, and what reset value a register starts with. Both
 * lookups test commands in sequence and return null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Design;
using NPlot;
using Prodige.Drawing;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;


namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Adm1275Commands:CommandsBase
    {
        /// <summary>
        /// Built during type initialization, so the private constructor runs once, and every read
        /// of Instance returns this same object and the same lists.
        /// </summary>
        static private Adm1275Commands _instance = new Adm1275Commands();
        /// <summary>
        /// Instance field initializers run before the base constructor and the constructor body, so
        /// these collections already exist when the constructor fills them.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        /// <summary>
        /// Callers enumerating Commands see the order of the Add calls in the constructor.
        /// </summary>
        private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        #region Construction

        private Adm1275Commands()
            : base()
        {
            // Runs before any command is added; it only empties _designRules, so DesignRules
            // starts out as an empty list.
            setupDesignRules();
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.OPERATION_ADM127X);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_ADM127X);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.IOUT_WARN2_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_VIN_ADM127X);
            _commands.Add(CltPmbusCommand.READ_VOUT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_IOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_VIN_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_VOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_IOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PMON_CONTROL);
            _commands.Add(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS);
            _commands.Add(CltPmbusCommand.PMON_CONFIG_BYTE);
            _commands.Add(CltPmbusCommand.ALERT1_CONFIG);
            _commands.Add(CltPmbusCommand.ALERT2_CONFIG);
            _commands.Add(CltPmbusCommand.DEVICE_CONFIG_BYTE);
        }

        #endregion

        #region Properties
		
        /// <summary>
        /// Creates a new mapping object on each read and passes it this command set, so two reads
        /// return two distinct objects.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            get
            {
                return new LtProdMappingsFromComandsBase(this);
            }
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so a caller that adds to it changes the
        /// list held by the shared instance.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            get
            {
                return _designRules;
            }
        }

		/// <summary>
		/// Nothing in this class adds entries, so the dictionary stays empty unless a caller fills
		/// it through this reference.
		/// </summary>
		public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get
            {
                return _attributes;
            }
        }

        public override List<CltPmbusCommand> Commands
        {
            get
            {
                return _commands;
            }
		}

        static public Adm1275Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns clearing details for status and peak registers; both branches use
        /// MaskedWriteValue and carry cmd.Command.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // Differs from the peak branch only in the second argument: 0xFFFF here, 0x0000 there.
            if (cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1) ||
                cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1))
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command);

            // Covers five peak readings, including PEAK_TEMP_ADM127X and PEAK_PIN_ADM127X, which
            // the constructor does not add to Commands.
            if (cmd.Equals(CltPmbusCommand.PEAK_VIN_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_VOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_IOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_TEMP_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_PIN_ADM127X))
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0x0000, 0xFFFF, cmd.Command);

            // Every other command, for example STATUS_BYTE or READ_VIN_ADM127X, gets null.
            return null;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Checks run top to bottom and the first match returns, so moving a command into an
        /// earlier group changes its default. Limits and alert configs are created as words and
        /// control or config registers as bytes; for example, OPERATION_ADM127X yields a byte of
        /// 0x80.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // For example, VIN_OV_WARN_LIMIT_ADM127X matches this group and returns the word
            // 0x0FFF.
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT_ADM127X))
                return PmBusDataValue.CreateWord(0x0FFF);
            if (cmd.Equals(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X))
                return PmBusDataValue.CreateWord(0x7FFF);
            if (cmd.Equals(CltPmbusCommand.IOUT_WARN2_LIMIT_ADM127X))
                return PmBusDataValue.CreateWord(0x0000);
            if (cmd.Equals(CltPmbusCommand.OPERATION_ADM127X))
                return PmBusDataValue.CreateByte(0x80);
            if (cmd.Equals(CltPmbusCommand.CAPABILITY))
                return PmBusDataValue.CreateByte(0xB0);
            if (cmd.Equals(CltPmbusCommand.PMBUS_REVISION))
                return PmBusDataValue.CreateByte(0x11);
            if (cmd.Equals(CltPmbusCommand.PMON_CONTROL) ||
                cmd.Equals(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.PMON_CONFIG_BYTE))
                return PmBusDataValue.CreateByte(0x2C);
            if (cmd.Equals(CltPmbusCommand.ALERT1_CONFIG))
                return PmBusDataValue.CreateWord(0x0000);
            if (cmd.Equals(CltPmbusCommand.ALERT2_CONFIG))
                return PmBusDataValue.CreateWord(0x8000);
            if (cmd.Equals(CltPmbusCommand.DEVICE_CONFIG_BYTE))
                return PmBusDataValue.CreateByte(0x00);
            if (cmd.Equals(CltPmbusCommand.HYSTERESIS_HIGH))
                return PmBusDataValue.CreateWord(0xFFFF);
            if (cmd.Equals(CltPmbusCommand.STRT_UP_IOUT_LIM))
                return PmBusDataValue.CreateWord(0x000F);
            // Commands without a branch, such as MFR_ID or the READ_ and PEAK_ readings, return
            // null.
            return null;
        }

        #endregion

        #region Private Methods

        private void setupDesignRules()
        {
            _designRules.Clear();
        }

        /// <summary>
        /// Scans the array linearly with Equals and returns true at the first match; an empty array
        /// gives false, and a null array throws on array.Length.
        /// </summary>
        private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
        {
            for (int i = 0; i < array.Length; i++)
			{
                CltPmbusCommand c=array[i];
                if (c.Equals(cmdToFind))
                    return true;
            }
            return false;
        }

        #endregion
    }

}
