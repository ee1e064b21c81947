/*
 * Builds one shared PMBus command catalogue for the Obderen7841 part and exposes it through the
 * CommandsBase overrides. The static constructor creates the single instance, whose private
 * constructor clears the design rules, fills a fixed command list and then reads the attributes of
 * the nested customAttrs fields by reflection. getCustomAttrs turns those fields into a
 * name-to-attributes table the first time it is called. addCustomCommandAttributes uses that table
 * to fill CustomCommandAttributes, keyed by command. getDefaultValue supplies defaults for three
 * commands and returns null for every other command.
 */
#region "Using Directives"
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using Newtonsoft.Json;
using Linear.Common.Interfaces;
#endregion

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Its constructor is private and the static constructor creates the only instance, so every
    /// caller goes through Instance and sees the same lists and dictionaries.
    /// </summary>
    public class Obderen7841Commands : CommandsBase
    {
        // A complete list of commands and attributes are kept here. 
        private static Obderen7841Commands _instance;

        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Filled only from customAttrs fields that carry attributes; any other command has no
        /// entry here.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        private List<CltPmbusCommand> _commands;
        /// <summary>
        /// Keyed by customAttrs field name and matched against CltPmbusCommand.Name. It stays null
        /// until getCustomAttrs first runs, which already happens inside the constructor.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup;
        private ChipInfo _chipInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Obderen7841Commands()
        {
            _designRules = new List<DesignRuleCheckBase>();
            _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            _commands = new List<CltPmbusCommand>();
            _chipInfo = new ChipInfo(eMfrType.Fenvanix, eObderen2978Rev.Obderen2978Rev2_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);
            // Runs before the command list is filled; it only clears _designRules, so DesignRules
            // returns an empty list.
            setupDesignRules();
            // The order of these Add calls is the order of the Commands list.
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN7841);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MARGIN_HIGH_OBDEREN7841);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MARGIN_LOW_OBDEREN7841);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.READ_VIN_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.READ_IIN_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.MFR_IOUT_PEAK_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.MFR_IIN_PEAK_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            _commands.Add(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN7841);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN7841);
            // Must come last, after the collections above exist, because it writes into
            // _customCommandAttributes and fills _customAttrLookup on the way.
            addCustomCommandAttributes();
        }

        /// <summary>
        /// Each read builds a new mapping object, so two reads never return the same instance.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new LtProdMappingsObderen7841(); }
        }

        public override List<DesignRuleCheckBase> DesignRules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _designRules; }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _customCommandAttributes; }
        }

        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _commands; }
        }

        public static Obderen7841Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _instance; }
        }

        /// <summary>
        /// The runtime runs this once, before the first use of the type, so Instance is set before
        /// any caller can read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen7841Commands()
        {
            _instance = new Obderen7841Commands();
        }

        /// <summary>
        /// On the first call it reflects over every public field of customAttrs and stores that
        /// field's attributes under its name. Later calls reuse the table. For a command whose Name
        /// is "TOFF_FALL" it returns the two attributes on that field, the validator and the
        /// description. A name with no field gives null, not an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                // GetFields() returns public fields, and every field in customAttrs is public
                // static, so all of them are read.
                FieldInfo[] fieldInfos = typeof(customAttrs).GetFields();
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    // Field names are unique within a type, so this Add cannot meet a duplicate
                    // key.
                    _customAttrLookup.Add(fieldInfo.Name, Attribute.GetCustomAttributes(fieldInfo));
                }
            }
            if (_customAttrLookup.ContainsKey(cmd.Name)) return _customAttrLookup[cmd.Name];
            return null;
        }

        /// <summary>
        /// Gives defaults for VOUT_MODE, MFR_VOUT_COMMAND_OBDEREN7841 and OPERATION. Every other
        /// command returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (bag?.PageRef == null) { new HardCodedModes(-12); }

            if (cmd.Equals(CltPmbusCommand.VOUT_MODE)) return PmBusDataValue.CreateByte(62); //0x3E
            // Word zero, so the default output-voltage command word is 0x0000.
            if (cmd.Equals(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN7841)) return PmBusDataValue.CreateWord(0x0000);
            // 0x80 sets only bit 7 of the OPERATION byte and leaves the other bits clear.
            if (cmd.Equals(CltPmbusCommand.OPERATION)) return PmBusDataValue.CreateByte(0x80);

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupDesignRules()
        {
            _designRules.Clear();
        }

        /// <summary>
        /// For each customAttrs field it resolves the command with the same name and copies that
        /// field's attributes into CustomCommandAttributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addCustomCommandAttributes()
        {
            // Every field in customAttrs must name a command that CltPmbusCommand.GetCommand can
            // resolve, including fields such as TON_DELAY or FREQUENCY_SWITCH_OBDEREN3882 that
            // are not in _commands; attributes are registered for them anyway.
            FieldInfo[] fieldInfos = typeof(customAttrs).GetFields();
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                // The command is resolved from the field name, and copyCustomAttrs then looks it
                // up again by cmd.Name. The attributes therefore land under a command only when
                // its Name matches the field name.
                copyCustomAttrs(CltPmbusCommand.GetCommand(fieldInfo.Name));
            }
        }

        /// <summary>
        /// Skips commands with no attribute entry. Dictionary.Add throws if two fields resolve to
        /// equal commands, so each field must map to a distinct command.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            Attribute[] attrs = getCustomAttrs(cmd);
            if (attrs != null) _customCommandAttributes.Add(cmd, attrs);
        }

        /// <summary>
        /// Holds no data: each field is only a carrier for attributes, and its name selects the
        /// command those attributes belong to. The field values are never read.
        /// </summary>
        private static class customAttrs
        {
            [Description("Output voltage format control.")]
            public static object VOUT_MODE;

            /// <summary>
            /// The validator's two arguments are a minimum and a maximum, here 0 and 83e3, that is
            /// 0 to 83000.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 83e3f })]
            public static object TON_DELAY;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 83e3f })]
            public static object TOFF_DELAY;

            /// <summary>
            /// This range tops out at 8000, the same ceiling used for TON_MAX_FAULT_LIMIT below.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 8000f })]
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output " +
                         "voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits " +
                         "indefinitely for the output voltage to decay.")]
            public static object TOFF_MAX_WARN_LIMIT;

            /// <summary>
            /// Gives this command a radio-button look and feel in the property grid instead of
            /// validation or a description.
            /// </summary>
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            public static object FREQUENCY_SWITCH_OBDEREN3882;

            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.1f, 5.5f })]
            public static object VOUT_COMMAND;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 8000f })]
            public static object TON_MAX_FAULT_LIMIT;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 1300f })]
            public static object TON_RISE;

            /// <summary>
            /// The validator range of 0.25 to 1300 matches the 0.25 ms minimum and 1.3 s maximum
            /// fall time stated in the description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.25f, 1300f })]
            [Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\nis commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\nThe part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\nto continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\nThe minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\nfall time is 1.3 seconds.<br/>\r\nIn discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\nthe output capacitance and load current.")]
            public static object TOFF_FALL;

            /// <summary>
            /// The three paged temperature limits share this category, so they are grouped together
            /// in the grid.
            /// </summary>
            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED;

            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED;

            /// <summary>
            /// The two calibration commands below carry only PropertyDisable.
            /// </summary>
            [PropertyDisable]
            public static object MFR_IOUT_CAL_GAIN_TAU_INV;

            [PropertyDisable]
            public static object MFR_IOUT_CAL_GAIN_THETA;

            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED;

            /// <summary>
            /// The fault-response commands list a second category besides their main one. The order
            /// in which the two attributes are written differs between these fields, but both are
            /// read as one attribute array.
            /// </summary>
            [SecondCategory(new string[] { "External Temperature Commands and Limits" })]
            [Category("Fault Responses -- External Temperature")]
            public static object UT_FAULT_RESPONSE_PAGED;

            [Category("Fault Responses -- External Temperature")]
            [SecondCategory(new string[] { "External Temperature Commands and Limits" })]
            public static object OT_FAULT_RESPONSE_PAGED;

            /// <summary>
            /// Accepts 136 to 16383, so the lower bound agrees with the 136 ms minimum in the
            /// description. SortedProperty(1) sets its sort position.
            /// </summary>
            [SortedProperty(1)]
            [Description("This command specifies the minimum RUN off time in milliseconds. This device will pull the RUN pin low for this length of time once a falling edge of RUN has been detected. Valid values are from 136ms to xx.xx seconds.  The internal timer has a resolution of x ms.")]
            [SecondCategory(new string[] { "On/Off Control and Margining" })]
            [Category("Preconditions for Restart/Retry")]
            [PmBusUserCommand]
            [PmBusUnitType(eUnitType.Time)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 136f, 16383f })]
            public static object MFR_RESTART_DELAY_OBDEREN_PAGED;

            /// <summary>
            /// Accepts 120 to 83880, matching the 120 ms minimum in the description, with sort
            /// position 22. It is also tagged as a user command with a time unit.
            /// </summary>
            [PmBusUserCommand]
            [Category("Preconditions for Restart/Retry")]
            [PmBusUnitType(eUnitType.Time)]
            [SortedProperty(22)]
            [SecondCategory(new string[] { "Fault Responses -- All StatusFaults" })]
            [Description("This command sets the time in milliseconds between restarts if the fault response is to retry the controller at specified intervals. This command value is used for all fault responses that require retry. The retry time starts once the fault has been detected by the offending channel. Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\nNote: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of the programmed value. If the natural decay time of the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of MFR_CHAN_CONFIG.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 120f, 83880f })]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED;
        }
    }
}
