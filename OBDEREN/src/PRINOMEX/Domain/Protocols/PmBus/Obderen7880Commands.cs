/*
 * Defines the command set, per-command property-grid attributes and datasheet defaults for the
 * 7880 part, starting from the Obderen3886CommandsBase set and editing it. The protected
 * constructor removes commands the base registers, adds paged or global replacements, and then
 * copies attributes declared on the nested customAttrs fields into _customCommandAttributes,
 * matching each field to a command by name. Datasheet names, default values and product mappings
 * come from a RegularCommandsWithXmlDatasheetInfo that is built on demand around
 * myCreateCommandInfo. The static constructor creates a single instance, which Instance exposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Reflection;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen7880Commands : Obderen3886CommandsBase
    {
        /// <summary>
        /// Set once by the static constructor; Instance returns it, and nothing else here assigns
        /// it.
        /// </summary>
        static private Obderen7880Commands _instance;
        private bool _ranCreateCommandInfo; // just here to get a break point on something that ran
        #region Constructors

        /// <summary>
        /// Protected, so callers go through Instance; the static constructor is the only caller
        /// shown. Each removeCommand drops an entry inherited from the base set, and the paired
        /// addCommand registers the 7880 variant, as READ_IIN gives way to READ_IIN_PAGED. Some
        /// lines only remove and some only add, such as MFR_VOUT_START_OBDEREN, so the edit is not
        /// a one-to-one swap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen7880Commands() : base()
        {
            // The input and output overcurrent warn limits are dropped with no replacement.
            removeCommand(CltPmbusCommand.IIN_OC_WARN_LIMIT);
            removeCommand(CltPmbusCommand.IOUT_OC_WARN_LIMIT);

            removeCommand(CltPmbusCommand.MFR_RVIN);
            removeCommand(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN);
            addCommand(CltPmbusCommand.MFR_IIN_CAL_GAIN_PAGED_OBDEREN);

            removeCommand(CltPmbusCommand.IOUT_CAL_GAIN);
            addCommand(CltPmbusCommand.IOUT_CAL_GAIN_GLOBAL);
         
            // The output overcurrent fault limit and response, the IOUT status and its mask, and
            // the chip current reading are removed with nothing added in their place.
            removeCommand(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
            removeCommand(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            removeCommand(CltPmbusCommand.MASK_STATUS_IOUT);
            removeCommand(CltPmbusCommand.STATUS_IOUT);
            removeCommand(CltPmbusCommand.MFR_READ_ICHIP_OBDEREN);

            // additional items
            removeCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886);
            addCommand(CltPmbusCommand.FREQUENCY_SWITCH);

            // STATUS_INPUT is replaced by a paged version, and a paged input overcurrent fault
            // limit is added next to it.
            removeCommand(CltPmbusCommand.STATUS_INPUT);
            addCommand(CltPmbusCommand.STATUS_INPUT_7880_PAGED);
            addCommand(CltPmbusCommand.IIN_OC_FAULT_LIMIT_PAGED);

            // Input current and power readings are swapped for _PAGED commands, while output
            // current and power are swapped for _GLOBAL ones.
            removeCommand(CltPmbusCommand.READ_IIN);
            addCommand(CltPmbusCommand.READ_IIN_PAGED);
            removeCommand(CltPmbusCommand.READ_PIN);
            addCommand(CltPmbusCommand.READ_PIN_PAGED);
            removeCommand(CltPmbusCommand.READ_IOUT);
            addCommand(CltPmbusCommand.READ_IOUT_GLOBAL);
            removeCommand(CltPmbusCommand.READ_POUT);
            addCommand(CltPmbusCommand.READ_POUT_GLOBAL);

            removeCommand(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN);
            addCommand(CltPmbusCommand.MFR_IOUT_PEAK_GLOBAL);

            removeCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886);
            addCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880);
            removeCommand(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X);
            addCommand(CltPmbusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880);
            removeCommand(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            addCommand(CltPmbusCommand.MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880);
            addCommand(CltPmbusCommand.MFR_VOUT_START_OBDEREN);

            // new in 7880
            removeCommand(CltPmbusCommand.MFR_IIN_PEAK_OBDEREN);
            addCommand(CltPmbusCommand.MFR_IIN_PEAK_PAGED);

            // Runs after all list edits. copyCustomAttrs does not check whether a command is still
            // in the list, so the match is by name alone.
            addCustomCommandAttributes();  // These are to add custom stuff to our command list
        }

        /// <summary>
        /// Holds no data. Each static field exists only to carry attributes, and its name must
        /// equal a command's Name for getCustomAttrs to find it. The field values are never read
        /// here.
        /// </summary>
        protected static class customAttrs
        {
            [Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -10")]
            public static object VOUT_MODE;

            /// <summary>
            /// The validator bounds are in milliseconds, so 83000 matches the 83 s ceiling given in
            /// the description.
            /// </summary>
            [Description("The amount of time, in milliseconds, from when a start condition is received until the output "
                + "voltage starts to rise.  The resulting turn-on delay will have a typical delay of 270us for "
                + "TON_DELAY = 0 and an uncertainty of +/-50us for all values of TON_DELAY.  "
                + "Valid values range from 0ms to 83s.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 83000f })]
            public static object TON_DELAY;

            [Description("The amount of time, in milliseconds, from when a stop condition is received until the output "
                + "voltage starts to fall.  The resulting turn-off delay will have a typical delay of 270us for "
                + "TOFF_DELAY = 0 and an uncertainty of +/-50us for all values of TOFF_DELAY.  TOFF_DELAY is not applied "
                + "when a fault event occurs.  Valid values range from 0ms to 83s.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 83000f })]
            public static object TOFF_DELAY;

            [Description("Sets an upper limit on how long the unit can attempt to power down the output without "
                + "reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of "
                + "7fff means that there is no limit and that the unit waits indefinitely for the output voltage to "
                + "decay.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 8000f })]
            public static object TOFF_MAX_WARN_LIMIT;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 6.5535e19f })]
            public static object IOUT_OC_FAULT_LIMIT;

            /// <summary>
            /// Bounds the FREQUENCY_SWITCH entry to 85 through 500. The constructor adds this
            /// command in place of the 3886 variant.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 85f, 500f })]
            public static object FREQUENCY_SWITCH;

            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from "
                + "the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower "
                + "MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or "
                + "change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;

            /// <summary>
            /// VOUT_COMMAND and VOUT_MAX share the 62 upper bound that maxHiRangeVout and
            /// maxHiRangeVoutMax return, but VOUT_MAX starts at 0.5 rather than 0.1.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.1f, 62f })]
            public static object VOUT_COMMAND;
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.5f, 62f })]
            public static object VOUT_MAX;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 8000f })]
            public static object TON_MAX_FAULT_LIMIT;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 1300f })]
            public static object TON_RISE;

            /// <summary>
            /// The 0.25 to 1300 validator mirrors the 0.25 ms minimum and the 1.3 s maximum stated
            /// in the text below.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.25f, 1300f })]
            [Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\n"
                   + "is commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\n"
                   + "The part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\n"
                   + "to continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\n"
                   + "The minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\n"
                   + "fall time is 1.3 seconds.<br/>\r\n"
                   + "In discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\n"
                   + "the output capacitance and load current.")]
            public static object TOFF_FALL;

            /// <summary>
            /// The paged temperature limits carry only a Category attribute, which places them in
            /// the external temperature group.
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
            /// The validator lower bound of 136 matches the 136 ms minimum RUN off time stated in
            /// the description.
            /// </summary>
            [SortedProperty(1)]
            [PmBusUnitType(eUnitType.Time)]
            [Category("Preconditions for Restart/Retry")]
            [PmBusUserCommand()]
            [SecondCategory("On/Off Control and Margining")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 136f, 16383f })]
            [Description("This command specifies the minimum RUN off time in milliseconds. This device will pull "
           + "the RUN pin low for this length of time once a falling edge of RUN has been detected. Valid values "
           + "are from 136ms to xx.xx seconds.  The internal timer has a resolution of x ms.")]
            public static object MFR_RESTART_DELAY_OBDEREN_PAGED;

            /// <summary>
            /// The validator lower bound of 120 matches the 120 ms minimum stated in the
            /// description.
            /// </summary>
            [PmBusUnitType(eUnitType.Time)]
            [PmBusUserCommand()]
            [SecondCategory("Fault Responses -- All StatusFaults")]
            [Description("This command sets the time in milliseconds between restarts if the fault response is to "
            + "retry the controller at specified intervals. This command value is used for all fault responses that "
            + "require retry. The retry time starts once the fault has been detected by the offending channel. "
            + "Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms"
            + "\n\nNote: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required "
            + "for the regulated output to decay below 12.5% of the programmed value. If the natural decay time of "
            + "the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY "
            + "command by asserting bit 0 of MFR_CHAN_CONFIG.")]
            [SortedProperty(22)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 120f, 83880f })]
            [Category("Preconditions for Restart/Retry")]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED;
        }
        #endregion
        /// <summary>
        /// The voltage ceilings are constants: 62 for the high range and 30 for the low range, for
        /// both the command value and its maximum.
        /// </summary>
        public override float maxHiRangeVout { [MethodImpl(MethodImplOptions.NoInlining)] get { return 62f; } }
        public override float maxLoRangeVout { [MethodImpl(MethodImplOptions.NoInlining)] get { return 30f; } }

        /// <summary>
        /// The input voltage ceiling is fixed at 40.
        /// </summary>
        public override float maxVin { [MethodImpl(MethodImplOptions.NoInlining)] get { return 40f; } }

        public override float maxHiRangeVoutMax { [MethodImpl(MethodImplOptions.NoInlining)] get { return 62f; } }
        public override float maxLoRangeVoutMax { [MethodImpl(MethodImplOptions.NoInlining)] get { return 30f; } }

        /// <summary>
        /// Fills the table used by RegularCommandsWithXmlDatasheetInfo. Each call registers a
        /// command code with a datasheet identifier string and a default value. Some defaults are
        /// ushort and others double, and the cast picks the addDatasheetInfo overload, so dropping
        /// a cast can change which overload is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            cmds.addDatasheetInfo(0x01, "54278.B", (ushort)0x40);
            cmds.addDatasheetInfo(0x02, "54292.C", (ushort)0x1E);
            cmds.addDatasheetInfo(0x10, "54348.B", (ushort)0);
            cmds.addDatasheetInfo(0x21, "54480.B", (double)24);
            cmds.addDatasheetInfo(0x24, "54504.B", (double)60);
            cmds.addDatasheetInfo(0x25, "54518.B", (double)25.2);
            cmds.addDatasheetInfo(0x26, "54550.B", (double)22.8);
            cmds.addDatasheetInfo(0x27, "54574.B", (double)0.25);
            cmds.addDatasheetInfo(0x33, "54584.B", (double)250);
            cmds.addDatasheetInfo(0x35, "54598.A", (double)6.5);
            cmds.addDatasheetInfo(0x36, "54622.B", (double)6);

            cmds.addDatasheetInfo(0x38, "54626.B", (double)5);

            cmds.addDatasheetInfo(0x40, "54646.B", (double)26.4);
            cmds.addDatasheetInfo(0x41, "54658.B", (ushort)0);
            cmds.addDatasheetInfo(0x42, "54686.B", (double)25.8);
            cmds.addDatasheetInfo(0x43, "54698.B", (double)22.2);
            cmds.addDatasheetInfo(0x44, "54722.B", (double)21.6);
            cmds.addDatasheetInfo(0x45, "54734.B", (ushort)0xB8);
            cmds.addDatasheetInfo(0x4F, "54746.B", (double)100);
            cmds.addDatasheetInfo(0x50, "54758.B", (ushort)0xB8);
            cmds.addDatasheetInfo(0x51, "54782.B", (double)85);
            // The parentheses let the negative literal be cast cleanly, which gives a double
            // default of -40.
            cmds.addDatasheetInfo(0x53, "54794.B", (double)(-40));
            cmds.addDatasheetInfo(0x54, "54806.B", (ushort)0xB8);
            cmds.addDatasheetInfo(0x55, "54830.B", (double)40);
            cmds.addDatasheetInfo(0x56, "54842.B", (ushort)0);
            cmds.addDatasheetInfo(0x58, "54866.B", (double)6.3);
            cmds.addDatasheetInfo(0x5B, "54878.B", (double)29.75);
            cmds.addDatasheetInfo(0x60, "54890.B", (double)0);
            cmds.addDatasheetInfo(0x61, "54902.B", (double)8);
            cmds.addDatasheetInfo(0x62, "54914.A", (double)10);
            cmds.addDatasheetInfo(0x63, "54926.B", (ushort)0xB8);
            cmds.addDatasheetInfo(0x64, "54938.B", (double)0);
            cmds.addDatasheetInfo(0x65, "54950.B", (double)8);
            cmds.addDatasheetInfo(0x66, "54962.B", (double)150);
            cmds.addDatasheetInfo(0x7A, "54974.B", (ushort)0);
            cmds.addDatasheetInfo(0x7B, "54986.B", (ushort)0);
            cmds.addDatasheetInfo(0x7C, "54998.B", (ushort)0);
            cmds.addDatasheetInfo(0x7D, "55010.B", (ushort)0);
            cmds.addDatasheetInfo(0x7E, "55022.B", (ushort)0);

            cmds.addDatasheetInfo(0x80, "55034.B", (ushort)0x11);

            cmds.addDatasheetInfo(0xB0, "55246.B", (ushort)0);
            cmds.addDatasheetInfo(0xB1, "55018.C", (ushort)0);
            cmds.addDatasheetInfo(0xB2, "55030.C", (ushort)0);
            cmds.addDatasheetInfo(0xB3, "55042.C", (ushort)0);
            cmds.addDatasheetInfo(0xB4, "55054.C", (ushort)0);

            cmds.addDatasheetInfo(0xB9, "55058.B", (double)0);
            cmds.addDatasheetInfo(0xBA, "55062.B", (double)0);

            cmds.addDatasheetInfo(0xD0, "55074.B", (ushort)0x1D);
            cmds.addDatasheetInfo(0xD1, "55090.B", (ushort)0x21);
            cmds.addDatasheetInfo(0xD2, "55106.B", (ushort)0x6993);
            cmds.addDatasheetInfo(0xD3, "55138.B", (ushort)0x70);
            cmds.addDatasheetInfo(0xD4, "55154.B", (ushort)0xC1);
            cmds.addDatasheetInfo(0xD5, "55170.A", (ushort)0xC0);
            cmds.addDatasheetInfo(0xDA, "55186.B", (double)18);
            cmds.addDatasheetInfo(0xDB, "55198.B", (double)350);

            cmds.addDatasheetInfo(0xDC, "55210.B", (double)500);
            cmds.addDatasheetInfo(0xE6, "55222.A", (ushort)0x4F);
            cmds.addDatasheetInfo(0xE8, "55234.B", (double)5);
            cmds.addDatasheetInfo(0xF5, "55338.B", (ushort)0x10);
            cmds.addDatasheetInfo(0xF6, "55350.B", (ushort)0x00);
            cmds.addDatasheetInfo(0xF8, "55378.C", (ushort)0x4000);
            cmds.addDatasheetInfo(0xF9, "55390.B", (double)0);
            cmds.addDatasheetInfo(0xFA, "55362.A", (ushort)0x80);

            // Set only after every entry above has been registered, so it stays false if any
            // addDatasheetInfo call throws.
            _ranCreateCommandInfo = true;
        }

        /// <summary>
        /// Builds a new RegularCommandsWithXmlDatasheetInfo on every call. It receives
        /// myCreateCommandInfo as the callback that fills it, this as the owning command set, and
        /// -10. Nothing is cached here, so each lookup below creates its own instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            return new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, -10);
        }

        /// <summary>
        /// Passes each field name from the DeclaredOnly reflection query on CustomAttrType through
        /// CltPmbusCommand.GetCommand to copyCustomAttrs. It is called from the constructor, where
        /// the virtual CustomAttrType already resolves to this class's override.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addCustomCommandAttributes()
        {
            var fields = CustomAttrType.GetFields(BindingFlags.DeclaredOnly);
            foreach (var fi in fields)
                copyCustomAttrs(CltPmbusCommand.GetCommand(fi.Name));
        }

        /// <summary>
        /// Records attributes only when getCustomAttrs finds a matching field; a null result leaves
        /// _customCommandAttributes unchanged. Adding a command that is already present makes
        /// Dictionary.Add throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            Attribute[] t = getCustomAttrs(cmd);
            if (t != null)
                _customCommandAttributes.Add(cmd, t);
        }
        #region Custom Structures

        /// <summary>
        /// The lowest output voltage allowed in the high range is overridden to 2.0 for this part.
        /// </summary>
        protected override float minimumVoutInHiRange { [MethodImpl(MethodImplOptions.NoInlining)] get { return 2.0f; } }
        #endregion

        /// <summary>
        /// Returns the same dictionary that copyCustomAttrs fills, not a copy, so callers see and
        /// can change the same entries.
        /// </summary>
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return _customCommandAttributes; } }

        /// <summary>
        /// On first call, builds _customAttrLookup from the public fields of CustomAttrType, keyed
        /// by field name, and then answers by cmd.Name. For example, a command named TON_DELAY gets
        /// the Description and PropertyValidator attributes declared above, while a name with no
        /// matching field yields null. The lookup is built once and never rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                foreach (var fieldInfo in CustomAttrType.GetFields())
                    _customAttrLookup.Add(fieldInfo.Name, Attribute.GetCustomAttributes(fieldInfo));
            }
            if (_customAttrLookup.ContainsKey(cmd.Name))
                return _customAttrLookup[cmd.Name];
            return null;
        }

        /// <summary>
        /// Null until getCustomAttrs first runs. Field initializers run before the constructor
        /// body, so it is null when addCustomCommandAttributes starts.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup = null;

        /// <summary>
        /// Name and default-value lookups each go through a freshly built datasheetInfo() wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetDatasheetName(ushort cmd) { return datasheetInfo().GetDatasheetName(cmd); }
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd) { return datasheetInfo().GetDefaultValue(bag, cmd); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetDatasheetName(CltPmbusCommand cmd) { return datasheetInfo().GetDatasheetName(cmd); }
        /// <summary>
        /// Points the reflection in addCustomCommandAttributes and getCustomAttrs at the nested
        /// customAttrs class.
        /// </summary>
        protected override Type CustomAttrType { [MethodImpl(MethodImplOptions.NoInlining)] get { return typeof(customAttrs); } }

        /// <summary>
        /// The new modifier hides the base Instance, so code typed against the base class reads the
        /// base property, not this one.
        /// </summary>
        public static new Obderen7880Commands Instance { [MethodImpl(MethodImplOptions.NoInlining)] get { return _instance; } }
        /// <summary>
        /// The static constructor runs once, before the first static member access or instance
        /// creation, so Instance is already set when read through this class.
        /// </summary>
        static Obderen7880Commands() { _instance = new Obderen7880Commands(); }

        /// <summary>
        /// Product mappings also come from a new datasheetInfo() wrapper on each read.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings { [MethodImpl(MethodImplOptions.NoInlining)] get { return datasheetInfo().LtProdMappings; } }
    }
}
