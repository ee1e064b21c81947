/*
 * Builds the Obderen7131 command set: a fixed list of PMBus commands, no design rules, three
 * default values, and per-command attribute overrides read by reflection from the fields of a
 * nested static class. The private constructor fills the command list. It then walks every field
 * of customAttrs, resolves each field name to a command with CltPmbusCommand.GetCommand, and
 * stores that field's attributes in CustomCommandAttributes. Field names are therefore the keys
 * that tie attributes to commands. The static constructor builds one instance, which Instance
 * shares, and the getters hand out the live list and dictionary fields rather than copies.
 */
using OBDEREN.PRINOMEX.Workspace;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen7131Commands : CommandsBase
    {
        /// <summary>
        /// Set by the static constructor. The instance constructor is private, and the shown code
        /// calls it only there.
        /// </summary>
        private static Obderen7131Commands _instance;

        /// <summary>
        /// Starts empty, and setupDesignRules only clears it, so this class defines no rules.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Filled once in the constructor, mapping each command resolved from a customAttrs field
        /// name to that field's attributes.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        private List<CltPmbusCommand> _commands;

        private Obderen7131Commands()
            : base()
        {
            // All three collections must exist before setupDesignRules and
            // addCustomCommandAttributes run, because those methods write into them.
            _designRules = new List<DesignRuleCheckBase>();
            _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            _commands = new List<CltPmbusCommand>();
            setupDesignRules();

            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MARGIN_HIGH_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MARGIN_LOW_OBDEREN3815);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.READ_VIN_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.READ_IIN_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_IOUT_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_IIN_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            _commands.Add(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN3815);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_RESPONSE_OBDEREN7131);

            // Does not consult _commands, so the command resolved from each field name gets
            // attributes whether or not it was added to the list above.
            addCustomCommandAttributes();
        }

        public override LtProdMappingsBase LtProdMappings
        {
            // Creates a new mappings object on every read, so two reads never return the same
            // object.
            get { return new LtProdMappingsObderen3815(); }
        }

        public override List<DesignRuleCheckBase> DesignRules
        {
            get { return _designRules; }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _customCommandAttributes; }
        }

        public override List<CltPmbusCommand> Commands
        {
            // Returns the live list, so a caller that changes it changes the shared instance.
            get { return _commands; }
        }

        public static Obderen7131Commands Instance
        {
            get
            {
                return _instance;
            }
        }


        /// <summary>
        /// Each public static field stands for the command with the same name. Its value is never
        /// read, only its attributes, which become the property-grid metadata (description,
        /// validator range, category, look) for that command.
        /// </summary>
        private static class customAttrs
        {
            [Description("Output voltage format control.")]
            public static object VOUT_MODE;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 16000f)]
            public static object TON_DELAY;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 16000f)]
            public static object TOFF_DELAY;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% " +
                "of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no " +
                "limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static object TOFF_MAX_WARN_LIMIT;

            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            public static object FREQUENCY_SWITCH_OBDEREN3882;

            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input " +
                "from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower " +
                "MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION " +
                "command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.1f, 5.5f)]
            public static object VOUT_COMMAND;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            public static object TON_MAX_FAULT_LIMIT;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 1300f)]
            public static object TON_RISE;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.25f, 1300f)]
            [Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\nis commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\nThe part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\nto continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\nThe minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\nfall time is 1.3 seconds.<br/>\r\nIn discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\nthe output capacitance and load current.")]
            public static object TOFF_FALL;
            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED;
            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED;

            [PropertyDisable]
            public static object MFR_IOUT_CAL_GAIN_TAU_INV;
            [PropertyDisable]
            public static object MFR_IOUT_CAL_GAIN_THETA;
            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED;

            /// <summary>
            /// A field may carry both a Category and a SecondCategoryAttribute. Both are collected
            /// as they are, and how the two categories are used is left to whoever reads
            /// CustomCommandAttributes.
            /// </summary>
            [Category("Fault Responses -- External Temperature")]
            [SecondCategoryAttribute("External Temperature Commands and Limits")]
            public static object UT_FAULT_RESPONSE_PAGED;

            [Category("Fault Responses -- External Temperature")]
            [SecondCategoryAttribute("External Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_PAGED;
            [Description("This command specifies the minimum RUN off time in milliseconds. This device will pull " +
                "the RUN pin low for this length of time once a falling edge of RUN has been detected. Valid values are " +
                "from 136ms to xx.xx seconds.  The internal timer has a resolution of x ms.")]
            [Category("Preconditions for Restart/Retry")]
            [SecondCategoryAttribute("On/Off Control and Margining")]
            [SortedProperty(1)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 136f, 16383f)]
            [PmBusUserCommand]
            [PmBusUnitType(eUnitType.Time)]
            public static object MFR_RESTART_DELAY_OBDEREN_PAGED;

            [PmBusUnitType(eUnitType.Time)]
            [PmBusUserCommand]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 120f, 83880f)]
            [Description("This command sets the time in milliseconds between restarts if the fault response is to retry the controller at specified intervals. This command value is used for all fault responses that require retry. The retry time starts once the fault has been detected by the offending channel. Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\nNote: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of the programmed value. If the natural decay time of the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of MFR_CHAN_CONFIG.")]
            [Category("Preconditions for Restart/Retry")]
            [SortedProperty(22)]
            [SecondCategory("Fault Responses -- All StatusFaults")]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED;
        }

        /// <summary>
        /// Returns the attributes declared on the customAttrs field whose name equals cmd.Name, or
        /// null when no field has that name. The lookup is built on the first call by reflecting
        /// over the fields once, so later calls are dictionary reads. The constructor makes that
        /// first call.
        /// </summary>
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                foreach (FieldInfo fi in typeof(customAttrs).GetFields())
                {
                    // A field with no attributes would map to an empty array, not null, so
                    // copyCustomAttrs would still record it.
                    _customAttrLookup.Add(fi.Name, Attribute.GetCustomAttributes(fi));
                }
            }

            // For example, VOUT_MODE matches a field and returns its one Description attribute,
            // while a command whose name matches no field gets null.
            if (_customAttrLookup.ContainsKey(cmd.Name))
                return _customAttrLookup[cmd.Name];
            else
                return null;
        }
        
        /// <summary>
        /// Null until the first getCustomAttrs call, and keyed by field name rather than by
        /// command.
        /// </summary>
        Dictionary<string, Attribute[]> _customAttrLookup;

         
        /// <summary>
        /// Gives fixed defaults for three commands and null for every other command: single bytes
        /// for VOUT_MODE and OPERATION, and a zero word for MFR_VOUT_COMMAND_OBDEREN3815. The bag
        /// argument is not read.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.VOUT_MODE))
                return PmBusDataValue.CreateByte(0x3E);
            if (cmd.Equals(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815))
                return PmBusDataValue.CreateWord(0);
            if (cmd.Equals(CltPmbusCommand.OPERATION))
                return PmBusDataValue.CreateByte(0x80);
            return null;
        }

        private void setupDesignRules()
        {
            // Clears the list without adding anything, which leaves DesignRules empty for this
            // device.
            _designRules.Clear();
        }

        private void addCustomCommandAttributes()
        {
            // Type.GetFields() with no arguments returns public fields, including these public
            // static ones, so every customAttrs field is visited.
            foreach (FieldInfo fi in typeof(customAttrs).GetFields())
            {
                // The field name is the only link to the command, so renaming a field changes
                // which command, if any, it resolves to.
                copyCustomAttrs(CltPmbusCommand.GetCommand(fi.Name));
            }
        }

        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            Attribute[] attrs = getCustomAttrs(cmd);
            if (attrs != null)
            {
                // Dictionary.Add throws on a repeated key, so this must run only once per
                // instance, as the constructor arranges.
                _customCommandAttributes.Add(cmd, attrs);
            }
        }

        static Obderen7131Commands()
        {
            // The static constructor runs before the type is first used, so Instance is already
            // set when it is first read.
            _instance = new Obderen7131Commands();
        }
    }
}
