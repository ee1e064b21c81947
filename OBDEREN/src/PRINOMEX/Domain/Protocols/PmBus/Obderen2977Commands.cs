/*
 * Describes one chip family's PMBus command set, power-on defaults, design rules and property-grid
 * attributes through a single instance that the static constructor builds. The private constructor
 * fills the design-rule list, then the ordered command list, which gains MFR_INFO only when an app
 * preference asks for it. Last, it uses reflection over the nested customAttrs class to build a
 * map from command to extra attributes. getDefaultValue returns a power-on value for each listed
 * command and null for the rest. UpdateMfrTelemetryValues spreads one block read of the telemetry
 * command over the status and voltage fields of pages 0 to 7, and FailureFilter returns false for
 * paged rules on pages whose MFR_CONFIG has adc_hires set.
 */
using System.Linq;
using System.Collections.Generic;
using Linear.Common.Interfaces;
using Linear.Common;
using VisualHint.SmartPropertyGrid;
using System.Reflection;
using OBDEREN.PRINOMEX.Domain;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command table for the Obderen2977, built once and reached through Instance; it overrides the
    /// CommandsBase members that list commands, rules and attributes and that supply defaults.
    /// </summary>
    public class Obderen2977Commands : CommandsBase
    {
        //--------------------------------------------------
        // Custom Attributes for specific commands...
        //--------------------------------------------------
        private static class customAttrs
        {
            /// <summary>
            /// The fields of customAttrs hold no values the code reads; only their names and
            /// attributes matter. Each name must equal a CltPmbusCommand name, because
            /// getCustomAttrs keys its lookup by field name and addCustomCommandAttributes resolves
            /// each name with CltPmbusCommand.GetCommand. The upper bound here is 65535 * 0.01 =
            /// 655.35.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 65535.0f * 0.01f)]
            public static object TON_MAX_FAULT_LIMIT;

            /// <summary>
            /// Same 0 to 655.35 bound as TON_MAX_FAULT_LIMIT; the Description text is shown with
            /// the command in the property grid.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 65535.0f * 0.01f)]
            [Description("The amount of time in ms that elapses after the power supply has been enabled until the voltage buffered current DAC soft connects and servo’s the output voltage to the desired level.  The value is rounded to the nearest 10us.  Valid values range from 0 to 655.35ms")]
            public static object TON_RISE;

            /// <summary>
            /// The upper bound is 65535 * 0.2 = 13107.0, and the lower bound is 0.0.
            /// </summary>
            [Description("The amount of time in ms that elapses after the CONTROLn pin and/or the OPERATION command is asserted until the channel enables the power supply.  The value is rounded to the nearest 10us.  Valid values range from 10us to 13.107s.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 65535.0f * 0.2f)]
            public static object TON_DELAY;

            /// <summary>
            /// Same 0 to 13107.0 bound as TON_DELAY, computed from the same 65535 * 0.2 product.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 65535.0f * 0.2f)]
            [Description("The amount of time in ms that elapses after the CONTROLn pin and/or the OPERATION command is de-asserted until the channel is disabled (soft-stop).  The value is rounded to the nearest 10us.  Valid values range from 0 to 13.107s.")]
            public static object TOFF_DELAY;

            /// <summary>
            /// The System.ComponentModel Category attribute files these four global temperature
            /// limits under one shared group heading in the grid.
            /// </summary>
            [Category("IC Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_GLOBAL;
            [Category("IC Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_GLOBAL;
            [Category("IC Temperature Commands and Limits")]
            public static object UT_WARN_LIMIT_GLOBAL;
            [Category("IC Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_GLOBAL;
            /// <summary>
            /// The two fault-response commands take a primary category of their own and a
            /// SecondCategory naming the temperature group, so they can be tied to both groups.
            /// </summary>
            [Category("Fault Responses -- IC Temperature")]
            [SecondCategory("IC Temperature Commands and Limits")]
            public static object UT_FAULT_RESPONSE_GLOBAL;
            [Category("Fault Responses -- IC Temperature")]
            [SecondCategory("IC Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_GLOBAL;
        }

        //--------------------------------------------------
        // Properties and Methods...
        //--------------------------------------------------
        private static Obderen2977Commands _instance;
        // custom attributes....
        private Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        /// <summary>
        /// Commands in the order the constructor adds them; Commands returns this same list
        /// instance, not a copy.
        /// </summary>
        private List<CltPmbusCommand> _commands;
        /// <summary>
        /// Filled once by setupDesignRules during construction and handed out by reference through
        /// DesignRules.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Holds the chip that was last passed to UpdateMfrTelemetryValues.
        /// </summary>
        private IChip _chip;
        /// <summary>
        /// Page bags whose index is the position of the page in the chip's DevicePages; getFvp
        /// depends on this order. It stays null until UpdateMfrTelemetryValues runs.
        /// </summary>
        private List<PagePropertyBag> _pages;

        /// <summary>
        /// Command names checked by MfrTelemetryIncludes. The match is by exact string, so each
        /// entry must equal the command's Name.
        /// </summary>
        private readonly List<string> _mfrTelemetryCommands = new List<string>()
                {   CltPmbusCommand.STATUS_WORD.Name,
                    CltPmbusCommand.STATUS_BYTE.Name,
                    CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name,
                    CltPmbusCommand.STATUS_VOUT.Name,
                    CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name,
                    CltPmbusCommand.READ_VOUT.Name,
                    CltPmbusCommand.READ_VOUT_PERCENT.Name,
               };
        /// <summary>
        /// Built lazily on the first getCustomAttrs call, which happens inside the constructor
        /// through addCustomCommandAttributes.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup;
        private ChipInfo _chipInfo;

        /// <summary>
        /// Step order matters here. _customCommandAttributes must exist before
        /// addCustomCommandAttributes writes to it, and that call comes last, after every command
        /// has been added.
        /// </summary>
        private Obderen2977Commands()
        {
            _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            _commands = new List<CltPmbusCommand>();
            _designRules = new List<DesignRuleCheckBase>();
            _chipInfo = new ChipInfo(eMfrType.Obderen2978, eObderen2978Rev.Obderen2978Rev2_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);
            // Rules are set up before the commands are listed; setupDesignRules uses only static
            // command objects, not _commands.
            setupDesignRules();
            // Insertion order is the order callers see through Commands, so moving a line here
            // changes that order.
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
            _commands.Add(CltPmbusCommand.USER_DATA_00);
            _commands.Add(CltPmbusCommand.USER_DATA_01);
            _commands.Add(CltPmbusCommand.USER_DATA_02);
            _commands.Add(CltPmbusCommand.USER_DATA_03);
            _commands.Add(CltPmbusCommand.USER_DATA_04);
            _commands.Add(CltPmbusCommand.MFR_STATUS_2_OBDEREN297X);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2977);
            _commands.Add(CltPmbusCommand.MFR_COMMON);
            _commands.Add(CltPmbusCommand.MFR_RETRY_COUNT_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977);
            _commands.Add(CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978);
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
            _commands.Add(CltPmbusCommand.MFR_DAC_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_WATCHDOG_T_FIRST_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_PADS_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_COMMAND_PLUS_OBDEREN2977);
            _commands.Add(CltPmbusCommand.MFR_DATA_PLUS0_OBDEREN2977);
            _commands.Add(CltPmbusCommand.MFR_DATA_PLUS1_OBDEREN2977);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STORE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_RESTORE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_MIN_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_MIN_OBDEREN_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_DAC_LIVE_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2977);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN_PERCENT);
            // This preference is read only once, when the static constructor builds the single
            // instance. A later change to the preference does not add or remove MFR_INFO.
            if (PRINOMEX.PropertyStuff.AppPreferences.Instance.DisplayAndPollMfrInfo)
            {
                _commands.Add(CltPmbusCommand.MFR_INFO);
            }
            // The telemetry command is added after MFR_INFO whether or not MFR_INFO is included;
            // its name is also what MfrTelemetryCommand returns.
            _commands.Add(CltPmbusCommand.MFR_TELEMETRY_OBDEREN2977);
            // Every field of customAttrs is turned into an entry keyed by command. Dictionary.Add
            // would throw if two fields resolved to the same command.
            addCustomCommandAttributes();
        }

        /// <summary>
        /// Each read creates a new mappings object, so callers must not rely on getting the same
        /// instance twice.
        /// </summary>
        public override OBDEREN.PRINOMEX.Workspace.LtProdMappingsBase LtProdMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new OBDEREN.PRINOMEX.Workspace.LtProdMappingsObderen2977(); }
        }

        /// <summary>
        /// UpdateMfrTelemetryValues uses this name to look up the block value in the chip bag.
        /// </summary>
        public override string MfrTelemetryCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CltPmbusCommand.MFR_TELEMETRY_OBDEREN2977.Name; }
        }

        /// <summary>
        /// Wraps the private FailureFilter method in the delegate type; the conversion happens on
        /// each read.
        /// </summary>
        public override DesignRuleFailureFilter DesignRuleFailureFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FailureFilter; }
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

        public static Obderen2977Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _instance; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateMfrTelemetryValues(IChip cPmbusChipBase, PagePropertyBag chipBag)
        {
            // The page bags are rebuilt on every call, from the registry and in DevicePages order,
            // so index i in _pages matches the i-th device page.
            _chip = cPmbusChipBase;
            _pages = new List<PagePropertyBag>();
            PRINOMEX.PropertyStuff.IPagePropertyRegistry pageTypeRegistry = ObjectFactory.GetInstance<PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            foreach (IDevicePage page in cPmbusChipBase.DevicePages)
            {
                _pages.Add(pageTypeRegistry.GetPageBag(page.PageRef));
            }

            // now update...
            byte[] blockValues = chipBag.GetFieldValuePair(MfrTelemetryCommand).CurrentValue.ByteBlockValue;

            // Builds the field list in the same order the block stores it: for each page from 0 to
            // 7, STATUS_WORD, STATUS_VOUT, STATUS_MFR_SPECIFIC_OBDEREN2978 and then READ_VOUT. The
            // chip must expose at least eight pages, or getFvp throws when it indexes _pages.
            List<FieldValuePair> fvps = new List<FieldValuePair>();
            // The loop bound is a fixed count of 8 pages, not DevicePages.Count.
            for (int i = 0; i < 8; i++)
            {
                fvps.Add(getFvp(CltPmbusCommand.STATUS_WORD, i));
                fvps.Add(getFvp(CltPmbusCommand.STATUS_VOUT, i));
                fvps.Add(getFvp(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978, i));
                fvps.Add(getFvp(CltPmbusCommand.READ_VOUT, i));
            }

            // index walks the block as one cursor shared across all pages. If STATUS_WORD and
            // READ_VOUT took two bytes and the other two took one, each page would use 6 bytes:
            // page 0 would read bytes 0 to 5 and page 1 would start at byte 6.
            int index = 0;
            foreach (FieldValuePair fvp in fvps)
            {
                // How many bytes a field consumes depends on the command's NumDataBytes. A block
                // shorter than the total consumed throws IndexOutOfRangeException.
                if (fvp.PmbusCommand.NumDataBytes == 2)
                {
                    // Word values are little-endian in the block, with the low byte before the
                    // high byte.
                    fvp.CurrentValue.WordValue.LowByte = blockValues[index++];
                    fvp.CurrentValue.WordValue.HighByte = blockValues[index++];
                }
                else if (fvp.PmbusCommand.NumDataBytes == 1)
                {
                    fvp.CurrentValue.ByteValue = blockValues[index++];
                }
                else
                {
                    // Any command that is neither one nor two bytes stops the unpacking, and
                    // fields already written keep their new values.
                    throw new NotImplementedException();
                }
            }//eo foreach


            // The block holds no STATUS_BYTE, so for each of the eight pages it is taken from the
            // low byte of the STATUS_WORD that was just unpacked.
            for (int i = 0; i < 8; i++)
            {
                getFvp(CltPmbusCommand.STATUS_BYTE, i).CurrentValue.ByteValue = getFvp(CltPmbusCommand.STATUS_WORD, i).CurrentValue.WordValue.LowByte;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool MfrTelemetryIncludes(string pmbusCommand)
        {
            // This reports only whether the name is in the fixed list above; it does not check the
            // page bags.
            return _mfrTelemetryCommands.Contains(pmbusCommand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            // The lookup is built once. Its keys come from reflection over the public fields of
            // customAttrs, and each value is the array of that field's attributes.
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                FieldInfo[] fieldInfos = typeof(customAttrs).GetFields();
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    // Field names within one class are unique, so Add cannot hit a duplicate key
                    // here.
                    _customAttrLookup.Add(fieldInfo.Name, Attribute.GetCustomAttributes(fieldInfo));
                }
            }

            // The match is made on cmd.Name, so a command with no same-named field in customAttrs
            // gets no entry.
            if (_customAttrLookup.ContainsKey(cmd.Name))
            {
                return _customAttrLookup[cmd.Name];
            }
            // Null means the command has no extra attributes, and copyCustomAttrs then skips it.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // With no bag, or a bag without a PageRef, the fixed HardCodedModes(-13) is used;
            // otherwise the bag itself supplies the working modes.
            FieldValuePair.IWorkingModes workingmodes = null;
            if (bag?.PageRef == null)
                workingmodes = new HardCodedModes(-13);
            else
                workingmodes = bag ;

            // The VOUT-style values are made with CreateLinearFloat16 and the working modes, so
            // their encoding follows the page's modes. The five-eleven values further down are
            // made without them.
            if (cmd.Equals(CltPmbusCommand.VOUT_MAX))
            {
                return PmBusDataValue.CreateLinearFloat16(4, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat16(1.1f, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat16(1.075f, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH))
            {
                return PmBusDataValue.CreateLinearFloat16(1.05f, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.VOUT_COMMAND))
            {
                return PmBusDataValue.CreateLinearFloat16(1, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_LOW))
            {
                return PmBusDataValue.CreateLinearFloat16(0.95f, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.VOUT_UV_WARN_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat16(0.925f, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat16(0.90f, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.POWER_GOOD_ON))
            {
                return PmBusDataValue.CreateLinearFloat16(.96f, workingmodes, true);
            }
            else if (cmd.Equals(CltPmbusCommand.POWER_GOOD_OFF))
            {
                return PmBusDataValue.CreateLinearFloat16(.94f, workingmodes, true);
            }
            // byte types...
            else if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE))
            {
                // Response bytes are returned as the raw byte constants given here.
                return PmBusDataValue.CreateByte(0x7F);
            }
            else if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE))
            {
                return PmBusDataValue.CreateByte(0x80);
            }
            // unsigned Linear...
            else if (cmd.Equals(CltPmbusCommand.TON_DELAY))
            {
                // TON and TOFF timing defaults use CreateLinearFloat5_11, the same form as the
                // other limits below.
                return PmBusDataValue.CreateLinearFloat5_11(1);
            }
            else if (cmd.Equals(CltPmbusCommand.TON_RISE))
            {
                return PmBusDataValue.CreateLinearFloat5_11(10);
            }
            else if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat5_11(15.0f);
            }
            else if (cmd.Equals(CltPmbusCommand.TOFF_DELAY))
            {
                return PmBusDataValue.CreateLinearFloat5_11(1);
            }
            // byte types...
            else if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_RESPONSE))
            {
                return PmBusDataValue.CreateByte(0xB8);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_DAC_OBDEREN))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.VIN_OV_FAULT_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat5_11(15);
            }
            else if (cmd.Equals(CltPmbusCommand.VIN_OV_WARN_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat5_11(14);
            }
            else if (cmd.Equals(CltPmbusCommand.VIN_ON))
            {
                return PmBusDataValue.CreateLinearFloat5_11(10);
            }
            else if (cmd.Equals(CltPmbusCommand.VIN_OFF))
            {
                return PmBusDataValue.CreateLinearFloat5_11(9);
            }
            else if (cmd.Equals(CltPmbusCommand.VIN_UV_WARN_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat5_11(0);
            }
            else if (cmd.Equals(CltPmbusCommand.VIN_UV_FAULT_LIMIT))
            {
                return PmBusDataValue.CreateLinearFloat5_11(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_POWERGOOD_ASSERTION_DELAY_OBDEREN))
            {
                return PmBusDataValue.CreateLinearFloat5_11(100);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_GLOBAL))
            {
                return PmBusDataValue.CreateLinearFloat5_11(200);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_RESTART_DELAY_GLOBAL))
            {
                return PmBusDataValue.CreateLinearFloat5_11(400);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977))
            {
                // This is the only default here built as a raw word instead of a byte or a linear
                // value.
                return PmBusDataValue.CreateWord(0x1C7B);
            }
            else if (cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL))
            {
                return PmBusDataValue.CreateLinearFloat5_11(105);
            }
            else if (cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL))
            {
                return PmBusDataValue.CreateLinearFloat5_11(70);
            }
            else if (cmd.Equals(CltPmbusCommand.UT_WARN_LIMIT_GLOBAL))
            {
                return PmBusDataValue.CreateLinearFloat5_11(0);
            }
            else if (cmd.Equals(CltPmbusCommand.UT_FAULT_LIMIT_GLOBAL))
            {
                // This is the only negative default in the list, shown as the minus-forty value
                // passed for UT_FAULT_LIMIT_GLOBAL.
                return PmBusDataValue.CreateLinearFloat5_11(-40);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_WATCHDOG_T_FIRST_OBDEREN))
            {
                return PmBusDataValue.CreateLinearFloat5_11(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN))
            {
                return PmBusDataValue.CreateLinearFloat5_11(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(255);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }

            // single byte datavalues that the previous GUI did not set to a specific value at POR...
            // We should never see these values being "don't care", as they should be populated by the hardware defaults
            else if (cmd.Equals(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL))
            {
                return PmBusDataValue.CreateByte(0x80);
            }
            else if (cmd.Equals(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL))
            {
                return PmBusDataValue.CreateByte(0x00);
            }
            else if (cmd.Equals(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL))
            {
                return PmBusDataValue.CreateByte(0xB8);
            }
            else if (cmd.Equals(CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL))
            {
                return PmBusDataValue.CreateByte(0xB8);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.ON_OFF_CONFIG))
            {
                return PmBusDataValue.CreateByte(0x1e);
            }
            else if (cmd.Equals(CltPmbusCommand.WRITE_PROTECT))
            {
                return PmBusDataValue.CreateByte(0x00);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2977))
            {
                return PmBusDataValue.CreateByte(0x80);
            }
            else if (cmd.Equals(CltPmbusCommand.OPERATION))
            {
                return PmBusDataValue.CreateByte(0x00);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN))
            {
                return PmBusDataValue.CreateLinearFloat5_11(2.0f);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978))
            {
                return PmBusDataValue.CreateByte(0);
            }
            else if (cmd.Equals(CltPmbusCommand.MFR_RETRY_COUNT_OBDEREN))
            {
                return PmBusDataValue.CreateByte(0x07);
            }
            // A command not matched above, such as PAGE or any READ_ or STATUS_ command, gets no
            // default.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FieldValuePair getFvp(CltPmbusCommand cmd, int page)
        {
            // This works only after UpdateMfrTelemetryValues has filled _pages. Before that _pages
            // is null, and a page number past the last bag throws.
            return _pages[page].GetFieldValuePair(cmd.Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupDesignRules()
        {
            // Clearing first means the list holds only the rules added below, even if the method
            // ran again.
            _designRules.Clear();
            // Shared rules come first, then the 297X family rules, then the chip-specific ones;
            // the list order is the order DesignRules returns them in.
            _designRules.AddRange(CommonDesignRules.Instance.DesignRules);
            // Rules from Obderen297XCommonDesignRules.Instance follow the common ones and come
            // before the channel rules added next.
            _designRules.AddRange(Obderen297XCommonDesignRules.Instance.DesignRules);

            // Byte 1
            _designRules.Add(ChanSetRule.Create(
                new int[] { 0, 2, 4, 6 },
                RegBitRule.CreateError(CltPmbusCommand.MFR_CONFIG_OBDEREN2977, 9, false, "This channel pair must use the same ADC_HIRES setting!", "This channel pair must use the same ADC_HIRES setting!")
            ));
            // Byte 0
            _designRules.Add(ChanRangeRule.Create(4, 7,
                RegBitRule.CreateError(CltPmbusCommand.MFR_CONFIG_OBDEREN2977, 3, false, "This channel uses another channel's Vout Telemetry, but it does not share the same setting!", "This channel uses another channel's Vout Telemetry, but it does not share the same setting!")
            ));
            // Same channel range, 4 to 7, as the rule above, but this one checks bit 2 of
            // MFR_CONFIG_OBDEREN2977 instead of bit 3. Bit 9 in the rule before them lies in byte
            // 1, since 9 = 8 + 1.
            _designRules.Add(ChanRangeRule.Create(4, 7,
                RegBitRule.CreateError(CltPmbusCommand.MFR_CONFIG_OBDEREN2977, 2, false, "This channel uses another channel's Temperature Telemetry, but it does not share the same setting!", "This channel uses another channel's Temperature Telemetry, but it does not share the same setting!")
            ));

            // A warning for VOUT_OV_FAULT_LIMIT at or below 3.8, wrapped by CreateHiResRule so
            // that it ties to the resolution setting.
            _designRules.Add(Obderen2978SupervisorResolutionDependentCheck.CreateHiResRule(
                 SingleCommandComparison.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_LIMIT, FloatComparisonBase.LessThanOrEqual, 3.8f, "This VOUT_OV_FAULT_LIMIT is less the OBDEREN2974/5/6 software resolution!", "This VOUT_OV_FAULT_LIMIT is less the OBDEREN2974/5/6 software resolution!")
            ));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool FailureFilter(PagePropertyBag bag, DesignRuleCheckBase rule)
        {
            // Rules that are not paged always pass through with true, and only paged rules look at
            // the page's settings.
            if (rule.PagedRule)
            {
                // This reads adc_hires from the page's MFR_CONFIG_OBDEREN2977 value. When it is
                // set, the filter returns false for this page and rule.
                bool filter = bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name).CurrentValue.MfrConfigObderen2978Value.adc_hires;
                if (filter)
                    return false;
            }
            // The result is returned to whoever calls the DesignRuleFailureFilter delegate.
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addCustomCommandAttributes()
        {

            // This is the same reflection pass that getCustomAttrs makes, but here it walks field
            // by field to resolve each name into a command.
            FieldInfo[] fieldInfos = typeof(customAttrs).GetFields();
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                // Each field name must resolve through CltPmbusCommand.GetCommand to a command
                // whose Name matches, or getCustomAttrs finds no entry for it.
                copyCustomAttrs(CltPmbusCommand.GetCommand(fieldInfo.Name));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            // This fills the lazy lookup on its first use during construction.
            Attribute[] attrs = getCustomAttrs(cmd);
            if (attrs != null)
            {
                // Dictionary.Add throws if the same command arrives twice.
                _customCommandAttributes.Add(cmd, attrs);
            }
        }

        static Obderen2977Commands()
        {
            // The runtime runs the static constructor once, before Instance is first read, so the
            // command list and preference check are fixed at that point.
            _instance = new Obderen2977Commands();
        }
    }
}
