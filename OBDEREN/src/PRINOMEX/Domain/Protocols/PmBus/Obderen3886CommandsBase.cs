using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class Obderen3886CommandsBase: CommandsBase
    {
        protected List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        protected Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        private List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        /// <summary>
        /// The order here matters. The design rules are built first, and that step also puts
        /// VOUT_TRANSITION_RATE at the head of `_commands`. The fixed list follows, and the custom
        /// attributes are copied last. Virtual and abstract members are called before any derived
        /// constructor runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen3886CommandsBase()
        {
            // This clears `_designRules` and adds to `_commands`, so it must run before the list
            // below is filled.
            setupDesignRules();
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
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886);
            _commands.Add(CltPmbusCommand.VIN_ON);
            _commands.Add(CltPmbusCommand.VIN_OFF);
            _commands.Add(CltPmbusCommand.IOUT_CAL_GAIN);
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
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X);
            _commands.Add(CltPmbusCommand.READ_VIN);
            _commands.Add(CltPmbusCommand.READ_IIN);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_IOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_PAGED);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_2);
            _commands.Add(CltPmbusCommand.READ_FREQUENCY);
            _commands.Add(CltPmbusCommand.READ_POUT);
            _commands.Add(CltPmbusCommand.READ_PIN);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MAX);
            _commands.Add(CltPmbusCommand.USER_DATA_00);
            _commands.Add(CltPmbusCommand.USER_DATA_01);
            _commands.Add(CltPmbusCommand.USER_DATA_02);
            _commands.Add(CltPmbusCommand.USER_DATA_03);
            _commands.Add(CltPmbusCommand.USER_DATA_04);
            _commands.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_PWM_COMP);
            _commands.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_ADC_CONTROL);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_IIN_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_READ_ICHIP_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_PADS_OBDEREN3886);
            _commands.Add(CltPmbusCommand.MFR_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STORE_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_READ_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_COMMON);
            _commands.Add(CltPmbusCommand.MFR_COMPARE_USER_ALL_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886);
            _commands.Add(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC);
            _commands.Add(CltPmbusCommand.MFR_RVIN);
            _commands.Add(CltPmbusCommand.MFR_TEMP_1_GAIN);
            _commands.Add(CltPmbusCommand.MFR_TEMP_1_OFFSET);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_DATE);
            _commands.Add(CltPmbusCommand.MFR_REAL_TIME_OBDEREN);
            _commands.Add(CltPmbusCommand.MASK_STATUS_VOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_CML);
            _commands.Add(CltPmbusCommand.MASK_STATUS_INPUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_IOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MASK_STATUS_TEMP);
            _commands.Add(CltPmbusCommand.TOTAL_RAIL_CURRENT);
            _commands.Add(CltPmbusCommand.PMBUS_RAIL_CURRENT);
            _commands.Add(CltPmbusCommand.PHASE_CURRENT_DEVIATION);
            _commands.Add(CltPmbusCommand.PHASE_TEMP_DEVIATION);
            _commands.Add(CltPmbusCommand.TOTAL_RAIL_POUT);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN388X);
            // This must come after the virtual members are usable. It reads `CustomAttrType`,
            // which a derived class may override.
            addCustomCommandAttributes();
        }

        /// <summary>
        /// Each read creates a new mappings object. Callers that compare results by reference will
        /// see a different instance every time.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new LtProdMappingsFenvanix();
            }
        }

        /// <summary>
        /// This returns the live list, so callers that modify it change the rules for this
        /// instance.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _designRules;
            }
        }

        /// <summary>
        /// This is read during base construction, to build the VIN_ON and VIN_OFF rules. Overrides
        /// must return a value that does not depend on derived instance state.
        /// </summary>
        public abstract float maxVin { get; }

        public abstract float maxLoRangeVout { get; }
        public abstract float maxHiRangeVout { get; }

        public abstract float maxHiRangeVoutMax { get; }
        public abstract float maxLoRangeVoutMax { get; }
        /// <summary>
        /// This is read during base construction, for the high-range VOUT_COMMAND performance
        /// warning.
        /// </summary>
        protected abstract float minimumVoutInHiRange { get; }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _customCommandAttributes;
            }
        }

        /// <summary>
        /// This returns the live list, so changes made by callers persist. Use `addCommand` and
        /// `removeCommand` to keep entries unique.
        /// </summary>
        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _commands;
            }
        }

        /// <summary>
        /// A derived class can override this to supply its own attribute holder. It is read by the
        /// constructor, so it must not depend on derived state.
        /// </summary>
        protected virtual Type CustomAttrType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return typeof(customAttrs);
            }
        }

        /// <summary>
        /// Only the status registers are clearable. They are cleared by a masked write of all ones:
        /// 0xff for the byte registers and 0xffff for STATUS_WORD. Any other command returns null,
        /// meaning it cannot be cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.STATUS_VOUT)
                || cmd.Equals(CltPmbusCommand.STATUS_CML)
                || cmd.Equals(CltPmbusCommand.STATUS_INPUT)
                || cmd.Equals(CltPmbusCommand.STATUS_IOUT)
                || cmd.Equals(CltPmbusCommand.STATUS_TEMP_PAGED)
                || cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X)
                || cmd.Equals(CltPmbusCommand.STATUS_BYTE))
            {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xff, 0xff, cmd.CommandByte);
            }
            else if (cmd.Equals(CltPmbusCommand.STATUS_WORD))
            {
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xffff, 0xffff, cmd.CommandByte);
            }
            else return null;
        }

        /// <summary>
        /// This is built lazily on the first lookup and never rebuilt. It holds whatever
        /// `CustomAttrType` returned at that moment.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup;

        /// <summary>
        /// The lookup matches the command's `Name` exactly against the field names in
        /// `CustomAttrType`. A command with no matching field returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                foreach (FieldInfo finfo in CustomAttrType.GetFields())
                {
                    // A field with no attributes still gets an entry, holding an empty array. Two
                    // fields cannot share a name, so `Add` does not hit a duplicate key here.
                    _customAttrLookup.Add(finfo.Name, Attribute.GetCustomAttributes(finfo));
                }
            }
            if (_customAttrLookup.ContainsKey(cmd.Name))
            {
                return _customAttrLookup[cmd.Name];
            }
            else return null;
        }


        /// <summary>
        /// The first matching branch wins. Commands not listed return null, meaning there is no
        /// factory default. Some entries cover commands that are not in this class's command list,
        /// so derived classes that add those commands get defaults too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            IWorkingModes wm = null;
            // Without a page there is no working mode to read the VOUT exponent from, so -12 is
            // assumed. This matches the VOUT_MODE description below.
            if (bag == null || bag.PageRef == null)
            {
                wm = new HardCodedModes(-12);
            }
            else
            {
                wm = bag;
            }
            // Byte and word values are returned exactly as written. Only the `lin16` entries
            // depend on `wm`.
            if (cmd.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X)) return PmBusDataValue.CreateByte(0b00010001);
            else if (cmd.Equals(CltPmbusCommand.MFR_ADDRESS_OBDEREN)) return PmBusDataValue.CreateByte(0x4F);
            else if (cmd.Equals(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X)) return PmBusDataValue.CreateWord(0x2997);
            else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886)) return PmBusDataValue.CreateByte(0x10);
            else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887)) return PmBusDataValue.CreateByte(0x10);
            else if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE)) return PmBusDataValue.CreateWord(0b01111010);
            else if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE)) return PmBusDataValue.CreateWord(0b10111000);
            else if (cmd.Equals(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED)) return PmBusDataValue.CreateWord(0b10111000);
            else if (cmd.Equals(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED)) return PmBusDataValue.CreateWord(0b10111000);
            else if (cmd.Equals(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED)) return PmBusDataValue.CreateWord(0b10000000);
            else if (cmd.Equals(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X)) return PmBusDataValue.CreateWord(0b11000000);
            else if (cmd.Equals(CltPmbusCommand.VOUT_TRANSITION_RATE)) return PmBusDataValue.CreateLinearFloat5_11(0.25f);
            else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886)) return PmBusDataValue.CreateByte(0b00001001);
            else if (cmd.Equals(CltPmbusCommand.IOUT_CAL_GAIN)) return PmBusDataValue.CreateLinearFloat5_11(1.8f);
            else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886)) return PmBusDataValue.CreateByte(0b11000001);
            else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887)) return PmBusDataValue.CreateByte(0b11000011);
            else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884)) return PmBusDataValue.CreateByte(0b11000011);
            else if (cmd.Equals(CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC)) return PmBusDataValue.CreateWord(3900);
            else if (cmd.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT)) return PmBusDataValue.CreateLinearFloat5_11(29.75f);
            else if (cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT)) return PmBusDataValue.CreateLinearFloat5_11(20f);
            else if (cmd.Equals(CltPmbusCommand.OPERATION)) return PmBusDataValue.CreateByte(128);
            else if (cmd.Equals(CltPmbusCommand.ON_OFF_CONFIG)) return PmBusDataValue.CreateByte(0b00011110);
            else if (cmd.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X)) return PmBusDataValue.CreateByte(0b00011101);
            else if (cmd.Equals(CltPmbusCommand.OT_FAULT_LIMIT_PAGED)) return PmBusDataValue.CreateLinearFloat5_11(100f);
            else if (cmd.Equals(CltPmbusCommand.OT_WARN_LIMIT_PAGED)) return PmBusDataValue.CreateLinearFloat5_11(85f);
            else if (cmd.Equals(CltPmbusCommand.VIN_OV_FAULT_LIMIT)) return PmBusDataValue.CreateLinearFloat5_11(15.5f);
            else if (cmd.Equals(CltPmbusCommand.VIN_UV_WARN_LIMIT)) return PmBusDataValue.CreateLinearFloat5_11(6.3f);
            else if (cmd.Equals(CltPmbusCommand.UT_FAULT_LIMIT_PAGED)) return PmBusDataValue.CreateLinearFloat5_11(-40f);
            else if (cmd.Equals(CltPmbusCommand.VIN_ON)) return PmBusDataValue.CreateLinearFloat5_11(6.5f);
            else if (cmd.Equals(CltPmbusCommand.VIN_OFF)) return PmBusDataValue.CreateLinearFloat5_11(6f);
            else if (cmd.Equals(CltPmbusCommand.IIN_OC_WARN_LIMIT)) return PmBusDataValue.CreateLinearFloat5_11(10f);
            else if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886)) return PmBusDataValue.CreateLinearFloat5_11(350f);
            else if (cmd.Equals(CltPmbusCommand.TON_RISE)) return PmBusDataValue.CreateLinearFloat5_11(8f);
            else if (cmd.Equals(CltPmbusCommand.TOFF_FALL)) return PmBusDataValue.CreateLinearFloat5_11(8f);
            else if (cmd.Equals(CltPmbusCommand.TOFF_MAX_WARN_LIMIT)) return PmBusDataValue.CreateLinearFloat5_11(150f);
            else if (cmd.Equals(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED)) return PmBusDataValue.CreateLinearFloat5_11(350f);
            else if (cmd.Equals(CltPmbusCommand.MFR_RESTART_DELAY_OBDEREN_PAGED)) return PmBusDataValue.CreateLinearFloat5_11(500f);
            else if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_LIMIT)) return PmBusDataValue.CreateLinearFloat5_11(10f);
            else if (cmd.Equals(CltPmbusCommand.TON_MAX_FAULT_RESPONSE)) return PmBusDataValue.CreateByte(0b10111000);
            else if (cmd.Equals(CltPmbusCommand.VOUT_COMMAND)) return lin16(1f, wm);
            else if (cmd.Equals(CltPmbusCommand.VOUT_MAX)) return lin16(2.75f, wm);
            else if (cmd.Equals(CltPmbusCommand.MFR_TEMP_1_OFFSET)) return PmBusDataValue.CreateLinearFloat5_11(0f);
            else if (cmd.Equals(CltPmbusCommand.MFR_TEMP_1_GAIN)) return PmBusDataValue.CreateWord(0x4000); // 16384
            else if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH)) return lin16(1.05f, wm);
            else if (cmd.Equals(CltPmbusCommand.VOUT_MARGIN_LOW)) return lin16(0.95f, wm);
            else if (cmd.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT)) return lin16(1.1f, wm);
            else if (cmd.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT)) return lin16(1.075f, wm);
            else if (cmd.Equals(CltPmbusCommand.VOUT_UV_WARN_LIMIT)) return lin16(0.925f, wm);
            else if (cmd.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT)) return lin16(0.9f, wm);
            else if (cmd.Equals(CltPmbusCommand.MFR_IIN_OFFSET_OBDEREN)) return PmBusDataValue.CreateLinearFloat5_11(0.05f);
            else
                return null;
        }

        /// <summary>
        /// Adding a command is idempotent, so calling this for a command already in the list leaves
        /// the order and count unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void addCommand(CltPmbusCommand cmdToAdd)
        {
            if (!_commands.Contains(cmdToAdd))
            {
                _commands.Add(cmdToAdd);
            }
        }

        /// <summary>
        /// Removing a command that is absent does nothing. Because `addCommand` never duplicates, a
        /// single `Remove` takes the command out entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void removeCommand(CltPmbusCommand cmdToRemove)
        {
            if (_commands.Contains(cmdToRemove))
            {
                _commands.Remove(cmdToRemove);
            }
        }

        /// <summary>
        /// This is virtual, and it is called from the base constructor through `setupDesignRules`.
        /// An override therefore runs before any derived constructor body, so it may use only the
        /// abstract limit properties and nothing set up in a derived constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void setupVoutDesignRules()
        {
            // The same command set is checked against both range limits below. Which set of limits
            // applies is chosen per channel by the range-dependent wrappers, not here.
            CltPmbusCommand[] tooBigVoutCommands = new CltPmbusCommand[]
            {
                        CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                        CltPmbusCommand.VOUT_OV_WARN_LIMIT,
                        CltPmbusCommand.VOUT_MARGIN_HIGH,
                        CltPmbusCommand.VOUT_COMMAND, //OBDEREN Rule -- this voltage must be lower than 3.8V if using 100% DCR mode
                        CltPmbusCommand.VOUT_MARGIN_LOW,
                        CltPmbusCommand.VOUT_UV_WARN_LIMIT,
                        CltPmbusCommand.VOUT_UV_FAULT_LIMIT //OBDEREN Rule -- this voltage must be lower than 3.8V if using 100% DCR mode
            };

            // The limits are formatted once, when the rules are built, so the message text shows
            // the value the override returned during construction.
            string maxLoRString = string.Format(LtStrings.FLOAT0P1, maxLoRangeVout);
            string maxHiRString = string.Format(LtStrings.FLOAT0P1, maxHiRangeVout);

            string maxLoRStringVoutMax = string.Format(LtStrings.FLOAT0P1, maxLoRangeVoutMax);
            string maxHiRStringVoutMax = string.Format(LtStrings.FLOAT0P1, maxHiRangeVoutMax);

            List<DesignRuleCheckBase> loRangeRules = MultiCommandSingleValueComparison.CreateErrors(tooBigVoutCommands, FloatComparisonBase.LessThanOrEqual, maxLoRangeVout,
                "This command must be less than or equal to " + maxLoRString + " when using the resistor divider ratio of Rlow / Rhigh = 2.4k / 200k", "This command must be less than or equal to " + maxLoRString + " when using the resistor divider ratio of Rlow / Rhigh = 2.4k / 200k").Rules;

            List<DesignRuleCheckBase> hiRangeRules = MultiCommandSingleValueComparison.CreateErrors(tooBigVoutCommands, FloatComparisonBase.LessThanOrEqual, maxHiRangeVout,
                "This command must be less than or equal to " + maxHiRString + " when using the resistor divider ratio of Rlow / Rhigh = 2.0k / 240k", "This command must be less than or equal to " + maxHiRString + " when using the resistor divider ratio of Rlow / Rhigh = 2.0k / 240k").Rules;


            // VOUT_MAX has its own ceiling, separate from the other output commands, so it is kept
            // out of `tooBigVoutCommands` and appended to each range list instead.
            loRangeRules.AddRange(MultiCommandSingleValueComparison.CreateErrors(new CltPmbusCommand[]
            {
                CltPmbusCommand.VOUT_MAX,
            }, FloatComparisonBase.LessThanOrEqual, maxLoRangeVoutMax,
                "This command must be less than or equal to " + maxLoRStringVoutMax + " when using the resistor divider ratio of Rlow / Rhigh = 2.4k / 200k", "This command must be less than or equal to " + maxLoRStringVoutMax + " when using the resistor divider ratio of Rlow / Rhigh = 2.4k / 200k").Rules);

            hiRangeRules.AddRange(MultiCommandSingleValueComparison.CreateErrors(new CltPmbusCommand[]
            {
                CltPmbusCommand.VOUT_MAX,
            }, FloatComparisonBase.LessThanOrEqual, maxHiRangeVoutMax,
                "This command must be less than or equal to " + maxHiRStringVoutMax + " when using the resistor divider ratio of Rlow / Rhigh = 2.0k / 240k", "This command must be less than or equal to " + maxHiRStringVoutMax + " when using the resistor divider ratio of Rlow / Rhigh = 2.0k / 240k").Rules);

            // The wrapper makes each low-range rule apply only when the channel is set to the low
            // range. Rules added to `loRangeRules` after this line would not be wrapped.
            _designRules.AddRange(ContainerHelper.CreateRules(loRangeRules, Obderen3886ChanRangeDependentCheck.CreateLoRange));
            // Same as above, for the high range. A command is therefore checked against at most
            // one of the two range limits at a time.
            _designRules.AddRange(ContainerHelper.CreateRules(hiRangeRules, Obderen3886ChanRangeDependentCheck.CreateHiRange));

            // Only VOUT_COMMAND gets the lower bound. Margins and limits are not checked against
            // `minimumVoutInHiRange`.
            CltPmbusCommand[] tooSmallVout = new CltPmbusCommand[]
            {
                CltPmbusCommand.VOUT_COMMAND
            };
            // This is a performance warning rather than an error, and it applies only in the high
            // range.
            _designRules.AddRange(ContainerHelper.CreateRules(
                MultiCommandSingleValueComparison.CreatePerformanceWarnings(
                    tooSmallVout, FloatComparisonBase.GreaterThanOrEqual, minimumVoutInHiRange,
                    "Per the OBDEREN3886 Datasheet, under 99 percent DCR mode, VOUT should be higher than " + string.Format(LtStrings.Float0P2, minimumVoutInHiRange),
                    "Per the OBDEREN3886 Datasheet, under 99 percent DCR mode, VOUT should be higher than " + string.Format(LtStrings.Float0P2, minimumVoutInHiRange) + " for lower DC current in RSENSE").Rules,
                Obderen3886ChanRangeDependentCheck.CreateHiRange));

            // The fixed 3.8 V ceiling applies to every command in `tooBigVoutCommands`, but only
            // when the low-DCR-mode wrapper finds that mode selected. It stacks on top of the
            // range limits.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreateErrors(tooBigVoutCommands, FloatComparisonBase.LessThanOrEqual, 3.8f,
                "This command should be set lower than " + string.Format(LtStrings.Float0P1, 3.8f) + " when under 100 percent DCR mode (VOUT_SCALE_LOOP is LOW)",
                "This command should be set lower than " + string.Format(LtStrings.Float0P1, 3.8f) + " when under 100 percent DCR mode (VOUT_SCALE_LOOP is LOW)").Rules, Obderen3886LowDCRModeDependentCheck.CreateLowDCRMode));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW, FloatComparisonBase.GreaterThanOrEqual, 0.1f, "VOUT_MARGIN_LOW must be higher than 0.1V for normal function of the OBDEREN3886", "VOUT_MARGIN_LOW must be higher than 0.1V for normal function of the OBDEREN3886"));
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH, FloatComparisonBase.GreaterThanOrEqual, 0.1f, "VOUT_MARGIN_HIGH must be higher than 0.1V for normal function of the OBDEREN3886", "VOUT_MARGIN_HIGH must be higher than 0.1V for normal function of the OBDEREN3886"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupDesignRules()
        {
            // `Clear` leaves the list holding only the rules added below, even if this is ever
            // called a second time.
            _designRules.Clear();
            _designRules.AddRange(CommonDesignRules.Instance.DesignRules);
            _designRules.Add(FenvanixGpioPowerGoodLoopCheck.CreateError());
            _designRules.Add(FenvanixGpioPropagateNeedsDecayCheck.CreateError());
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_OBDEREN388X, eMfrGpioFaultEnableFenvanix.INTERNAL_OT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_UV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.VIN_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_OT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_UT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.IOUT_OC_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.TON_MAX_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.TON_MAX_FAULT));
            _designRules.Add(FenvanixVFBSamePolyphaseRailCheck.CreateError());

            _designRules.Add(FenvanixCheckUnachievableMfrRestart.CreateError());
            _designRules.Add(FenvanixCheckUnachievableTOffMaxWarn.CreateWarning());

            setupVoutDesignRules();

            // This command is added here rather than in the constructor list, so it ends up first
            // in `Commands`.
            _commands.Add(CltPmbusCommand.VOUT_TRANSITION_RATE);
            string maxVinString = string.Format(LtStrings.Float0P2, maxVin);
            // VIN_ON and VIN_OFF share the same `maxVin` ceiling. Their defaults, 6.5 and 6, keep
            // a 0.5 V hysteresis between turn-on and turn-off.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_ON, FloatComparisonBase.LessThanOrEqual, maxVin, "This command should not be set higher than " + maxVinString, "This command should not be higher than " + maxVinString));
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_OFF, FloatComparisonBase.LessThanOrEqual, maxVin, "This command should not be set higher than " + maxVinString, "This command should not be higher than " + maxVinString));
            _designRules.Add(Obderen3887SyncDisabledWhenWithObderen3883Check.CreateWarning());
        }

        /// <summary>
        /// Every field name in `CustomAttrType` is passed to `CltPmbusCommand.GetCommand`, so each
        /// field should be named after an existing command.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addCustomCommandAttributes()
        {
            FieldInfo[] finfos = CustomAttrType.GetFields();
            foreach (FieldInfo finfo in finfos)
            {
                copyCustomAttrs(CltPmbusCommand.GetCommand(finfo.Name));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            // A matched field with no attributes yields an empty array rather than null, so that
            // command still gets an entry in the dictionary.
            Attribute[] attrs = getCustomAttrs(cmd);
            if (attrs != null)
            {
                // `Dictionary.Add` throws if the command is already present. Two fields resolving
                // to the same command would therefore fail during construction.
                _customCommandAttributes.Add(cmd, attrs);
            }
        }

        /// <summary>
        /// The fields are never assigned or read. Only each field's name, which must equal a
        /// command name, and its attributes are used.
        /// </summary>
        protected static class customAttrs
        {
            [Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -12.  This will change at a later date to -13")]
            public static object VOUT_MODE;

            /// <summary>
            /// The range is in milliseconds: 83000 ms is the 83 s maximum given in the description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 83000f })]
            [Description("The amount of time, in milliseconds, from when a start condition is received until the output voltage starts to rise.  The resulting turn-on delay will have a typical delay of 270us for TON_DELAY = 0 and an uncertainty of +/-50us for all values of TON_DELAY.  Valid values range from 0ms to 83s.")]
            public static object TON_DELAY;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 83000f })]
            [Description("The amount of time, in milliseconds, from when a stop condition is received until the output voltage starts to fall.  The resulting turn-off delay will have a typical delay of 270us for TOFF_DELAY = 0 and an uncertainty of +/-50us for all values of TOFF_DELAY.  TOFF_DELAY is not applied when a fault event occurs.  Valid values range from 0ms to 83s.")]
            public static object TOFF_DELAY;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 8000f })]
            [Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static object TOFF_MAX_WARN_LIMIT;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 65535000000000000000f })]
            public static object IOUT_OC_FAULT_LIMIT;

            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            public static object FREQUENCY_SWITCH_OBDEREN3886;

            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            public static object FREQUENCY_SWITCH_OBDEREN3887;

            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.1f, 14f })]
            public static object VOUT_COMMAND;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.5f, 14.2f })]
            public static object VOUT_MAX;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 8000f })]
            public static object TON_MAX_FAULT_LIMIT;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 1300f })]
            public static object TON_RISE;

            /// <summary>
            /// The lower bound of 0.25 matches the minimum 0.25 ms fall time stated in the
            /// description. The upper bound of 1300 is the 1.3 s maximum.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.25f, 1300f })]
            [Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\nis commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\nThe part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\nto continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\nThe minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\nfall time is 1.3 seconds.<br/>\r\nIn discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\nthe output capacitance and load current.")]
            public static object TOFF_FALL;

            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED;

            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED;

            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED;

            /// <summary>
            /// These carry both a primary and a secondary category so that they appear under both
            /// fault responses and temperature limits.
            /// </summary>
            [Category("Fault Responses -- External Temperature"), SecondCategory("External Temperature Commands and Limits")]
            public static object UT_FAULT_RESPONSE_PAGED;

            [Category("Fault Responses -- External Temperature"), SecondCategory("External Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_PAGED;

            /// <summary>
            /// The validator's lower bound of 136 matches the minimum RUN off time stated in the
            /// description.
            /// </summary>
            [Category("Preconditions for Restart/Retry"), SecondCategory("On/Off Control and Margining"), PmBusUnitType(eUnitType.Time), PmBusUserCommand]
            [Description("This command specifies the minimum RUN off time in milliseconds. This device will pull the RUN pin low for this length of time once a falling edge of RUN has been detected. Valid values are from 136ms to xx.xx seconds.  The internal timer has a resolution of x ms.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 136f, 16383f })]
            [SortedProperty(1)]
            public static object MFR_RESTART_DELAY_OBDEREN_PAGED;

            [Category("Preconditions for Restart/Retry"), SecondCategory("Fault Responses -- All StatusFaults"), PmBusUserCommand, PmBusUnitType(eUnitType.Time)]
            [Description("This command sets the time in milliseconds between restarts if the fault response is to retry the controller at specified intervals. This command value is used for all fault responses that require retry. The retry time starts once the fault has been detected by the offending channel. Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\nNote: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of the programmed value. If the natural decay time of the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of MFR_CHAN_CONFIG.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 120f, 83880f })]
            [SortedProperty(22)]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED;
        }
    }
}
