/*
 * Defines the PMBus command set, property-grid metadata and starting values for a generic monitor
 * profile, reached through the static Instance. Construction builds the command list in a fixed
 * order. It then reflects over the public fields of the nested attribute class and copies each
 * field's attributes into a map keyed by the command whose name matches the field. The property
 * grid can then read description, category, valid range and look per command. getDefaultValue
 * supplies one starting value per command: a fixed byte, word or 5/11 linear float, or a lin16
 * value scaled through the page's working mode. Derived profiles can swap the attribute class
 * through CustomAttrType and edit the command list with addCommand and removeCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.PropertyStuff;


namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Profile that feeds CommandsBase its command list, per-command attributes, design rules and
    /// default values; the constructor is protected, so outside code reaches the shared object
    /// through Instance, while subclasses may build their own.
    /// </summary>
    public class GenericPMBusMonitorProfileCommands : CommandsBase
    {
        #region _customAttr
        /// <summary>
        /// This class contains custom attributes for properties that are to be displayed in the
        /// Smart Property Grid.  To designate a class as a property in the grid, the custom
        /// attributes associated with that class must be added to _customAttr 
        /// (this instantiation is done in the Constructor for this class).  Attributes like Description, Category, Units
        /// are added here.  If the class is not added, then the property will not be displayed
        /// in the grid.
        /// </summary>
        protected static class customAttrs
        {
            #region Region

            /// <summary>
            /// Each field is matched to a command by its exact name, so renaming a field silently
            /// detaches its attributes from the command; the field values are never assigned or
            /// read, only the attributes on them.
            /// </summary>
            [Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -12.  This will change at a later date to -13")]
            public static object VOUT_MODE;

            /// <summary>
            /// PropertyValidatorMinMax takes a two-element object array of floats, minimum first
            /// and maximum second; here TON_DELAY accepts 0 to 16000, the same range as TOFF_DELAY
            /// below.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 16000.0f })]
            public static object TON_DELAY;
 
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 16000.0f })]
            public static object TOFF_DELAY;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 8000.0f })]
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static object TOFF_MAX_WARN_LIMIT;   

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 65535000000000000000.0f })]
            public static object IOUT_OC_FAULT_LIMIT;

            /// <summary>
            /// The look and feel attributes together make the grid draw this command's choices as
            /// radio buttons instead of a text box; the second switching-frequency field carries
            /// the identical pair.
            /// </summary>
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            public static object FREQUENCY_SWITCH_OBDEREN3886;

            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeelAttribute("radiobutton")]
            public static object FREQUENCY_SWITCH_OBDEREN3887;

            [Description ("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;

            /// <summary>
            /// The default of 1 that getDefaultValue gives VOUT_COMMAND lies inside this 0.1 to 14
            /// range, and the VOUT_MAX default of 2.75 lies inside the 0.5 to 14.2 range below.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.1f, 14f })]
            public static object VOUT_COMMAND;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.5f, 14.2f })]
            public static object VOUT_MAX;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 8000.0f })]
            public static object TON_MAX_FAULT_LIMIT;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 1300.0f })]
            public static object TON_RISE;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.25f, 1300.0f })]
            [Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\nis commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\nThe part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\nto continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\nThe minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\nfall time is 1.3 seconds.<br/>\r\nIn discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\nthe output capacitance and load current.")]
            public static object TOFF_FALL;
            #endregion Region

            #region External Temperature
            /// <summary>
            /// These temperature fields are walked by addCustomCommandAttributes like every other
            /// field, so their attributes are recorded even though no temperature limit appears in
            /// the constructor's command list.
            /// </summary>
            [CategoryAttribute("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED;
            [CategoryAttribute("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED;

            
            [CategoryAttribute("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED;

            #region Fault Response 
            /// <summary>
            /// Fault response fields carry a CategoryAttribute plus a SecondCategory, giving the
            /// grid two groups under which the same command can be listed.
            /// </summary>
            [CategoryAttribute("Fault Responses -- External Temperature")]
            [SecondCategory("External Temperature Commands and Limits")]
            public static object UT_FAULT_RESPONSE_PAGED;


            [CategoryAttribute("Fault Responses -- External Temperature")]
            [SecondCategory("External Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_PAGED;
            #endregion Fault Response

            #endregion External Temperature

            #region Fault Management for uP06
            #region Restart Retry

            /// <summary>
            /// Besides the range of 136 to 16383, which holds the default of 500, this field
            /// carries a sort position, a Time unit type and the user-command marker; the retry
            /// field below uses sort position 22, so restart delay is ordered ahead of it.
            /// </summary>
            [Description("This command specifies the minimum RUN off time in milliseconds. This device will pull the RUN pin low for this length of time once a falling edge of RUN has been detected. Valid values are from 136ms to xx.xx seconds.  The internal timer has a resolution of x ms.")]

            [SortedProperty(1)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 136.0f, 16383.0f })]
            [PmBusUserCommand]

            [CategoryAttribute("Preconditions for Restart/Retry")]
            [PmBusUnitType(eUnitType.Time)]
            [SecondCategory("On/Off Control and Margining")]
            public static object MFR_RESTART_DELAY_OBDEREN_PAGED;

            /// <summary>
            /// The range of 120 to 83880 holds the default of 350 from getDefaultValue.
            /// </summary>
            [Description("This command sets the time in milliseconds between restarts if the fault response is to retry the controller at specified intervals. This command value is used for all fault responses that require retry. The retry time starts once the fault has been detected by the offending channel. Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\nNote: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of the programmed value. If the natural decay time of the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of MFR_CHAN_CONFIG.")]

            [SortedProperty(22)]
            [PmBusUnitType(eUnitType.Time)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 120.0f, 83880.0f })]
            [SecondCategory("Fault Responses -- All StatusFaults")]
            [CategoryAttribute("Preconditions for Restart/Retry")]
            [PmBusUserCommand]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED;

            #endregion Restart Retry
            #endregion Fault Management for uP06

        }
        #endregion _customAttr

        #region _ufp Members

        /// <summary>
        /// Built by the static initializer, so the constructor, and with it the reflection over the
        /// attribute class, runs once the first time the type is used.
        /// </summary>
        private static GenericPMBusMonitorProfileCommands _instance = new GenericPMBusMonitorProfileCommands();
        #endregion
        #region constructor

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected GenericPMBusMonitorProfileCommands()
        {
            // The three collections must exist before the calls below, which fill them;
            // setupDesignRules empties the new design rule list, so it stays empty after
            // construction.
            _designRules = new List<DesignRuleCheckBase>();
            _customCommandAttributes = new System.Collections.Generic.Dictionary<CltPmbusCommand, Attribute[]>();
            _commands = new List<CltPmbusCommand>();
            setupDesignRules();
            #region Commands
            // The list keeps insertion order, so commands appear to consumers of Commands in the
            // order written here; addCommand appends later additions at the end.
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.VOUT_COMMAND);
            _commands.Add(CltPmbusCommand.VOUT_MAX);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_HIGH);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_LOW);
            _commands.Add(CltPmbusCommand.VOUT_TRANSITION_RATE);
            _commands.Add(CltPmbusCommand.VIN_ON);
            _commands.Add(CltPmbusCommand.VIN_OFF);
            _commands.Add(CltPmbusCommand.IOUT_CAL_GAIN);
            _commands.Add(CltPmbusCommand.IOUT_CAL_OFFSET);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.POWER_GOOD_ON);
            _commands.Add(CltPmbusCommand.POWER_GOOD_OFF);
            _commands.Add(CltPmbusCommand.TON_DELAY);
            _commands.Add(CltPmbusCommand.TON_RISE);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.TOFF_DELAY);
            _commands.Add(CltPmbusCommand.TOFF_FALL);
            _commands.Add(CltPmbusCommand.TOFF_MAX_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_PAGED);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.READ_VIN);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_IOUT);
            _commands.Add(CltPmbusCommand.VOUT_SCALE_LOOP);
            _commands.Add(CltPmbusCommand.VOUT_SCALE_MONITOR);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_PAGED);
            _commands.Add(CltPmbusCommand.READ_FREQUENCY);
            _commands.Add(CltPmbusCommand.READ_POUT);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MAX);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);












            #endregion Commands
            // Runs last and calls the virtual CustomAttrType, so a subclass override of that
            // property executes before the subclass constructor body and must not rely on state
            // that body sets.
            addCustomCommandAttributes();
        }
        #endregion constructor

        #region _ufp Property
        /// <summary>
        /// Each read returns a freshly created mapping object, so callers do not share one instance
        /// between reads.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return new LtProdMappingsFenvanix(); }
        }
        #endregion _ufp Property

        #region Base Class Members

        /// <summary>
        /// Returns the live list rather than a copy, so changes a caller makes are seen by every
        /// later reader of this profile.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _designRules; }
        }
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _customCommandAttributes; }
        }
        public override List<CltPmbusCommand> Commands
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _commands; }
        }
        #endregion

        #region Instance
        /// <summary>
        /// Returns the object made by the static initializer; every caller gets the same object.
        /// </summary>
        public static GenericPMBusMonitorProfileCommands Instance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _instance; }
        }

        #endregion

        #region _ufp Methods

        #region IClearable Info

        /// <summary>
        /// Returns null for every command, so this profile supplies no clearable information for
        /// any of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            return null;
        }

        #endregion

        #region Custom Attrs

        /// <summary>
        /// Names the type whose public fields are scanned for grid attributes; a subclass can
        /// override it to point at its own attribute class, and both the constructor and
        /// getCustomAttrs read it.
        /// </summary>
        protected virtual System.Type CustomAttrType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return typeof(customAttrs); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            // The name-to-attributes lookup is built on the first call and reused afterwards, so
            // it reflects CustomAttrType as it was at that first call; during construction that
            // first call comes from copyCustomAttrs.
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                // GetFields with no arguments returns the public fields, and every field in the
                // attribute class is public static; field names within one type are unique, so Add
                // does not meet a duplicate key here.
                foreach (FieldInfo fi in CustomAttrType.GetFields())
                    _customAttrLookup.Add(fi.Name, Attribute.GetCustomAttributes(fi));
            }
            // Matching is by cmd.Name; a command with no field of the same name gets null, which
            // copyCustomAttrs treats as nothing to record.
            if (_customAttrLookup.ContainsKey(cmd.Name))
                return _customAttrLookup[cmd.Name];
            return null;
        }
        #endregion

        #region Additional

        /// <summary>
        /// This method returns the default value for a specific property in the Smart Property Grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {


            // With no bag, or a bag without a page, a HardCodedModes built from -12 stands in for
            // the working mode; otherwise the bag itself serves, and only the lin16 cases below
            // read it.
            IWorkingModes workingMode = null;
            if (bag == null || bag.PageRef == null)
                workingMode = new HardCodedModes(-12);
            else
                workingMode = bag;

            // The checks run in order and the first match returns, so each command needs exactly
            // one branch; a second branch for the same command would never be reached.
            if (cmd.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_DRAVELIO))
                return PmBusDataValue.CreateByte(0x3);
            if (cmd.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X))
                return PmBusDataValue.CreateByte(0x11);
            if (cmd.Equals(CltPmbusCommand.MFR_ADDRESS_OBDEREN))
                return PmBusDataValue.CreateByte(0x4f);
            if (cmd.Equals(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X))
                return PmBusDataValue.CreateWord(0x2997);
            if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886))
                return PmBusDataValue.CreateByte(0x10);
            if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887))
                return PmBusDataValue.CreateByte(0x10);
            // The fault response defaults are stored as words with fixed bit patterns; OT, UT and
            // VOUT undervoltage responses share one pattern.
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE))
                return PmBusDataValue.CreateWord(0x7A);

            if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE))
                return PmBusDataValue.CreateWord(0xB8);
            if (cmd.Equals(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED))
                return PmBusDataValue.CreateWord(0xB8);
            if (cmd.Equals(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED))
                return PmBusDataValue.CreateWord(0xB8);
            if (cmd.Equals(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED))
                return PmBusDataValue.CreateWord(0x80);

            if (cmd.Equals(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X))
                return PmBusDataValue.CreateWord(0xC0);
            // Values built with CreateLinearFloat5_11 are encoded from a float with no reference
            // to the working mode, unlike the lin16 output-voltage values further down.
            if (cmd.Equals(CltPmbusCommand.VOUT_TRANSITION_RATE))
                return PmBusDataValue.CreateLinearFloat5_11(0.25f);
            if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886))
                return PmBusDataValue.CreateByte(0x9);

            if (cmd.Equals(CltPmbusCommand.IOUT_CAL_GAIN))
                return PmBusDataValue.CreateLinearFloat5_11(1.8f);
            if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886))
                return PmBusDataValue.CreateByte(0xC1);
            if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887))
                return PmBusDataValue.CreateByte(0xC3);
            if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884))
                return PmBusDataValue.CreateByte(0xC3);
            if (cmd.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC))
                return PmBusDataValue.CreateWord(0xF3C);




            // The overcurrent fault default of 29.75 sits above the warning default of 20 given
            // next, so the warning is reached before the fault as current rises.
            if (cmd.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(29.75f);

            if (cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(20f);
            if (cmd.Equals(CltPmbusCommand.OPERATION))
                return PmBusDataValue.CreateByte(0x80);
            if (cmd.Equals(CltPmbusCommand.ON_OFF_CONFIG))
                return PmBusDataValue.CreateByte(0x1E);
            if (cmd.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X))
                return PmBusDataValue.CreateByte(0x1D);
            // Over-temperature defaults put the warning at 85, below the fault at 100, and
            // UT_FAULT_LIMIT_PAGED further down defaults to -40.
            if (cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_PAGED))
                return PmBusDataValue.CreateLinearFloat5_11(100);
            if (cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_PAGED))
                return PmBusDataValue.CreateLinearFloat5_11(85.0f);

            // Input defaults run VIN_OFF 6.0, VIN_UV_WARN_LIMIT 6.3, VIN_ON 6.5, up to
            // VIN_OV_FAULT_LIMIT 15.5; turn-on sits 0.5 above turn-off, and the undervoltage
            // warning falls between the two.
            if (cmd.Equals(CltPmbusCommand.VIN_OV_FAULT_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(15.5f);
            if (cmd.Equals(CltPmbusCommand.VIN_UV_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(6.3f);

            if (cmd.Equals(CltPmbusCommand.UT_FAULT_LIMIT_PAGED))
                return PmBusDataValue.CreateLinearFloat5_11(-40);












            if (cmd.Equals(CltPmbusCommand.VIN_ON))
                return PmBusDataValue.CreateLinearFloat5_11(6.5f);
            if (cmd.Equals(CltPmbusCommand.VIN_OFF))
                return PmBusDataValue.CreateLinearFloat5_11(6.0f);
            if (cmd.Equals(CltPmbusCommand.IIN_OC_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(10f);
            if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886))
                return PmBusDataValue.CreateLinearFloat5_11(350);

            // Rise and fall default to the same 8, inside their ranges of 0 to 1300 and 0.25 to
            // 1300; the TOFF_MAX_WARN_LIMIT default of 150 sits inside 0 to 8000.
            if (cmd.Equals(CltPmbusCommand.TON_RISE))
                return PmBusDataValue.CreateLinearFloat5_11(8f);
            if (cmd.Equals(CltPmbusCommand.TOFF_FALL))
                return PmBusDataValue.CreateLinearFloat5_11(8f);
            if (cmd.Equals(CltPmbusCommand.TOFF_MAX_WARN_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(150);

            if (cmd.Equals(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED))
                return PmBusDataValue.CreateLinearFloat5_11(350);

            if (cmd.Equals(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED))
                return PmBusDataValue.CreateLinearFloat5_11(500);
            // The TON_MAX_FAULT_LIMIT default of 10 is inside its 0 to 8000 range and exceeds the
            // TON_RISE default of 8.
            if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_LIMIT))
                return PmBusDataValue.CreateLinearFloat5_11(10);

            if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_RESPONSE))
                return PmBusDataValue.CreateByte(0xB8);

            // Output-voltage values go through lin16 with the working mode chosen above, so the
            // encoded word follows the page's mode or the -12 fallback.
            if (cmd.Equals(CltPmbusCommand.VOUT_COMMAND))
                return lin16(1f, workingMode);
            if (cmd.Equals(CltPmbusCommand.VOUT_MAX))
                return lin16(2.75f, workingMode);








            if (cmd.Equals(CltPmbusCommand.MFR_TEMP_1_OFFSET))
                return PmBusDataValue.CreateLinearFloat5_11(0);
            if (cmd.Equals(CltPmbusCommand.MFR_TEMP_1_GAIN))
                return PmBusDataValue.CreateWord(0x4000);


            // The output-voltage defaults are set around the VOUT_COMMAND default of 1: margins at
            // 1.05 and 0.95 are plus and minus 5 percent, warnings at 1.075 and 0.925 are 7.5
            // percent, and faults at 1.1 and 0.9 are 10 percent.
            if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH))
                return lin16(1.05f, workingMode);
            if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_LOW))
                return lin16(0.95f, workingMode);
            if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT))
                return lin16(1.1f, workingMode);

            if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT))
                return lin16(1.075f, workingMode);
            if (cmd.Equals(CltPmbusCommand.VOUT_UV_WARN_LIMIT))
                return lin16(0.925f, workingMode);
            if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT))
                return lin16(0.9f, workingMode);


            if (cmd.Equals(CltPmbusCommand.MFR_IIN_OFFSET_OBDEREN))
                return PmBusDataValue.CreateLinearFloat5_11(0.05f);


            // Any command without a branch above, including many in the command list such as the
            // status and read commands, gets null as its default.
            return null;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void addCommand(CltPmbusCommand cmdToAdd)
        {
            // Checking first keeps the list free of duplicates; adding a command already present
            // leaves the list and its order unchanged.
            if (!_commands.Contains(cmdToAdd))
                _commands.Add(cmdToAdd);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void removeCommand(CltPmbusCommand cmdToRemove)
        {
            // Removing a command that is not in the list is a no-op.
            if (_commands.Contains(cmdToRemove))
                _commands.Remove(cmdToRemove);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setupDesignRules()
        {
            // Called on the freshly created list, so this clear leaves it empty; the profile
            // defines no design rules.
            _designRules.Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addCustomCommandAttributes()
        {
            // Walks the attribute fields rather than the command list, so a command gains
            // attributes whenever a field of its name exists, whether or not it is in the command
            // list.
            foreach (FieldInfo fi in CustomAttrType.GetFields())
                copyCustomAttrs(CltPmbusCommand.GetCommand(fi.Name));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            // Dictionary.Add throws if a command is already a key, so two fields resolving to the
            // same command would make construction fail.
            Attribute[] a = getCustomAttrs(cmd);
            if (a != null)
                _customCommandAttributes.Add(cmd, a);
        }

        /// <summary>
        /// Field-name to attribute array cache; null until getCustomAttrs first runs.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Attribute[]> _customAttrLookup;
        /// <summary>
        /// Command to attribute array map returned by CustomCommandAttributes; it is filled once
        /// during construction, and it is protected so subclasses can edit it directly.
        /// </summary>
        protected System.Collections.Generic.Dictionary<OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand, System.Attribute[]> _customCommandAttributes;


        /// <summary>
        /// Backing list for Commands; filled in the constructor, then changed only through
        /// addCommand and removeCommand.
        /// </summary>
        private System.Collections.Generic.List<OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand> _commands;

        /// <summary>
        /// Backing list for DesignRules; created in the constructor and left empty by
        /// setupDesignRules.
        /// </summary>
        private System.Collections.Generic.List<DesignRuleCheckBase> _designRules;
        #endregion Additional
        #endregion Methods
    }
}
