/*
 * Describes the PMBus command set of one device type for a property grid. The constructor fixes an
 * ordered list of supported commands, then reads the fields of the nested customAttrs class by
 * reflection to link each command to its description, category and validator attributes. Per-code
 * datasheet facts (access format and default value) live in a RegularCommandsWithXmlDatasheetInfo
 * table. That table is built on first request by calling back into myCreateCommandInfo, and it
 * answers datasheet names, default values and product mappings. The static constructor creates one
 * shared instance for Instance, and subclasses extend it through the protected constructor and the
 * virtual hooks.
 */
namespace PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using VisualHint.SmartPropertyGrid;

    public class Lt8665SCommands : CommandsBase
    {
        /// <summary>
        /// Set once by the static constructor, so it exists before Instance is first read.
        /// </summary>
        private static Lt8665SCommands _instance;
        /// <summary>
        /// Returned as-is by DesignRules, so callers share and mutate this same list.
        /// </summary>
        protected List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        /// <summary>
        /// Maps each command to the attributes found on the customAttrs field of the same name,
        /// filled by buildCustomCommandAttributes.
        /// </summary>
        protected Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        /// <summary>
        /// Supported commands in insertion order, exposed as-is by Commands, so a subclass
        /// constructor can Remove or Add entries after this one runs.
        /// </summary>
        protected List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();
        private Dictionary<string, Attribute[]> _customAttrLookup;
        /// <summary>
        /// Null until datasheetInfo() first runs, after which the same table is reused.
        /// </summary>
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lt8665SCommands()
        {
            _instance = new Lt8665SCommands();
        }

        /// <summary>
        /// Protected so derived device classes can chain to it; it fills the command list first and
        /// only then builds the attribute map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Lt8665SCommands()
        {
            // Order here is the order Commands reports; each command appears once in this list.
            this._commands.Add(CltPmbusCommand.PAGE);
            this._commands.Add(CltPmbusCommand.OPERATION);
            this._commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            this._commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            this._commands.Add(CltPmbusCommand.PHASE);
            this._commands.Add(CltPmbusCommand.WRITE_PROTECT);
            this._commands.Add(CltPmbusCommand.CAPABILITY);
            this._commands.Add(CltPmbusCommand.VOUT_MODE_LT8665S);
            this._commands.Add(CltPmbusCommand.VOUT_COMMAND);
            this._commands.Add(CltPmbusCommand.VOUT_MAX);
            this._commands.Add(CltPmbusCommand.VOUT_MARGIN_HIGH_LT8665S);
            this._commands.Add(CltPmbusCommand.VOUT_MARGIN_LOW_LT8665S);
            this._commands.Add(CltPmbusCommand.VOUT_TRANSITION_RATE);
            this._commands.Add(CltPmbusCommand.VOUT_SCALE_LOOP);
            this._commands.Add(CltPmbusCommand.VOUT_SCALE_MONITOR);
            this._commands.Add(CltPmbusCommand.VOUT_MIN_LT8665S);
            this._commands.Add(CltPmbusCommand.FREQUENCY_SWITCH);
            this._commands.Add(CltPmbusCommand.INTERLEAVE_LT8665S);
            this._commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT_LT8665S);
            this._commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            this._commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT_LT8665S);
            this._commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            this._commands.Add(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
            this._commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            this._commands.Add(CltPmbusCommand.TON_DELAY);
            this._commands.Add(CltPmbusCommand.TON_RISE);
            this._commands.Add(CltPmbusCommand.TOFF_DELAY);
            this._commands.Add(CltPmbusCommand.STATUS_BYTE);
            this._commands.Add(CltPmbusCommand.STATUS_VOUT);
            this._commands.Add(CltPmbusCommand.STATUS_IOUT);
            this._commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            this._commands.Add(CltPmbusCommand.STATUS_CML);
            this._commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT8665S);
            this._commands.Add(CltPmbusCommand.READ_VIN_PAGED);
            this._commands.Add(CltPmbusCommand.READ_IIN_PAGED);
            this._commands.Add(CltPmbusCommand.READ_VOUT);
            this._commands.Add(CltPmbusCommand.READ_IOUT);
            this._commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL);
            this._commands.Add(CltPmbusCommand.PMBUS_REVISION);
            this._commands.Add(CltPmbusCommand.IC_DEVICE_ID_BB);
            this._commands.Add(CltPmbusCommand.IC_DEVICE_REV_BB);
            this._commands.Add(CltPmbusCommand.MFR_FIRST_FAULT_ID_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_READ_IIN_MAX_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_CHAN_CONFIG_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_ALERT_MASKING_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_READ_IOUT_MAX_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_READ_VOUT_MAX_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_READ_VIN_MAX_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_READ_TEMP1_MAX_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            this._commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            this._commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            this._commands.Add(CltPmbusCommand.MFR_READ_VOUT_MIN_LT8665S);
            this._commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            this._commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            // Runs last so the attribute map is built after the command list. It calls the virtual
            // getCustomFields, so an override runs before any derived constructor body and must
            // not rely on fields that the derived constructor sets.
            this.buildCustomCommandAttributes();
        }

        /// <summary>
        /// Registers, per PMBus command code, the access format and a datasheet default. This is
        /// the callback the datasheet table invokes to fill itself. A derived override can call
        /// this first and then adjust entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // The (ushort) casts make the chosen overload explicit. Entries without a cast pass a
            // double or a byte array instead, so each default is stored in the form its argument
            // has.
            cmds.addDatasheetInfo(1, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 0x80);
            cmds.addDatasheetInfo(2, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 0x16);
            cmds.addDatasheetInfo(4, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 0xff);
            cmds.addDatasheetInfo(0x10, DataFormats.ConvertFromChar(CommandFormats.WriteByte), (ushort) 0);
            cmds.addDatasheetInfo(0x19, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 0xd0);
            cmds.addDatasheetInfo(0x20, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), (ushort) 0x91);
            // Defaults given as doubles, such as 1.0 here or 1.05 and 0.95 below, are passed as
            // real-valued figures rather than raw words.
            cmds.addDatasheetInfo(0x21, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), 1.0);
            cmds.addDatasheetInfo(0x24, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), 1.9999);
            cmds.addDatasheetInfo(0x25, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), 1.05);
            cmds.addDatasheetInfo(0x26, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), 0.95);
            // A WriteBlock entry, unlike the byte and word formats around it.
            cmds.addDatasheetInfo(0x27, DataFormats.ConvertFromChar(CommandFormats.WriteBlock), (ushort) 0x7bff);
            cmds.addDatasheetInfo(0x29, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), (ushort) 1);
            cmds.addDatasheetInfo(0x2a, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 1);
            cmds.addDatasheetInfo(0x2b, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), 0.0);
            cmds.addDatasheetInfo(0x33, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), (ushort) 0xaee);
            cmds.addDatasheetInfo(0x37, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), (ushort) 0x10);
            cmds.addDatasheetInfo(0x40, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), 1.1);
            cmds.addDatasheetInfo(0x41, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 1);
            cmds.addDatasheetInfo(0x44, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), 0.9);
            cmds.addDatasheetInfo(0x45, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 1);
            // Codes are mixed decimal and hex: 70 is 0x46, 100 below is 0x64, 210 is 0xd2 and 250
            // is 0xfa.
            cmds.addDatasheetInfo(70, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), (ushort) 40);
            cmds.addDatasheetInfo(0x47, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 1);
            cmds.addDatasheetInfo(0x60, DataFormats.ConvertFromChar(CommandFormats.WriteByte), (ushort) 0);
            cmds.addDatasheetInfo(0x61, DataFormats.ConvertFromChar(CommandFormats.WriteByte), (ushort) 2);
            cmds.addDatasheetInfo(100, DataFormats.ConvertFromChar(CommandFormats.ReadByte), (ushort) 0);
            cmds.addDatasheetInfo(0x98, DataFormats.ConvertFromChar(CommandFormats.ReadByte), (ushort) 0x33);
            // Byte-array defaults carry a fixed byte sequence; the next entry's new byte[2] is two
            // zero bytes.
            cmds.addDatasheetInfo(0xad, DataFormats.ConvertFromChar(CommandFormats.ByteArray), new byte[] { 0x86, 0x65 });
            cmds.addDatasheetInfo(0xae, DataFormats.ConvertFromChar(CommandFormats.ByteArray), new byte[2]);
            cmds.addDatasheetInfo(0xd0, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), (ushort) 0);
            cmds.addDatasheetInfo(0xd1, DataFormats.ConvertFromChar(CommandFormats.ReadByte), (ushort) 0x18);
            cmds.addDatasheetInfo(210, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), (ushort) 0);
            cmds.addDatasheetInfo(0xdb, DataFormats.ConvertFromChar(CommandFormats.ReadWriteByte), (ushort) 10);
            cmds.addDatasheetInfo(0xe7, DataFormats.ConvertFromChar(CommandFormats.WordArray), (ushort) 0x1cfb);
            cmds.addDatasheetInfo(250, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), (ushort) 0x80);
        }

        /// <summary>
        /// Builds the table on first use, so constructing the singleton never triggers datasheet
        /// loading. The first call to GetDatasheetName, getDefaultValue or LtProdMappings pays that
        /// cost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            if (this._datasheetInfo == null)
            {
                // The delegate binds the virtual myCreateCommandInfo, so a derived override is
                // what fills the table. The instance itself and -15 are passed through unchanged.
                this._datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(new RegularCommandsWithXmlDatasheetInfo.voidD(this.myCreateCommandInfo), this, -15);
            }
            return this._datasheetInfo;
        }

        /// <summary>
        /// Type.GetFields() with no arguments returns the public fields, static ones included, so
        /// every public field of customAttrs is returned. Overrides can add fields from another
        /// type or drop some.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual List<FieldInfo> getCustomFields() => 
            new List<FieldInfo>(this.customAttrType.GetFields());

        /// <summary>
        /// Looks a name up by raw command code; the next overload takes the enum value instead.
        /// Both go through the same lazily built table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetDatasheetName(ushort cmd) => 
            this.datasheetInfo().GetDatasheetName(cmd);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetDatasheetName(CltPmbusCommand cmd) => 
            this.datasheetInfo().GetDatasheetName(cmd);

        /// <summary>
        /// Turns each custom field into a map entry: the field name is resolved to a command and
        /// all of the field's attributes are stored for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void buildCustomCommandAttributes()
        {
            foreach (FieldInfo info in this.getCustomFields())
            {
                CltPmbusCommand key = CltPmbusCommand.GetCommand(info.Name);
                Attribute[] customAttributes = Attribute.GetCustomAttributes(info);
                // If two fields resolve to the same command, the later one's attributes overwrite
                // the earlier ones. Calling Add again would throw on the duplicate key.
                if (this._customCommandAttributes.ContainsKey(key))
                {
                    this._customCommandAttributes[key] = customAttributes;
                    continue;
                }
                this._customCommandAttributes.Add(key, customAttributes);
            }
        }

        /// <summary>
        /// Defaults come from the datasheet table, not the device, so they match what
        /// myCreateCommandInfo registered for the command.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd) => 
            this.datasheetInfo().GetDefaultValue(bag, cmd);

        public static Lt8665SCommands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _instance;
        }

        public override List<DesignRuleCheckBase> DesignRules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._designRules;
        }

        /// <summary>
        /// Returns the live dictionary built in the constructor.
        /// </summary>
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._customCommandAttributes;
        }

        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this._commands;
        }

        /// <summary>
        /// Forces the datasheet table to be built if it has not been yet.
        /// </summary>
        public override OBDEREN.PRINOMEX.Workspace.LtProdMappingsBase LtProdMappings =>
            this.datasheetInfo().LtProdMappings;

        /// <summary>
        /// The type whose fields getCustomFields reflects over; the overridable hook is
        /// getCustomFields, not this private property.
        /// </summary>
        private System.Type customAttrType =>
            typeof(Lt8665SCommands.customAttrs);

        /// <summary>
        /// Each field is only a carrier for attributes: its value is never read. Its name must
        /// match a command name so CltPmbusCommand.GetCommand can resolve it.
        /// </summary>
        protected static class customAttrs
        {
            [Description("Configures operational state of the unit (in conjunction with CONTROL pin)")]
            public static object OPERATION;
            [Description("Configures on/off control based upon CONTROL pin and OPERATION command")]
            public static object ON_OFF_CONFIG;
            [Description("Controls multiple phases on one PMBus unit from a single physical address.  If Rail Address is enabled, responds only to the RAIL_ADDRESS.  If Rail Address is disabled, responds to DEV_ADDRESS.")]
            public static object PHASE;
            [Description("Sets/reads the value type (Absolute, Relative), data formats (Linear, VID, Direct, IEEE), and exponents for VOUT related commands.")]
            public static object VOUT_MODE_LT8665S;
            [Description("Defines relative voltage (as a percentage of nominal VOUT) that output is set to on an OPERATION->Margin_High command.  For example, a value of 1.1 will margin to 110% of VOUT_COMMAND on a Margin_High operation.")]
            public static object VOUT_MARGIN_HIGH_LT8665S;
            [Description("Defines relative voltage (as a percentage of nominal VOUT) that output is set to on an OPERATION->Margin_Low command.  For example, a value of 0.9 will margin to 90% of VOUT_COMMAND on a Margin_Low operation.")]
            public static object VOUT_MARGIN_LOW_LT8665S;
            [Description("Sets the output transition rate (mV/us) on a VOUT_COMMAND or OPERATION commands.  Lowest supported transition rate is ~ 0.0159 mV/us.  Programmed transition rate will be rounded down to the next supported transition rate (in multiples of 0.0159 mV/us).")]
            public static object VOUT_TRANSITION_RATE;
            /// <summary>
            /// Marked PmBusReadOnly and placed in its own category, as is VOUT_SCALE_MONITOR below;
            /// the other fields here set only a description and sometimes a validator.
            /// </summary>
            [PmBusReadOnly, Category("Output Voltage -- Miscellaneous"), Description("Sets the gain (Kr) with which the commanded voltage (VOUT) is scaled by to generate the internal reference voltage (VREF).  VREF = VOUT * Kr where Kr = Y * 2^N.")]
            public static object VOUT_SCALE_LOOP;
            [PmBusReadOnly, Category("Output Voltage -- Miscellaneous"), Description("Sets the gain (KVOUT) with which the output sensed voltage at the dut (VOUT_DUT) is caled by to generate the reading for the READ_VOUT command.  READ_VOUT = VOUT_DUT * KVOUT, where KVOUT = Y * 2^N.")]
            public static object VOUT_SCALE_MONITOR;
            /// <summary>
            /// Validator bounds are in the description's units: 300f to 3000f kHz is the stated 300
            /// kHz to 3 MHz range.
            /// </summary>
            [Description("Sets the switching frequency (kHz) of a PMBus device.  Supported frequency range is from 300kHz to 3MHz in increments of 50kHz.  Programmed frequency will be rounded down to the next supported frequency."), PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 300f, 3000f })]
            public static object FREQUENCY_SWITCH;
            /// <summary>
            /// Bounds are ratios of VOUT_COMMAND: 1.03f to 1.1f is the stated 103% to 110%.
            /// </summary>
            [Description("Sets the upper relative voltage (as a percentage of nominal VOUT) measured at sense/outpin that will cause an Over-Voltage FAULT condition.  For example, a value of 1.1 will set over-voltage limit to 110% of VOUT_COMMAND.  Programmed value will be rounded to the nearest supported threshold (e.g. 1.045 will be rounded to 1.05 or 105%).  Range is from 103% to 110% in steps of 1%."), PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 1.03f, 1.1f })]
            public static object VOUT_OV_FAULT_LIMIT_LT8665S;
            [Description("Instructs device on actions to take due to an output Over-Voltage FAULT.  Notifies host and sets VOUT_OV_FAULT bit in STATUS_BYTE, VOUT bit in STATUS_WORD, VOUT_OV_FAULT bit in STATUS_VOUT.")]
            public static object VOUT_OV_FAULT_RESPONSE;
            /// <summary>
            /// 0.9f to 0.97f is the stated 90% to 97% of VOUT_COMMAND.
            /// </summary>
            [Description("Sets the lower relative voltage (as a percentage of nominal VOUT) measured at sense/outpin that will cause an Under-Voltage FAULT condition.  For example, a value of 0.9 will set under-voltage limit to 90% of VOUT_COMMAND.  Programmed value will be rounded to the nearest supported threshold (e.g. 0.945 will be rounded to 0.95 or 95%).  Range is from 90% to 97% in steps of 1%."), PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.9f, 0.97f })]
            public static object VOUT_UV_FAULT_LIMIT_LT8665S;
            [Description("Instructs device on actions to take due to an output Under-Voltage FAULT.  Notifies host and sets NONE_OF_THE_ABOVE bit in STATUS_BYTE, VOUT bit in STATUS_WORD, VOUT_UV_FAULT bit in STATUS_VOUT.")]
            public static object VOUT_UV_FAULT_RESPONSE;
            [Description("Sets the upper current (A) measured at sense/outpin that will cause an Over-Current FAULT condition.")]
            public static object IOUT_OC_FAULT_LIMIT;
            [Description("Instructs device on actions to take due to an output Over-Current FAULT.  Notifies host and sets IOUT_OC_FAULT bit in STATUS_BYTE, IOUT bit in STATUS_WORD, IOUT_OC_FAULT bit in STATUS_IOUT.")]
            public static object IOUT_OC_FAULT_RESPONSE;
            /// <summary>
            /// 0f to 1023f matches the stated 0 to 1023 ms range; TOFF_DELAY below uses the same
            /// bounds.
            /// </summary>
            [Description("Sets the time (ms) from start (ON_OFF_CONFIG) until VOUT starts to rise.  Range is 0 to 1023ms in steps of 1ms.  Calculated value will be rounded down."), PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 1023f })]
            public static object TON_DELAY;
            /// <summary>
            /// Bounds are in ms, so the stated 328 us becomes 0.328f and the upper bound is 83.88f.
            /// </summary>
            [Description("Sets the time (ms) from VOUT rises until voltage enters regulation band.  Range is 328us to 83.88ms"), PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.328f, 83.88f })]
            public static object TON_RISE;
            [Description("Sets the time (ms) from stop (ON_OFF_CONFIG) until unit stops transferring energy to output.  Range is 0 to 1023ms in steps of 1ms.  Calculated value will be rounded down."), PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 1023f })]
            public static object TOFF_DELAY;
        }
    }
}
