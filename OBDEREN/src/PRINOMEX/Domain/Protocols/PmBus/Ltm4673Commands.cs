/*
 * Builds the command set for one device on top of the inherited command list. createCommandInfo
 * extends the base registration with extra input-current, input-power and energy commands, drops
 * one inherited command, and replaces all datasheet defaults with its own table. It then attaches
 * read-only and disabled attributes to four calibration commands. Those attributes come from the
 * fields of a nested static class, read by reflection and cached by name, and are stored in the
 * _commandAttributes dictionary that CustomCommandAttributes exposes. A single shared instance is
 * reached through Instance, and GetClearableInfo tells callers how the three energy commands are
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm4673Commands : Obderen2974Rev11Commands
    {
        /// <summary>
        /// Created once when the type initializes; the protected constructor keeps outside code
        /// from making more, though subclasses still can.
        /// </summary>
        private static Ltm4673Commands _instance = new Ltm4673Commands();

        #region Class Constructor

        protected Ltm4673Commands() : base()
        { }
        public override OBDEREN.PRINOMEX.Workspace.LtProdMappingsBase LtProdMappings
        {
            // Each read builds a new XML-driven mapping object around this command set, so a
            // caller that needs one stable object should keep its own reference.
            get { return new OBDEREN.PRINOMEX.Workspace.LtProdMappingsXmlDrivenBase(this); }
        }

        #endregion Class Constructor

        #region Class Properties

        public static Ltm4673Commands Instance
        {
            get { return _instance; }
        }
        #endregion Class Properties

        #region Class Methods

        /// <summary>
        /// Overrides the base answer entirely, so any command other than the three energy ones gets
        /// null here whatever the base class would return.
        /// </summary>
        public override OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IClearableInfo GetClearableInfo(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand cmd)
        {

            // The three energy readings are cleared by a masked read-modify-write of the
            // MFR_EIN_CONFIG register, passed by its command code. For example, MFR_EIN_WATTS gets
            // this ClearableInfo, while READ_PIN gets null.
            if (cmd.Equals(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_EIN_TIME) ||
                cmd.Equals(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_EIN_WATTS) ||
                cmd.Equals(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_EIN))
                return new OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.ClearableInfo(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.eClearMethod.MaskedReadWriteModify, 0, 0, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_EIN_CONFIG.Command);

            else
                return null;
        }

        protected override void createCommandInfo()
		{
            // The base list is built first so that the adds and the removal below act on top of
            // the inherited commands.
            base.createCommandInfo();
            // These extra commands cover input current and power readings with their peak and
            // minimum, input current calibration, energy accumulation and its config, and the
            // MFR_*_PLUS commands.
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
            _commands.Add(CltPmbusCommand.MFR_COMMAND_PLUS_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_DATA_PLUS0_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_DATA_PLUS1_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_EIN_CONFIG);
            // The removal comes after base registration, when the inherited list already exists.
            _commands.Remove(CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN);
            // Any datasheet defaults registered by the base class are discarded, so only the
            // entries added below exist for this device.
            _datasheetInfo.Clear();

            // Access/Registers
            addDatasheetInfo(0x01, "OPERATION", (UInt16)0);
            addDatasheetInfo(0x02, "ON_OFF_CONFIG", (UInt16)0x1E);
            addDatasheetInfo(0x10, "WRITE_PROTECT", (UInt16)0);

            // VOUT Command Defaults
            addDatasheetInfo(0x21, "VOUT_MODE", 4, new double[] { 1.0, 1.2, 1.8, 0.9 });
            addDatasheetInfo(0x24, "VOUT_COMMAND", 4, new double[] { 4.0, 6.0, 6.0, 4.0 });

            // Margin Limit Defaults
            addDatasheetInfo(0x25, "VOUT_MARGIN_HIGH", 4, new double[] { 1.05, 1.26, 1.89, 0.945 });
            addDatasheetInfo(0x26, "VOUT_MARGIN_LOW", 4, new double[] { 0.95, 1.14, 1.71, .855 });

            // Fault & Warning Limit Defaults
            addDatasheetInfo(0x35, "VOUT_OV_FAULT_LIMIT", 4.5 );
            addDatasheetInfo(0x36, "VOUT_OV_WARN_LIMIT", 4.4 );
            addDatasheetInfo(0x38, "VOUT_UV_FAULT_LIMIT", 1.0);

            addDatasheetInfo(0x40, "IOUT_OC_FAULT_LIMIT", 4, new double[] { 1.1, 1.32, 1.98, 0.99 });
            addDatasheetInfo(0x41, "IOUT_OC_LV_FAULT_LIMIT", (UInt16)0x80);
            addDatasheetInfo(0x42, "IOUT_OC_WARN_LIMIT", 4, new double[] { 1.07, 1.29, 1.94, 0.97 });

            addDatasheetInfo(0x43, "OT_FAULT_LIMIT", 4, new double[] { 0.93, 1.11, 1.67, 0.83 });
            addDatasheetInfo(0x44, "OT_WARN_LIMIT", 4, new double[] { 0.9, 1.08, 1.62, 0.81 });

            addDatasheetInfo(0x45, "POWER_GOOD_ON", (UInt16)0x007F);

            addDatasheetInfo(0x46, "VOUT_OV_FAULT_RESPONSE", 4, new double[] { 17.0, 8.0, 8.0, 17 });
            addDatasheetInfo(0x47, "VOUT_OV_WARN_RESPONSE", (UInt16)0);

            addDatasheetInfo(0x4a, "IOUT_OC_FAULT_RESPONSE", 4, new double[] { 13.0, 6.0, 6.0, 13 });
            addDatasheetInfo(0x4b, "IOUT_OC_LV_FAULT_RESPONSE", 4, new double[] { -3.0, -1.5, -1.5, -3.0 });
            addDatasheetInfo(0x4c, "IOUT_UC_FAULT_RESPONSE", (UInt16)0);

            addDatasheetInfo(0x4f, "OT_FAULT_RESPONSE", 128.0);

            addDatasheetInfo(0x50, "VIN_OV_FAULT_LIMIT", (UInt16)0x00b8);
            addDatasheetInfo(0x51, "VIN_OV_FAULT_RESPONSE", 125.0);
            addDatasheetInfo(0x52, "VIN_UV_FAULT_RESPONSE", -20.0);
            addDatasheetInfo(0x53, "IIN_OC_FAULT_LIMIT", -45.0);
            addDatasheetInfo(0x54, "TON_DELAY", (UInt16)0x00b8);
            addDatasheetInfo(0x55, "TON_RISE", 15.0);
            addDatasheetInfo(0x56, "TON_MAX_FAULT_LIMIT", (UInt16)0x0080);
            addDatasheetInfo(0x57, "TON_MAX_FAULT_RESPONSE", 14.0);
            addDatasheetInfo(0x58, "TOFF_DELAY", 0.0);
            addDatasheetInfo(0x59, "TOFF_FALL", 0.0);
            addDatasheetInfo(0x5a, "TOFF_MAX_WARN_LIMIT", (UInt16)0x0000);

            // time sequencing
            addDatasheetInfo(0x5E, "TON_RISE", 4, new double[] { 0.96, 1.15, 1.73, 0.86 });
            addDatasheetInfo(0x5F, "TON_MAXIMUM_FAULT_LIMIT", 4, new double[] { 0.94, 1.13, 1.69, 0.85 });
            addDatasheetInfo(0x60, "TON_MAXIMUM_FAULT_RESPONSE", 1.0);
            addDatasheetInfo(0x61, "TOFF_FALL", 10.0);
            addDatasheetInfo(0x62, "TOFF_MAXIMUM_WARNING_LIMIT", 15.0);

            addDatasheetInfo(0x63, "POUT_OP_FAULT_LIMIT", (UInt16)0x00b8);
            addDatasheetInfo(0x64, "POUT_OP_FAULT_RESPONSE", 1.0);

            addDatasheetInfo(0xb0, "STATUS_BYTE", (UInt16)0);
            addDatasheetInfo(0xb1, "STATUS_WORD", (UInt16)0);
            addDatasheetInfo(0xb2, "STATUS_VOUT", (UInt16)0);
            addDatasheetInfo(0xb3, "STATUS_IOUT", (UInt16)0);
            addDatasheetInfo(0xb4, "STATUS_INPUT", (UInt16)0);
            addDatasheetInfo(0xb9, "STATUS_TEMPERATURE", 0.0);
            addDatasheetInfo(0xba, "STATUS_CML", 0.0);

            addDatasheetInfo(0xc1, "MFR_PWRGD_EN", (UInt16)0);
            addDatasheetInfo(0xc3, "MFR_RESTART_DELAY", (UInt16)0);

            // Uses the same four-entry form, but with raw UInt16 words instead of doubles.
            addDatasheetInfo(0xd0, "MFR_CONFIG_ALL", 4, new UInt16[] { 0x0088, 0x1088, 0x2088, 0x3088 });
            addDatasheetInfo(0xd1, "MFR_CONFIG_OBDEREN2975", (UInt16)0x0F7B);
            addDatasheetInfo(0xd2, "MFR_FAULTB0_RESPONSE", (UInt16)0);
            addDatasheetInfo(0xd3, "MFR_FAULTB0_PROPAGATE", (UInt16)0);
            addDatasheetInfo(0xd4, "MFR_IIN_CAL_GAIN", (UInt16)0);
            addDatasheetInfo(0xd5, "MFR_PIN_ACCURACY", (UInt16)0);
            addDatasheetInfo(0xd6, "MFR_VOUT_PEAK", (UInt16)0);

            addDatasheetInfo(0xd9, "MFR_IIN_CAL_GAIN_THETA", (UInt16)0);
            addDatasheetInfo(0xda, "MFR_IIN_CAL_GAIN_TAU_INV", (UInt16)0);
            addDatasheetInfo(0xdb, "MFR_IIN_CAL_GAIN_TC", 200.0);

            addDatasheetInfo(0xdc, "MFR_PIN_MAX_FAULT_RESPONSE", 400.0);

            addDatasheetInfo(0xE0, "MFR_SPECIAL_ID", (UInt16)0x1FF);
            addDatasheetInfo(0xe1, "MFR_IIN_CAL_GAIN_TAU_INV", 100.0);
            addDatasheetInfo(0xe2, "MFR_IIN_CAL_GAIN_THETA", 0.0);
            addDatasheetInfo(0xe3, "MFR_IIN_CAL_GAIN_TC", 0.0);

            addDatasheetInfo(0xe4, "MFR_IIN_CAL_GAIN", (UInt16)0x0F );

            addDatasheetInfo(0xe6, "MFR_RAIL_ADDRESS", (UInt16)0x5C);

            addDatasheetInfo(0xe8, "MFR_VIN_PEAK", 5.0);
            addDatasheetInfo(0xe9, "MFR_VIN_MIN", 2.0);

            // Manufacturer Reserved Commands
            addDatasheetInfo(0xf6, "MFR_RESERVED_F6", (UInt16)0x0F3C);
            addDatasheetInfo(0xf7, "MFR_RESERVED_F7", (UInt16)0x0007);
            addDatasheetInfo(0xf8, "MFR_RESERVED_F8", (UInt16)0x4000);
            addDatasheetInfo(0xf9, "MFR_RESERVED_F9", 0.0);

            // Attributes are attached only after the command list and the datasheet table are
            // complete.
            addCustomCommandAttributes4673();

        }

        private void addCustomCommandAttributes4673()
        {
            // GetFields returns only public fields, and all four fields of myCustomAttrs are
            // public static, so each field yields one command looked up by its name.
            FieldInfo[] fields = typeof(myCustomAttrs).GetFields();
            foreach (FieldInfo field in fields)
            {
                copyCustomAttrs4673(CltPmbusCommand.GetCommand(field.Name));
            }
        }


        /// <summary>
        /// Commands with no attributes are skipped. _commandAttributes.Add is a dictionary add, so it throws if
        /// the command already has an entry.
        /// </summary>
        private void copyCustomAttrs4673(CltPmbusCommand cmd)
        {
            // For the four names in myCustomAttrs the cached lookup always has an entry, and
            // GetCustomAttributes returns an array, so the add below runs for each of them.
            Attribute[] attribs = getCustomAttrs4673(cmd);
            if (attribs != null) {
                _commandAttributes.Add(cmd, attribs);
            }
        }

        /// <summary>
        /// This holder type is used only for its field names and attributes. Each field name is
        /// resolved as a CltPmbusCommand name, and its PmBusReadOnly and PropertyDisable attributes
        /// become that command's attribute entry.
        /// </summary>
        private static class myCustomAttrs
        {
            [PmBusReadOnly]
            [PropertyDisable()]
            public static object IOUT_CAL_GAIN;
            [PmBusReadOnly()]
            [PropertyDisable()]
            public static object MFR_IOUT_CAL_GAIN_TC;
            [PmBusReadOnly()]
            [PropertyDisable()]
            public static object MFR_IOUT_CAL_GAIN_TAU_INV;
            [PmBusReadOnly()]
            [PropertyDisable()]
            public static object MFR_IOUT_CAL_GAIN_THETA;
        }



        /// <summary>
        /// The lookup is built on first use by getCustomAttrs4673 and reused afterward; null means
        /// it has not been built yet.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup = null;
        public Attribute[] getCustomAttrs4673(CltPmbusCommand cmd)
        {
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                foreach (FieldInfo field in typeof(myCustomAttrs).GetFields())
                {
                    // Dictionary.Add throws on a repeated key, but field names within one class
                    // cannot repeat.
                    _customAttrLookup.Add(field.Name, Attribute.GetCustomAttributes(field));
                }
            }

            // For example, a command named MFR_IOUT_CAL_GAIN_TC gets its two attributes from this
            // table, while any other name falls through to the inherited getCustomAttrs.
            if (_customAttrLookup.ContainsKey(cmd.Name))
                return _customAttrLookup[cmd.Name];
            return getCustomAttrs(cmd);
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            // Returns the dictionary field itself, so callers see the entries that
            // copyCustomAttrs4673 added and any later changes to it.
            get { return _commandAttributes; }
        }

        #endregion Class Methods
    }
}
