/*
 * Defines one shared command set for a second PMBus device variant, in the same shape as
 * Adm1275Commands. Its list adds the PIN limit, READ_PIN, PEAK_PIN and READ_EIN_EXT entries and
 * omits ALERT1_CONFIG. Several defaults also differ: PMBUS_REVISION, PMON_CONTROL and
 * PMON_CONFIG_BYTE. The constructor fills the list once, the overrides answer per-command clearing
 * and default-value questions, and both lookups fall through to null for unmatched commands.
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
    public class Adm1276Commands:CommandsBase
    {
        /// <summary>
        /// Initialized with the type, so only one instance is built; Instance hands out that
        /// object, and every caller shares its collections.
        /// </summary>
        static private Adm1276Commands _instance = new Adm1276Commands();
        /// <summary>
        /// These initializers run before base() and the constructor body, which is why the
        /// constructor can add to _commands without a null check.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        #region Construction

        /// <summary>
        /// Being private, this constructor leaves Instance as the only way to get an object of this
        /// type.
        /// </summary>
        private Adm1276Commands()
            : base()
        {

            // Clears the design-rule list before the commands are registered; it adds no rules.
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
            _commands.Add(CltPmbusCommand.PIN_OP_WARN_LIMIT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_VIN_ADM127X);
            _commands.Add(CltPmbusCommand.READ_VOUT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_IOUT_ADM127X);
            _commands.Add(CltPmbusCommand.READ_PIN_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_VIN_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_VOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_IOUT_ADM127X);
            _commands.Add(CltPmbusCommand.PEAK_PIN_ADM127X);
            _commands.Add(CltPmbusCommand.PMON_CONTROL);
            _commands.Add(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS);
            _commands.Add(CltPmbusCommand.PMON_CONFIG_BYTE);
            _commands.Add(CltPmbusCommand.ALERT2_CONFIG);
            _commands.Add(CltPmbusCommand.DEVICE_CONFIG_BYTE);
            // The last entry added, so it is also the last one seen when enumerating Commands.
            _commands.Add(CltPmbusCommand.READ_EIN_EXT_ADM127X);
        }

        #endregion

        #region Properties
		
        public override LtProdMappingsBase LtProdMappings
        {
            get
            {
                // A fresh mapping object is constructed on each get, with this command set passed
                // in.
                return new LtProdMappingsFromComandsBase(this);
            }
        }

        public override List<DesignRuleCheckBase> DesignRules
        {
            get
            {
                // Hands back the live list, so changes a caller makes remain visible through the
                // singleton.
                return _designRules;
            }
        }

		public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get
            {
                // Left empty here; any entries must come from code holding this reference.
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

        static public Adm1276Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns clearing details for MFR_SYSTEM_STATUS1 and the peak readings, each as a
        /// MaskedWriteValue tied to cmd.Command.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            if (
                cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1) ||
                cmd.Equals(CltPmbusCommand.MFR_SYSTEM_STATUS1))
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command);
            // PEAK_TEMP_ADM127X is tested here although the constructor does not list it. The
            // casts to ushort make the two literal arguments explicit 16-bit values.
            if (cmd.Equals(CltPmbusCommand.PEAK_VIN_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_VOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_IOUT_ADM127X) ||
                cmd.Equals(CltPmbusCommand.PEAK_TEMP_ADM127X)|| 
                cmd.Equals(CltPmbusCommand.PEAK_PIN_ADM127X)
                )
                return new ClearableInfo(eClearMethod.MaskedWriteValue, (ushort)0x0000, (ushort)0xFFFF, cmd.Command);

            // Any command not matched above, for example STATUS_WORD, returns null.
            return null;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The first matching branch wins. Word defaults go to the limit, hysteresis and
        /// alert-config registers, and byte defaults to the control and config registers.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (
                cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT_ADM127X) ||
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
            // Returns 0x22 here, where Adm1275Commands returns 0x11.
            if (cmd.Equals(CltPmbusCommand.PMBUS_REVISION))
                return PmBusDataValue.CreateByte(0x22);
            // Both PMON_CONTROL and its live-status command share the byte default 0x01.
            if (cmd.Equals(CltPmbusCommand.PMON_CONTROL) ||
                cmd.Equals(CltPmbusCommand.PMON_CONTROL_LIVE_STATUS))
                return PmBusDataValue.CreateByte(0x01);
            if (cmd.Equals(CltPmbusCommand.PMON_CONFIG_BYTE))
                return PmBusDataValue.CreateByte(0xAF);
            // ALERT1_CONFIG still gets a default even though the constructor does not add it to
            // Commands.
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
            // For example, MFR_MODEL or READ_PIN_ADM127X reaches this line and returns null.
            return null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Leaves _designRules empty, so DesignRules reports no rules for this device.
        /// </summary>
        private void setupDesignRules()
        {
            _designRules.Clear();
        }

        /// <summary>
        /// Walks the array from index 0 and stops at the first element that Equals cmdToFind; an
        /// empty array returns false, and a null array throws when Length is read.
        /// </summary>
        private bool commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
        {
            for (int i = 0; i < array.Length; i++)
            {
                CltPmbusCommand c = array[i];
                if (c.Equals(cmdToFind))
                    return true;
            }
            return false;
        }

		#endregion
    }

}
