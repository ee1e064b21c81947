/*
 * Describes a PMBus device type's command set through one shared instance. It holds the supported
 * command list, a datasheet text and one or two numbers per command code, the design-rule checks
 * run against a configuration, and extra attributes that change how some commands are shown and
 * edited in a property grid. The static constructor builds the instance. The private constructor
 * fills the design rules, then the command list, then copies attributes declared on the fields of
 * the nested myCustomAttrs class into a per-command dictionary. Attribute lookup goes by name:
 * each field's name is matched against a command's Name. Callers reach all of it through Instance
 * and the overridden DesignRules, CustomCommandAttributes and Commands properties.
 */
using VisualHint.SmartPropertyGrid;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;

using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain;

namespace PRINOMEX.Domain.Protocols.PmBus
{

    /// <summary>
    /// Fills and returns the inherited _commands list, so that list must already exist when the
    /// private constructor runs its Add calls.
    /// </summary>
    public class Ltm4676Commands : Obderen388xCommandsBase
    {

        /// <summary>
        /// Assigned only by the static constructor, which the runtime runs before the first use of
        /// any static member, so every read through Instance gets the same object.
        /// </summary>
        private static Ltm4676Commands _instance;

        /// <summary>
        /// Built once in setupDesignRules and handed out by reference through DesignRules, so a
        /// caller that changes the returned list changes it for every other caller.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Holds an entry only for commands that match a field of myCustomAttrs; other commands
        /// have no key, so callers must check with ContainsKey or TryGetValue rather than the
        /// indexer.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        /// <summary>
        /// Keyed by myCustomAttrs field names, not by command objects; stays null until the first
        /// getCustomAttrs call builds it.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup;

        /// <summary>
        /// Steps run in a fixed order: both collections are created before setupDesignRules and
        /// addCustomCommandAttributes write into them, since either call would hit a null field
        /// otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Ltm4676Commands()
        {

            _designRules = new List<DesignRuleCheckBase>();
            _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();

            setupDesignRules();

            // List keeps insertion order and does not reject repeats, so the order of these Add
            // calls is exactly what callers get from Commands.
            _commands.Add(CltPmbusCommand.PAGE);
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            _commands.Add(CltPmbusCommand.WRITE_PROTECT);
            _commands.Add(CltPmbusCommand.STORE_USER_ALL);
            _commands.Add(CltPmbusCommand.RESTORE_USER_ALL);
            _commands.Add(CltPmbusCommand.CAPABILITY);
            // VOUT_MODE also gets a Description attribute from myCustomAttrs.
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.VOUT_COMMAND);
            _commands.Add(CltPmbusCommand.VOUT_MAX);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_HIGH);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_LOW);
            _commands.Add(CltPmbusCommand.VOUT_TRANSITION_RATE);
            // This command and the next one get PropertyDisable from myCustomAttrs but stay in the
            // list, so they are still part of the command set.
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TAU_INV);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_THETA);
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH_FENVANIX);
            _commands.Add(CltPmbusCommand.VIN_ON);
            _commands.Add(CltPmbusCommand.VIN_OFF);
            // Gets PmBusReadOnly and PropertyDisable from myCustomAttrs.
            _commands.Add(CltPmbusCommand.IOUT_CAL_GAIN);
            _commands.Add(CltPmbusCommand.READ_POUT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_FAULT_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.IIN_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.POWER_GOOD_ON);
            _commands.Add(CltPmbusCommand.POWER_GOOD_OFF);
            _commands.Add(CltPmbusCommand.TON_DELAY);
            _commands.Add(CltPmbusCommand.TON_RISE);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE);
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
            _commands.Add(CltPmbusCommand.READ_IIN);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_IOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_PAGED);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_2);
            _commands.Add(CltPmbusCommand.READ_DUTY_CYCLE);
            _commands.Add(CltPmbusCommand.READ_FREQUENCY);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.MFR_DATE);
            _commands.Add(CltPmbusCommand.MFR_SERIAL);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MAX);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_TRIM_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_PWM_MODE_LTM4676);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_PADS_FENVANIX);
            // Gets PmBusDoNotVerify, PmBusReadOnly and PropertyDisable from myCustomAttrs.
            _commands.Add(CltPmbusCommand.MFR_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMP_1_GAIN);
            _commands.Add(CltPmbusCommand.MFR_TEMP_1_OFFSET);
            _commands.Add(CltPmbusCommand.MFR_IIN_OFFSET_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_READ_IIN_CHAN_FENVANIX);
            _commands.Add(CltPmbusCommand.USER_DATA_00);
            _commands.Add(CltPmbusCommand.USER_DATA_01);
            _commands.Add(CltPmbusCommand.USER_DATA_02);
            _commands.Add(CltPmbusCommand.USER_DATA_03);
            _commands.Add(CltPmbusCommand.USER_DATA_04);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STORE_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_2_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_COMMON);
            _commands.Add(CltPmbusCommand.MFR_COMPARE_USER_ALL_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_REAL_TIME_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_ROM_CRC_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.TOTAL_RAIL_CURRENT);
            _commands.Add(CltPmbusCommand.PMBUS_RAIL_CURRENT);
            _commands.Add(CltPmbusCommand.PHASE_CURRENT_DEVIATION);
            _commands.Add(CltPmbusCommand.PHASE_TEMP_DEVIATION);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.TOTAL_RAIL_POUT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN388X);


            // Runs last, after _customCommandAttributes exists; its first getCustomAttrs call also
            // builds _customAttrLookup.
            addCustomCommandAttributes();

        }

        /// <summary>
        /// Runs once per application domain before Instance is first read; if the private
        /// constructor throws, every later access to the type raises TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Ltm4676Commands()
        {
            _instance = new Ltm4676Commands();
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _designRules; }
        }

        /// <summary>
        /// Returns the live dictionary built by addCustomCommandAttributes.
        /// </summary>
        public override Dictionary<CltPmbusCommand, System.Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get { return _customCommandAttributes; }
        }

        /// <summary>
        /// Returns the inherited _commands list that the constructor filled.
        /// </summary>
        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _commands; }
        }


        /// <summary>
        /// The only way to reach the object, because the constructor is private and called only
        /// from the static constructor.
        /// </summary>
        public static Ltm4676Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _instance;
            }
        }


        /// <summary>
        /// Builds _customAttrLookup on first use, then looks the command up by its Name and returns
        /// null when no myCustomAttrs field has that name. Example: a command whose Name is
        /// "TON_RISE" returns its one PropertyValidator attribute, while one named "PAGE" returns
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {

            // The null check makes the build happen once; later calls reuse the table.
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();

                // GetFields with no binding flags returns public static and instance fields; every
                // myCustomAttrs field is public static, so all are included.
                foreach (var v in typeof(myCustomAttrs).GetFields())
                {
                    // Dictionary.Add throws on a repeated key, but field names within one class
                    // cannot repeat.
                    _customAttrLookup.Add(v.Name, Attribute.GetCustomAttributes(v));
                }
            }

            // A name that is present always maps to an array; a field with no attributes would
            // give an empty array, not null.
            if(_customAttrLookup.ContainsKey(cmd.Name))
            { 
                return _customAttrLookup[cmd.Name];
            }
            // Null here means the command has no custom attributes; copyCustomAttrs relies on this
            // to skip it.
            return null;

        }


        /// <summary>
        /// Registers each command code, written as the PMBus command byte in hex, with a text and
        /// one or two numbers through addDatasheetInfo. The literal's type picks the overload: a
        /// (ushort) cast selects the ushort form and a plain decimal literal selects the double
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void createCommandInfo()
        {
            addDatasheetInfo(0x01, "0x01 W/R, 1 byte (0xXX)", (ushort)128);
            addDatasheetInfo(0x02, "0x02 W/R, 1 byte (0xXX)", (ushort)31);
            addDatasheetInfo(0x10, "0x10 W/R,1 byte,XXh", (ushort)0);
            addDatasheetInfo(0x21, "0x21 W/R, 2 bytes, 0=0.000V (default), 0x100=1.000V,", 1.0);
            // The only entry here that passes two numbers.
            addDatasheetInfo(0x24, "0x24 W/R, 2 bytes, [0.100V to 5.500V]", 2.75, 2.75);
            addDatasheetInfo(0x25, "0x25 W/R, 2 bytes, [0.100V to 5.500V]", 1.05);
            addDatasheetInfo(0x26, "0x26 W/R, 2 bytes, [0.100V to 5.500V]", 0.95);
            addDatasheetInfo(0x27, "0x27 W/R, 2 bytes, scaling factor 0.001", 0.001);
            addDatasheetInfo(0x33, "0x33 W/R, 2 bytes, [FENVANIX CH0:250kHz to 1000kHz CH1:300kHz to 2000kHz,", 500.0);
            addDatasheetInfo(0x35, "0x35 W/R, 2 bytes, [4.5V to 20V]", 5.5);
            addDatasheetInfo(0x36, "0x36 W/R, 2 bytes, [4V to 12V]", 5.25);
            addDatasheetInfo(0x40, "0x40 W/R, 2 bytes, [0.100V to 5.500V]", 1.1);
            addDatasheetInfo(0x41, "0x41 W/R, 1 byte, 0xXX", (ushort)122);
            addDatasheetInfo(0x42, "0x42 W/R, 2 bytes, [0.100V to 5.500V]", 1.07);
            addDatasheetInfo(0x43, "0x43 W/R, 2 bytes, [0.100V to 5.500V]", 0.93);
            addDatasheetInfo(0x44, "0x44 W/R, 2 bytes, [0.100V to 5.500V]", 0.9);
            addDatasheetInfo(0x45, "0x45 W/R, 1 byte, varies", (ushort)184);
            // A double is passed although the text says one byte. The replaceDatasheetInfo call at
            // the end of the method runs after this add and sets 0x46 to the same value.
            addDatasheetInfo(0x46, "0x46 W/R, 1 byte, 0xXX", 22.844);
            addDatasheetInfo(0x47, "0x47 W/R, 1 byte, varies", (ushort)0);
            addDatasheetInfo(0x4A, "0x4A W/R, 1 byte, varies", 15.5938);
            addDatasheetInfo(0x4F, "0x4F W/R, 2 bytes, [0'C to 230'C]", 128.0);
            addDatasheetInfo(0x50, "0x50 W/R, 1 byte, varies", (ushort)184);
            addDatasheetInfo(0x51, "0x51 R/O, 2 bytes, [0'C to 500'C] varies", 125.0);
            addDatasheetInfo(0x53, "0x53 R/O, 2 bytes, [-40'C to 500'C] varies", -45.0);
            addDatasheetInfo(0x54, "0x54 W/R, 1 byte, varies", (ushort)0);
            addDatasheetInfo(0x55, "0x55 W/R 2 bytes, [4.5V to 20V]", 27.0);
            addDatasheetInfo(0x56, "0x56 W/R, 1 byte, varies", (ushort)184);
            addDatasheetInfo(0x58, "0x58 W/R, 2 bytes, ", 5.297);
            addDatasheetInfo(0x5D, "0x5D W/R, 2 bytes, varies", 12.0);
            addDatasheetInfo(0x5E, "0x5E W/R, 2 bytes, [0.100V to 5.500V] varies", 0.93);
            addDatasheetInfo(0x5F, "0x5F R/O, 2 bytes, [0.800V to 5.500V] varies", 0.92);
            addDatasheetInfo(0x60, "0x60 W/R, 2 bytes, [0ms to 127ms] varies", 0.0);
            addDatasheetInfo(0x61, "0x61 W/R, 2 bytes, [0ms to 10ms] varies", 3.0);
            addDatasheetInfo(0x62, "0x62 W/R, 2 bytes, [0ms to 127ms]", 5.0);
            addDatasheetInfo(0x63, "0x63 W/R, 1 byte, varies", (ushort)184);
            addDatasheetInfo(0x64, "0x64 W/R, 2 bytes, [0ms to 127ms] varies", 0.0);
            addDatasheetInfo(0x65, "0x65 W/R, 2 bytes, [0ms to 10ms] varies", 3.0);
            // The text's 0x7fff remark matches the TOFF_MAX_WARN_LIMIT description in
            // myCustomAttrs.
            addDatasheetInfo(0x66, "0x66 W/R, 2 bytes, [0ms to 10ms]  0x7fff = disabled.", 0.0);
            // Codes 0xB0 through 0xB4 are the five USER_DATA commands in the constructor's list.
            addDatasheetInfo(0xB0, "0xB0 W/R 2 byte", (ushort)0);
            addDatasheetInfo(0xB1, "0xB1 W/R 2 byte", (ushort)0);
            addDatasheetInfo(0xB2, "0xB2 W/O 2 byte", (ushort)0);
            addDatasheetInfo(0xB3, "0xB3 W/R 2 byte", (ushort)0);
            addDatasheetInfo(0xB4, "0xB4 W/R 2 byte", (ushort)0);
            addDatasheetInfo(0xB9, "0xB9 R/O, 2 bytes, varies", 0.0);
            addDatasheetInfo(0xBA, "0xBA R/O, 2 bytes, varies", 0.0);
            addDatasheetInfo(0xD0, "0xD0 R/W word", (ushort)31);
            addDatasheetInfo(0xD1, "0xD1 R/W word", (ushort)9);
            addDatasheetInfo(0xD2, "0xD2 R/W word", (ushort)26771);
            addDatasheetInfo(0xD4, "0xD4 R/W word", (ushort)194);
            addDatasheetInfo(0xD5, "0xD5 W/R, 1 byte, varies", (ushort)192);
            addDatasheetInfo(0xD8, "0xD8, W/R, 1  byte, varies", (ushort)128);
            addDatasheetInfo(0xDB, "0xDB W/R, 2 bytes, varies", 250.0);
            addDatasheetInfo(0xDC, "0xDC W/R, 2 bytes, varies", 150.0);
            addDatasheetInfo(0xE9, "0xE9 W/R, 2 bytes, varies", (ushort)35815);
            addDatasheetInfo(0xF5, "0xF5 W/R, 1 byte, varies", (ushort)112);
            addDatasheetInfo(0xF6, "0xF6 W/R, 2 bytes, varies", (ushort)3860);
            addDatasheetInfo(0xF8, "0xF8 W/R, 2 bytes LIT_SF, gain[0.500..1.500]", (ushort)16384);
            addDatasheetInfo(0xF9, "0xF9 W/R, 2 bytes, varies", 0.0);
            addDatasheetInfo(0xFA, "0xFA W/R, 1 byte, varies", (ushort)128);
            addDatasheetInfo(0xE6, "0xE6 W/R, 1 byte, 0x47-0x4E (OBDEREN does not recommend changing this!)", (ushort)79);
            // Uses the double overload with a scaled value, unlike the raw ushort entries in the
            // 0xD0 to 0xFA block.
            addDatasheetInfo(0x38, "0x38 W/R, 2 bytes, [0.1mV/A to 625mV/A] floating point.  x10p0 x2^-4.", 3.28);
            
            //replaced in new datasheet. This number changes based on the new equation in the OC fault limit. Unit is 'Amps'
            replaceDatasheetInfo(0x46, 22.844);

        }

        /// <summary>
        /// Builds the rule list in a fixed order. Shared rules come first, then device-specific
        /// errors and warnings, then voltage limits wrapped per channel and range, then performance
        /// warnings and single-value limits. Callers iterate DesignRules in this same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupDesignRules()
        {
            // Clearing first means a repeat call rebuilds the list instead of appending a second
            // copy.
            _designRules.Clear();
            // AddRange copies the rule references into this list, so later changes to this list
            // leave CommonDesignRules.Instance.DesignRules unchanged.
            _designRules.AddRange(CommonDesignRules.Instance.DesignRules);

            // Each factory fixes the severity: CreateError gives an error rule and CreateWarning
            // gives a warning rule.
            _designRules.Add(FenvanixGpioPowerGoodLoopCheck.CreateError());
            _designRules.Add(FenvanixGpioPropagateNeedsDecayCheck.CreateError());
            _designRules.Add(FenvanixVFBSamePolyphaseRailCheck.CreateError());

            // Adds one warning per fault type, each pairing a fault-response command with its
            // eMfrGpioFaultEnableFenvanix flag.
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_UV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.VIN_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_OT_FAULT));//or board temp
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_UT_FAULT));//or board temp
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.IOUT_OC_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.TON_MAX_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.TON_MAX_FAULT));

            // One error check and one warning check, both created without arguments.
            _designRules.Add(FenvanixCheckUnachievableMfrRestart.CreateError());
            _designRules.Add(FenvanixCheckUnachievableTOffMaxWarn.CreateWarning());

            //when in range lo V range, these values must be <= 2.75V
            CltPmbusCommand[] loRangeCheck = new CltPmbusCommand[] { CltPmbusCommand.VOUT_MAX,
                        CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                        CltPmbusCommand.VOUT_OV_WARN_LIMIT,
                        CltPmbusCommand.VOUT_MARGIN_HIGH,
                        CltPmbusCommand.VOUT_COMMAND,
                        CltPmbusCommand.VOUT_MARGIN_LOW,
                        CltPmbusCommand.VOUT_UV_WARN_LIMIT ,
                        CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                        CltPmbusCommand.POWER_GOOD_ON,
                        CltPmbusCommand.POWER_GOOD_OFF  };

            // Creates one error rule per command in loRangeCheck, each requiring a value at or
            // below 2.750. Example: VOUT_COMMAND of 3.0 fails the comparison because 3.0 > 2.75,
            // while 2.75 itself passes. The message text goes through
            // CommonDesignRules.absIfActualNegative.
            var multi_comps = MultiCommandSingleValueComparison.CreateErrors(loRangeCheck, FloatComparisonBase.LessThanOrEqual,
                2.750f,
                CommonDesignRules.absIfActualNegative("2.75V within Lo Range (this must be set before VOUT_COMMAND)"),
                CommonDesignRules.absIfActualNegative("2.75V within Lo Range (this must be set before VOUT_COMMAND)"));

            // ContainerHelper.CreateRules combines each comparison rule with the channel-0
            // lo-range factory; the same multi_comps.Rules go to the channel-1 factory in the next
            // call.
            _designRules.AddRange(ContainerHelper.CreateRules(multi_comps.Rules,
                FenvanixChan0RangeDependentCheck.CreateLoRange));

            // Channel 1 gets its lo-range wrappers from the same 2.750 rule set.
            _designRules.AddRange(ContainerHelper.CreateRules(multi_comps.Rules,
                FenvanixChan1RangeDependentCheck.CreateLoRange));

            //when in range hi V range, these values must be <= 4.096V

            var multi_comps2 = MultiCommandSingleValueComparison.CreateErrors(loRangeCheck, FloatComparisonBase.LessThanOrEqual,
                4.096f,
                CommonDesignRules.absIfActualNegative("4.096V within Hi Range (this must be set before VOUT_COMMAND)"),
                CommonDesignRules.absIfActualNegative("4.096V within Hi Range (this must be set before VOUT_COMMAND)"));

            //when in range hi I range, these values must be <=5.5V

            var multi_comps3 = MultiCommandSingleValueComparison.CreateErrors(loRangeCheck, FloatComparisonBase.LessThanOrEqual,
                5.500f,
                CommonDesignRules.absIfActualNegative("5.5V within Hi Range (this must be set before VOUT_COMMAND)"),
                CommonDesignRules.absIfActualNegative("5.5V within Hi Range (this must be set before VOUT_COMMAND)"));

            // Channel 0's hi range uses the 4.096 set (multi_comps2) and channel 1's hi range the
            // 5.500 set (multi_comps3); both were built from loRangeCheck, so the same ten
            // commands are checked. Example: VOUT_MAX of 5.0 fails the channel-0 comparison (5.0 >
            // 4.096) and passes the channel-1 one (5.0 <= 5.5).
            _designRules.AddRange(ContainerHelper.CreateRules(multi_comps2.Rules, 
                                                                FenvanixChan0RangeDependentCheck.CreateHiRange));
            // The 5.500 rules reach only channel 1's hi-range wrapper.
            _designRules.AddRange(ContainerHelper.CreateRules(multi_comps3.Rules, 
                                                                FenvanixChan1RangeDependentCheck.CreateHiRange));

            //In Next-Three-Years performance warnings (for only in range 1)
            CltPmbusCommand[] perfWarningCheck = new CltPmbusCommand[] { CltPmbusCommand.VOUT_COMMAND };
            // Builds performance warnings rather than errors, comparing VOUT_COMMAND against 2.5
            // with GreaterThan; at exactly 2.5 the comparison is false. The rules are created here
            // inline and wrapped with channel 0's hi-range factory.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreatePerformanceWarnings(perfWarningCheck, FloatComparisonBase.GreaterThan, 2.5f,
                CommonDesignRules.absIfActualNegative("2.5V in Next-Three-Years range"),
                CommonDesignRules.absIfActualNegative("2.5V in Next-Three-Years range")).Rules,
                FenvanixChan0RangeDependentCheck.CreateHiRange));

            // CreatePerformanceWarnings is called again, so channel 1 gets its own rule set from a
            // separate call to the same 2.5 comparison.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreatePerformanceWarnings(perfWarningCheck, FloatComparisonBase.GreaterThan, 2.5f,
                CommonDesignRules.absIfActualNegative("2.5V in Next-Three-Years range"),
                CommonDesignRules.absIfActualNegative("2.5V in Next-Three-Years range")).Rules,
                FenvanixChan1RangeDependentCheck.CreateHiRange));

            //the margin low is infinite in theory, but prac min value is 0.1V 

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW, FloatComparisonBase.GreaterThanOrEqual, 0.1f,
                "VOUT_MARGIN_LOW must be greater-than-or-equal to 0.1V",
                "VOUT_MARGIN_LOW must be greater-than-or-equal to 0.1V"));

            // Uses the same 0.1 floor as VOUT_MARGIN_LOW above; GreaterThanOrEqual means 0.1
            // itself passes and 0.09 fails.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH, FloatComparisonBase.GreaterThanOrEqual, 0.1f,
                "VOUT_MARGIN_HIGH must be greater-than-or-equal to 0.1V",
                "VOUT_MARGIN_HIGH must be greater-than-or-equal to 0.1V"));

            // VIN_ON and VIN_OFF are each capped at 20, inclusive: 20.0 passes and 20.1 fails.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_ON, FloatComparisonBase.LessThanOrEqual, 20f,
                "20.0 VIN_ON must be <=  20.0 Vin(on) specified by LTM4676A-1/FENVANIX datasheet",
                "20.0 VIN_ON must be <=  20.0 Vin(on) specified by LTM4676A-1/FENVANIX datasheet"));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_OFF, FloatComparisonBase.LessThanOrEqual, 20f,
                "20.0 VIN_OFF must be <=  20.0 Vin(off) specified by LTM4676A-1/FENVANIX datasheet",
                "20.0 VIN_OFF must be <=  20.0 Vin(off) specified by LTM4676A-1/FENVANIX datasheet"));
        }
        
        /// <summary>
        /// Walks the same fields that getCustomAttrs indexes, turns each field name into a command
        /// with CltPmbusCommand.GetCommand, and stores that command's attributes. All entries of
        /// _customCommandAttributes are made here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addCustomCommandAttributes()
        {

            foreach (var v in typeof(myCustomAttrs).GetFields())
            {
                // getCustomAttrs looks up by the resolved command's Name, so an entry is stored
                // only when that Name equals the field name.
                copyCustomAttrs(CltPmbusCommand.GetCommand(v.Name));
            }
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            // Its first call also triggers the lazy build of _customAttrLookup.
            var a = getCustomAttrs(cmd);
            if (a != null)
            { 
                // Dictionary.Add throws if the same command arrives twice, which two fields
                // resolving to one command would cause.
                _customCommandAttributes.Add(cmd, a);
            }
        }


        /// <summary>
        /// The fields only carry attributes: nothing in this class sets or reads their values, and
        /// a field takes effect only when its name equals a command's Name. Members of this class
        /// and everything declared in it are read only by reflection through
        /// typeof(myCustomAttrs).GetFields().
        /// </summary>
        private static class myCustomAttrs
        {
 

            /// <summary>
            /// Carries PmBusReadOnly and PropertyDisable.
            /// </summary>
            [PmBusReadOnly]
            [PropertyDisable]
            public static object IOUT_CAL_GAIN;

            /// <summary>
            /// Adds PmBusDoNotVerify to the same read-only and disabled pair used for
            /// IOUT_CAL_GAIN.
            /// </summary>
            [PmBusDoNotVerify]
            [PmBusReadOnly]
            [PropertyDisable]
            public static object MFR_ADDRESS_OBDEREN;

            /// <summary>
            /// Has only a Description, with no validator or editor change.
            /// </summary>
            [System.ComponentModel.Description("Output voltage format control.  With the LTM4676 the VOUT_MODE exponent is fixed at -12.")]
            public static object VOUT_MODE;

            /// <summary>
            /// PropertyValidatorMinMax takes float bounds 0 and 83000; TOFF_DELAY below uses the
            /// same bounds.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 83000f)]
            public static object TON_DELAY;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 83000f)]
            public static object TOFF_DELAY;

            /// <summary>
            /// Has bounds of 0 to 8000, the same as TON_MAX_FAULT_LIMIT, plus a Description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            [System.ComponentModel.Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static object TOFF_MAX_WARN_LIMIT;

            /// <summary>
            /// Uses an editlist feel whose drop-down entries come from DropdownEditorTest.
            /// </summary>
            [PropertyDropDownContent(typeof(DropdownEditorTest))]
            [PropertyFeelAttribute("editlist")]
            public static object IOUT_OC_FAULT_LIMIT;


            /// <summary>
            /// Is shown with a radio-button feel and look.
            /// </summary>
            [PropertyFeelAttribute("radiobutton")]
            [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
            public static object FREQUENCY_SWITCH_FENVANIX;

            /// <summary>
            /// Has a Description only.
            /// </summary>
            [System.ComponentModel.Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;

            
            /// <summary>
            /// The blank lines do not detach the attribute; it still applies to
            /// TON_MAX_FAULT_LIMIT, with bounds of 0 to 8000.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]


            public static object TON_MAX_FAULT_LIMIT;

            /// <summary>
            /// Has bounds of 0 to 1300.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 1300f)]
            public static object TON_RISE;

            /// <summary>
            /// Has a lower bound of 0.5 instead of 0, so a value of 0 fails validation.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), .5f, 1300f)]
            public static object TOFF_FALL;

            /// <summary>
            /// This field and the next two share one Category, which groups the three temperature
            /// limit commands.
            /// </summary>
            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED;

            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED;

            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED;

            /// <summary>
            /// Fault responses get their own Category, plus a SecondCategory naming the limits
            /// group above; the blank line after it does not detach either attribute.
            /// </summary>
            [Category("Fault Responses -- External Temperature")]
            [SecondCategory("External Temperature Commands and Limits")]

            public static object UT_FAULT_RESPONSE_PAGED;

            /// <summary>
            /// Has the same pair of categories as UT_FAULT_RESPONSE_PAGED.
            /// </summary>
            [Category("Fault Responses -- External Temperature")]
            [SecondCategory("External Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_PAGED;

            /// <summary>
            /// Disabled only; the command stays in _commands.
            /// </summary>
            [PropertyDisable]
            public static object MFR_IOUT_CAL_GAIN_TAU_INV;

            /// <summary>
            /// Disabled only, like MFR_IOUT_CAL_GAIN_TAU_INV.
            /// </summary>
            [PropertyDisable]
            public static object MFR_IOUT_CAL_GAIN_THETA;

        }
    }
}
