/*
 * Defines the singleton command set for one controller variant, starting from the base command
 * list and swapping in this part's switching-frequency and PWM-mode commands. It reports fixed
 * voltage limits and attaches per-command UI attributes (descriptions, categories, min/max
 * validators) declared as empty fields of a nested static class. Those attributes are gathered by
 * reflection into a lookup keyed by field name, matched to commands by name, and then copied into
 * the base's CustomCommandAttributes. Datasheet names, defaults and product mappings come from a
 * RegularCommandsWithXmlDatasheetInfo wrapper built on each request, which receives
 * myCreateCommandInfo as the callback that fills its datasheet table, along with a VOUT_MODE
 * exponent of -10.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using VisualHint.SmartPropertyGrid;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Describes the dual-output controller variant: a 60 V input limit, output limits of 40 V in
    /// the high range and 7 V in the low range, and the command set inherited from
    /// Obderen3886CommandsBase with its switching-frequency and PWM-mode commands swapped for this
    /// part's versions.
    /// </summary>
    public class Obderen3889Commands : Obderen3886CommandsBase
    {
        /// <summary>
        /// Runs once, before Instance is first read, so Instance returns a built object and needs
        /// no lazy creation or locking of its own.
        /// </summary>
        static Obderen3889Commands()
        {
            // Goes through the parameterless constructor, so the custom attribute copy runs for
            // the shared instance.
            _instance = new Obderen3889Commands();
        }

        /// <summary>
        /// Passes true, so a plain construction always ends with the attributes copied into
        /// CustomCommandAttributes.
        /// </summary>
        protected Obderen3889Commands()
            : this(true)
        {
        }

        /// <summary>
        /// A variant that changes the command list after this setup passes false and so skips
        /// the attribute copy below.
        /// </summary>
        protected Obderen3889Commands(bool addCustomAttributes)
            : base()
        {
            // The base constructor has already run, so its command list exists here; each remove
            // comes before its add so the list ends with only this part's version of each command.
            this.removeCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886);
            this.addCommand(CltPmbusCommand.FREQUENCY_SWITCH);
            this.removeCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886);
            this.addCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889);
            // This runs last in the constructor; because CustomAttrType is virtual, a subclass's
            // override is already used here, as C# dispatches virtual calls on the runtime type
            // even during construction.
            if (addCustomAttributes)
                this.addCustomCommandAttributes();
        }

        /// <summary>
        /// Set to true at the end of myCreateCommandInfo.
        /// </summary>
        bool _ranCreateCommandInfo;

        /// <summary>
        /// Fixed at 40 V, the same value maxHiRangeVoutMax returns below.
        /// </summary>
        public override float maxHiRangeVout
        {
            get
            {
                return 40.0f;
            }
        }
        /// <summary>
        /// Fixed at 7 V, the same value maxLoRangeVoutMax returns below.
        /// </summary>
        public override float maxLoRangeVout
        {
            get
            {
                return 7.0f;
            }
        }

        /// <summary>
        /// The input voltage ceiling, fixed at 60 V.
        /// </summary>
        public override float maxVin
        {
            get
            {
                return 60.0f;
            }
        }
        public override float maxHiRangeVoutMax
        {
            get
            {
                return 40.0f;
            }
        }
        public override float maxLoRangeVoutMax
        {
            get
            {
                return 7.0f;
            }
        }
        /// <summary>
        /// Returns the object created by the static constructor; every caller shares this one
        /// instance and its cached attribute tables.
        /// </summary>
        public static Obderen3889Commands Instance
        {
            get { return _instance; }
        }
        private static Obderen3889Commands _instance;

        /// <summary>
        /// The dictionary is held by the base class; in this class it is filled only by
        /// copyCustomAttrs during construction.
        /// </summary>
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _customCommandAttributes; }
        }

        /// <summary>
        /// Each read builds a new datasheet wrapper and takes its mappings, so nothing is cached
        /// between reads.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            get { return this.datasheetInfo().LtProdMappings; }
        }
        /// <summary>
        /// Lowest output voltage accepted in the high range, 2 V.
        /// </summary>
        protected override float minimumVoutInHiRange
        {
            get { return 2.0f; }
        }
        /// <summary>
        /// getCustomAttrs and addCustomCommandAttributes reflect over this type; a subclass can
        /// return a different holder class to change the attribute set.
        /// </summary>
        protected override Type CustomAttrType
        {
            get
            {
                return typeof(customAttrs);
            }
        }
        /// <summary>
        /// The fields hold no values and stay null; only their attributes and names matter, and a
        /// field name must equal a CltPmbusCommand's Name exactly to be found by getCustomAttrs.
        /// </summary>
        protected static class customAttrs
        {
            [Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -10")]
            public static object VOUT_MODE;
            /// <summary>
            /// The 0 to 83000 bound is in milliseconds, matching the 83 s ceiling stated in the
            /// description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 83000f)]
            [Description("The amount of time, in milliseconds, from when a start condition is received until the output voltage starts to rise.  The resulting turn-on delay will have a typical delay of 270us for TON_DELAY = 0 and an uncertainty of +/-50us for all values of TON_DELAY.  Valid values range from 0ms to 83s.")]
            public static object TON_DELAY;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 83000f)]
            [Description("The amount of time, in milliseconds, from when a stop condition is received until the output voltage starts to fall.  The resulting turn-off delay will have a typical delay of 270us for TOFF_DELAY = 0 and an uncertainty of +/-50us for all values of TOFF_DELAY.  TOFF_DELAY is not applied when a fault event occurs.  Valid values range from 0ms to 83s.")]
            public static object TOFF_DELAY;
            /// <summary>
            /// Validator allows 0 to 8000.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static object TOFF_MAX_WARN_LIMIT;
            /// <summary>
            /// Only a validator is given here, with a lower bound of 0.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 65535e15f)]
            public static object IOUT_OC_FAULT_LIMIT;
            /// <summary>
            /// Range 85 to 500 for FREQUENCY_SWITCH, the command the constructor adds in place of
            /// the base's version.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 85f, 500f)]
            public static object FREQUENCY_SWITCH;
            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;
            /// <summary>
            /// VOUT_COMMAND accepts 0.1 to 44, while VOUT_MAX below starts at 0.5.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.1f, 44f)]
            public static object VOUT_COMMAND;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.5f, 44f)]
            public static object VOUT_MAX;
            /// <summary>
            /// Validator allows 0 to 8000, the same bound as TOFF_MAX_WARN_LIMIT.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            public static object TON_MAX_FAULT_LIMIT;
            /// <summary>
            /// TON_RISE accepts 0 to 1300, while TOFF_FALL below starts at 0.25, the minimum its
            /// description names.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 1300f)]
            public static object TON_RISE;
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.25f, 1300f)]
            [Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\nis commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\nThe part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\nto continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\nThe minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\nfall time is 1.3 seconds.<br/>\r\nIn discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\nthe output capacitance and load current.")]
            public static object TOFF_FALL;
            /// <summary>
            /// The paged temperature limits are grouped under the external temperature category;
            /// the two fault responses below also list that category as their SecondCategory.
            /// </summary>
            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED;
            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED;
            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED;
            [Category("Fault Responses -- External Temperature")]
            [SecondCategory("External Temperature Commands and Limits")]
            public static object UT_FAULT_RESPONSE_PAGED;
            [Category("Fault Responses -- External Temperature")]
            [SecondCategory("External Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_PAGED;
            /// <summary>
            /// Combines ordering (SortedProperty 1), a 136 to 16383 bound, a user-command mark and
            /// a time unit, so this entry carries more attributes than most.
            /// </summary>
            [Category("Preconditions for Restart/Retry")]
            [SecondCategory("On/Off Control and Margining")]
            [Description("This command specifies the minimum RUN off time in milliseconds. " +
                        "This device will pull the RUN pin low for this length of time once a falling edge of RUN " +
                        "has been detected. Valid values are from 136ms to xx.xx seconds.  The internal " +
                        "timer has a resolution of x ms.")]
            [SortedProperty(1)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 136f, 16383f)]
            [PmBusUserCommand]
            [PmBusUnitType(eUnitType.Time)]
            public static object MFR_RESTART_DELAY_OBDEREN_PAGED;
            /// <summary>
            /// Sorted as entry 22, with a 120 to 83880 bound and the same user-command and
            /// time-unit marks as the restart delay above.
            /// </summary>
            [Category("Preconditions for Restart/Retry")]
            [SecondCategory("Fault Responses -- All StatusFaults")]
            [Description("This command sets the time in milliseconds between restarts if the fault response is to retry the controller " +
                        "at specified intervals. This command value is used for all fault responses that require retry. " +
                        "The retry time starts once the fault has been detected by the offending channel. Valid values are " +
                        "from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\n" +
                        "Note: The retry delay time is determined by the longer of the " +
                        "MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of " +
                        "the programmed value. If the natural decay time of the output is too long, it is possible to " +
                        "remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of " +
                        "MFR_CHAN_CONFIG.")]
            [SortedProperty(22)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 120f, 83880f)]
            [PmBusUserCommand]
            [PmBusUnitType(eUnitType.Time)]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED;
        }
        /// <summary>
        /// Returns the attribute array declared on the nested field whose name equals cmd.Name, or
        /// null when no field matches; for example a command named TON_RISE yields an array holding
        /// its one PropertyValidator, while a command not listed yields null.
        /// </summary>
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            // Built on first call and cached per instance; CustomAttrType is read only that once,
            // so the cached map does not change afterward.
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                // GetFields with no arguments returns the public fields, static ones included,
                // which covers every field of customAttrs; field names within one type are unique,
                // so Add cannot hit a duplicate key.
                FieldInfo[] fields = CustomAttrType.GetFields();
                foreach (FieldInfo field in fields)
                    _customAttrLookup.Add(field.Name, Attribute.GetCustomAttributes(field));
            }
            if (_customAttrLookup.ContainsKey(cmd.Name))
                return _customAttrLookup[cmd.Name];
            else
                return null;
        }
        /// <summary>
        /// Null until the first getCustomAttrs call fills it.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup = null;
        
        /// <summary>
        /// Looks the name up by raw command code in a freshly built datasheet wrapper.
        /// </summary>
        public override string GetDatasheetName(ushort cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }
        /// <summary>
        /// Defaults are read from a freshly built datasheet wrapper, so the table filled by
        /// myCreateCommandInfo is their source.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return datasheetInfo().GetDefaultValue(bag, cmd);
        }

        /// <summary>
        /// Same as the ushort overload, but keyed by the command object.
        /// </summary>
        public override string GetDatasheetName(CltPmbusCommand cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }
        
        /// <summary>
        /// Fills the wrapper's datasheet table, one call per command byte, each with a localized
        /// name from Strings.get and a default value; it is virtual so a subclass can supply its
        /// own table.
        /// </summary>
        protected virtual void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Defaults given as a ushort cast pick a different addDatasheetInfo overload than the
            // double values further down, so the cast on each hex value decides which overload
            // records it.
            cmds.addDatasheetInfo((byte)1, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_59942), (ushort)0x0040);
            cmds.addDatasheetInfo((byte)2, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_59964), (ushort)0x001E);
            cmds.addDatasheetInfo((byte)0x10, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60022), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0x21, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60166), 2.0);
            cmds.addDatasheetInfo((byte)0x24, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60194), 14.0);
            cmds.addDatasheetInfo((byte)0x25, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60214), 2.1);
            cmds.addDatasheetInfo((byte)0x26, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60250), 1.9);
            cmds.addDatasheetInfo((byte)0x27, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_251846), 0.25);
            cmds.addDatasheetInfo((byte)0x33, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_96572), 250.0);
            cmds.addDatasheetInfo((byte)0x35, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60284), 6.5);
            cmds.addDatasheetInfo((byte)0x36, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60300), 6.0);
            cmds.addDatasheetInfo((byte)0x38, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_249222), 1.8);
            cmds.addDatasheetInfo((byte)0x40, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60318), 2.2);
            cmds.addDatasheetInfo((byte)0x41, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60360), (ushort)0x00B8);
            cmds.addDatasheetInfo((byte)0x42, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60408), 2.15);
            cmds.addDatasheetInfo((byte)0x43, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60448), 1.85);
            cmds.addDatasheetInfo((byte)0x44, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60488), 1.8);
            cmds.addDatasheetInfo((byte)0x45, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60530), (ushort)0x00B8);
            cmds.addDatasheetInfo((byte)0x46, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_153734), 29.75);
            cmds.addDatasheetInfo((byte)0x47, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_159572), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0x4A, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_153836), 20.0);
            cmds.addDatasheetInfo((byte)0x4F, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60578), 100.0);
            cmds.addDatasheetInfo((byte)0x50, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60610), (ushort)0x00B8);
            cmds.addDatasheetInfo((byte)0x51, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60648), 85.0);
            cmds.addDatasheetInfo((byte)0x53, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60708), -40.0);
            cmds.addDatasheetInfo((byte)0x54, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60740), (ushort)0x00B8);
            cmds.addDatasheetInfo((byte)0x55, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60778), 48.0);
            cmds.addDatasheetInfo((byte)0x56, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60818), (ushort)0x0080);
            cmds.addDatasheetInfo((byte)0x58, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_60902), 6.3);
            cmds.addDatasheetInfo((byte)0x5D, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_153968), 10.0);
            cmds.addDatasheetInfo((byte)0x60, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_61088), 0.0);
            cmds.addDatasheetInfo((byte)0x61, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_61110), 8.0);
            cmds.addDatasheetInfo((byte)0x62, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_61130), 10.0);
            cmds.addDatasheetInfo((byte)0x63, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_61172), (ushort)0x00B8);
            cmds.addDatasheetInfo((byte)0x64, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_61220), 0.0);
            cmds.addDatasheetInfo((byte)0x65, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_159260), 8.0);
            cmds.addDatasheetInfo((byte)0x66, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_159282), 150.0);
            cmds.addDatasheetInfo((byte)0x7A, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_61296), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0x7B, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_160894), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0x7C, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_61322), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0x7D, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_249252), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0x7E, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_61376), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0x80, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_249292), (ushort)0x0011);
            cmds.addDatasheetInfo((byte)0xB0, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_63650), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0xB1, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_63678), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0xB2, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_63706), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0xB3, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_63734), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0xB4, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_63762), (ushort)0x0000);
            cmds.addDatasheetInfo((byte)0xB9, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_154402), 0.0);
            cmds.addDatasheetInfo((byte)0xBA, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_154456), 0.0);
            cmds.addDatasheetInfo((byte)0xD0, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_250642), (ushort)0x001D);
            cmds.addDatasheetInfo((byte)0xD1, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_251996), (ushort)0x0061);
            cmds.addDatasheetInfo((byte)0xD2, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_253482), (ushort)0x6993);
            cmds.addDatasheetInfo((byte)0xD3, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_252828), (ushort)0x0070);
            cmds.addDatasheetInfo((byte)0xD4, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_252028), (ushort)0x00C1);
            cmds.addDatasheetInfo((byte)0xD5, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_252704), (ushort)0x00C0);
            cmds.addDatasheetInfo((byte)0xDB, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_252056), 350.0);
            cmds.addDatasheetInfo((byte)0xDC, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_252742), 500.0);
            cmds.addDatasheetInfo((byte)0xE6, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_252140), (ushort)0x004F);
            cmds.addDatasheetInfo((byte)0xE8, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_249526), 5.0);
            cmds.addDatasheetInfo((byte)0xE9, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_253568), (ushort)0x8BE7);
            cmds.addDatasheetInfo((byte)0xF5, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_253600), (ushort)0x0010);
            cmds.addDatasheetInfo((byte)0xF6, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_147114), (ushort)0x0F3C);
            cmds.addDatasheetInfo((byte)0xF7, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_252856), 2000.0);
            cmds.addDatasheetInfo((byte)0xF8, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_156626), (ushort)0x4000);
            cmds.addDatasheetInfo((byte)0xF9, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_156660), 0.0);
            cmds.addDatasheetInfo((byte)0xFA, Strings.get(_LORVERIA.DATASHEET_NAMES_MAP.NDX_252306), (ushort)0x0080);
            // Marks that the table has been filled at least once.
            _ranCreateCommandInfo = true;
        }

        /// <summary>
        /// Each call builds a new wrapper around this object, passing myCreateCommandInfo to fill
        /// its table and -10 as the VOUT_MODE exponent, the value the VOUT_MODE description gives.
        /// </summary>
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            return new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, -10);
        }
        /// <summary>
        /// For each field returned for the given binding flags, resolves the command with the
        /// field's name and hands it to copyCustomAttrs.
        /// </summary>
        private void addCustomCommandAttributes()
        {
            FieldInfo[] fields = CustomAttrType.GetFields(BindingFlags.DeclaredOnly);
            foreach (FieldInfo field in fields)
                this.copyCustomAttrs(CltPmbusCommand.GetCommand(field.Name));
        }
        /// <summary>
        /// Adds an entry only when getCustomAttrs finds attributes; Dictionary.Add throws if the
        /// command is already a key, so each command can be copied once per instance.
        /// </summary>
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            Attribute[] attribs;
            attribs = getCustomAttrs(cmd);
            if (attribs != null)
                _customCommandAttributes.Add(cmd, attribs);
        }
    }
}
