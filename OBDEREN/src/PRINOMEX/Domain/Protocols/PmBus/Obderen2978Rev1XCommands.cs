/*
 * Defines the fixed command set for the 2978 Rev1X device as one shared instance, built when the
 * type is first initialized. The private constructor fills an ordered command list, then copies
 * attributes from the nested customAttrs class into a dictionary keyed by command, matching each
 * field name to a command name through reflection. Callers read the list, the attribute dictionary
 * and a mapping object through overridden properties, and getDefaultValue supplies no default for
 * any command.
 */
namespace PRINOMEX.Domain.Protocols.PmBus {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Workspace;

    /// <summary>
    /// Command set that attaches extra property-grid attributes to three of its commands; both
    /// collections are assigned only in the constructor.
    /// </summary>
    public class Obderen2978Rev1XCommands : CommandsBase
    {
        #region "Instance methods"

        /// <summary>
        /// Runs once, before the type is first used, so Instance returns the same fully built
        /// object to every caller; the private constructor keeps other code from making more.
        /// </summary>
        static Obderen2978Rev1XCommands() {
            _instance = new Obderen2978Rev1XCommands();
        }

        private Obderen2978Rev1XCommands() {
            #region "Setup custom command attributes"
            // Must exist before addCustomCommandAttributes runs at the end of the constructor,
            // because copyCustomAttrs adds entries to it; if this line came later, that call would
            // throw a NullReferenceException.
            _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            #endregion // Setup custom command attributes

            // Commands hands out this list as it is, in the order of the Add calls below.
            _commands = new List<CltPmbusCommand>();
            _commands.Add(CltPmbusCommand.PAGE);
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            _commands.Add(CltPmbusCommand.WRITE_PROTECT);
            _commands.Add(CltPmbusCommand.STORE_USER_ALL);
            _commands.Add(CltPmbusCommand.RESTORE_USER_ALL);
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.VOUT_COMMAND);
            _commands.Add(CltPmbusCommand.VOUT_MAX);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_HIGH);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_LOW);
            _commands.Add(CltPmbusCommand.VIN_ON);
            _commands.Add(CltPmbusCommand.VIN_OFF);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.UT_WARN_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.UT_FAULT_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.POWER_GOOD_ON);
            _commands.Add(CltPmbusCommand.POWER_GOOD_OFF);
            _commands.Add(CltPmbusCommand.TON_DELAY);
            _commands.Add(CltPmbusCommand.TON_RISE);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.TOFF_DELAY);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978);
            _commands.Add(CltPmbusCommand.READ_VIN);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_RESTART_DELAY_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_PADS_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);

            // Runs last, after both collections exist. For example, the field TON_RISE yields an
            // entry for CltPmbusCommand.TON_RISE holding its min/max validator.
            addCustomCommandAttributes();
        }

        #region "Private static attributes"
        /// <summary>
        /// Holder whose public static fields only carry attributes; their values are never set or
        /// read. A field name must match a command's Name exactly, since addCustomCommandAttributes
        /// and getCustomAttrs both resolve commands by that string.
        /// </summary>
        private static class customAttrs {
            [Description("Output voltage format control.  With the OBDEREN2978 the VOUT_MODE exponent is fixed at -13.  This gives you maximum numerical precision for voltages up to 8V"
                )]
            public static object VOUT_MODE;

            /// <summary>
            /// Property-grid validator with the bounds 0 and 655.35, passed as floats; TON_RISE
            /// below gets the same bounds.
            /// </summary>
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] {
0f, 655.35F})]
            public static object TON_MAX_FAULT_LIMIT;
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), new object[] {
0f, 655.35F})]
            public static object TON_RISE;
        }
        #endregion

        #endregion // Instance methods

        #region "Protected methods"

        /// <summary>
        /// Returns null for every command, so this set supplies no default values.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd) {
            return null;
        }

        #region "Custom Intializer Methods"
        /// <summary>
        /// GetFields without binding flags returns only public fields, so a private field in
        /// customAttrs would be skipped. Adding a public field named after a command is enough to
        /// give that command an entry, as long as GetCommand resolves the name.
        /// </summary>
        private void addCustomCommandAttributes() {
            Type cmdAttrType = typeof(customAttrs);
            System.Reflection.FieldInfo[] pi = cmdAttrType.GetFields();
            foreach (System.Reflection.FieldInfo fi in pi) {
                CltPmbusCommand attrCmd = CltPmbusCommand.GetCommand(fi.Name);
                copyCustomAttrs(attrCmd);
            }
        }

        /// <summary>
        /// Adds an entry only when getCustomAttrs finds a matching field. Dictionary.Add throws
        /// ArgumentException if the command already has an entry, so each command can be registered
        /// only once.
        /// </summary>
        private void copyCustomAttrs(CltPmbusCommand cmd) {
            Attribute[] attrs = getCustomAttrs(cmd);
            if (attrs != null) _customCommandAttributes.Add(cmd, attrs);
        }

        /// <summary>
        /// Cache from field name to that field's attributes. It is filled on the first call to
        /// getCustomAttrs, which happens during construction, and reused after that.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup;
        /// <summary>
        /// Returns the attributes declared on the customAttrs field whose name equals cmd.Name, or
        /// null when no field has that name. A matching field without attributes gives an empty
        /// array, not null.
        /// </summary>
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd) {
            if (_customAttrLookup == null) {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                FieldInfo[] fields = typeof(customAttrs).GetFields();
                foreach (FieldInfo fi in fields) {
                    _customAttrLookup.Add(fi.Name, Attribute.GetCustomAttributes(fi));
                }
            }

            if (_customAttrLookup.ContainsKey(cmd.Name)) return _customAttrLookup[cmd.Name];
            else return null;
        }

        #endregion // Custom Intializer Methods

        #endregion // Protected methods

        #region "Public properties"
        public static Obderen2978Rev1XCommands Instance {
            get { return _instance; }
        }

        /// <summary>
        /// Builds a new mapping object from this command set on every read, so two reads never
        /// return the same object.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings {
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        /// <summary>
        /// Returns the dictionary itself, not a copy, so changes made by a caller are seen by every
        /// user of the shared instance.
        /// </summary>
        public override Dictionary<CltPmbusCommand, System.Attribute[]> CustomCommandAttributes {
            get { return _customCommandAttributes; }
        }

        /// <summary>
        /// Also the live list: adding or removing entries changes the command set for all callers.
        /// </summary>
        public override List<CltPmbusCommand> Commands {
            get { return _commands; }
        }

        #endregion // Public properties

        #region "Private fields"

        private static Obderen2978Rev1XCommands _instance;
        private Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        private List<CltPmbusCommand> _commands;
        #endregion // Private fields
    }
}
