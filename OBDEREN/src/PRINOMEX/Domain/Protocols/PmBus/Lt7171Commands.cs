/*
 * Describes one PMBus power part for the rest of the program: the commands it supports, the
 * design-rule checks applied to its settings, the description, validator and category attributes
 * attached to some commands, and a table of per-command datasheet defaults. A single shared
 * instance is built when the type is first used. Its constructor fills the design-rule list, then
 * the command list, then reflects over the nested attribute-holder class to build the
 * command-to-attributes map. Datasheet names, default values and product mappings come from a
 * helper object created on first request, which is handed myCreateCommandInfo as the callback that
 * fills its table. Two further helpers read a page's property bag: one builds a list of display
 * choices, the other picks a packing code from the device revision.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using System.Data.SqlTypes;
using System.Linq;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;


namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Each public accessor hands out the instance's own collections, not copies, so a change made
    /// through one of them is seen by every caller of Instance.
    /// </summary>
    public class Lt7171Commands : CommandsBase
    {
        #region member data
        /// <summary>
        /// Created once when the type is first used, so the constructor and everything it triggers
        /// (design rules, command list, attribute map) runs once for this class. Because the
        /// constructor is protected, only a subclass can make another instance.
        /// </summary>
        private static Lt7171Commands _instance = new Lt7171Commands();
        /// <summary>
        /// Supported commands, in the order the constructor adds them; nothing checks for
        /// duplicates.
        /// </summary>
        protected List<CltPmbusCommand> _commands;
        private Dictionary<String, Attribute[]> _customAttrLookup;
        /// <summary>
        /// Maps each command named by a field of customAttrs to that field's attributes, including
        /// an empty array for fields that carry none; filled by buildCustomCommandAttributes.
        /// </summary>
        protected Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        
        /// <summary>
        /// Type whose public fields getCustomFields reflects over. The property is private, so a
        /// subclass that wants other fields overrides getCustomFields instead.
        /// </summary>
        private Type customAttrType
        {
            get { return typeof(customAttrs); }
        }

        /// <summary>
        /// Information about the LT7171 datasheet that is used to improve performance.
        /// </summary>
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo = null;

        /// <summary>
        /// Filled by setupDesignRules from the constructor; it is cleared before filling, so a
        /// repeat call does not double the rules.
        /// </summary>
        protected List<DesignRuleCheckBase> _designRules;

        /// <summary>
        /// Set to true only on the last line of myCreateCommandInfo, so it stays false until that
        /// callback has run to completion.
        /// </summary>
        private bool _ranCreateCommandInfo = false;
        #endregion

        #region properties
        /// <summary>
        /// The static field is initialized before this getter can run, so it returns the shared
        /// instance rather than null.
        /// </summary>
        public static Lt7171Commands Instance
        {
            // NoInlining stops the JIT from inlining this getter, and every other member marked
            // the same way, into its callers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _instance; }
        }

        /// <summary>
        /// Returns the stored list itself, so callers see the same list the constructor filled.
        /// </summary>
        public override List<CltPmbusCommand> Commands
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _commands; }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _customCommandAttributes; }

        }

        /// <summary>
        /// Returns the list built by setupDesignRules, in the order the rules were added there.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _designRules; }
        }
        /// <summary>
        /// Part specific valid ObdeRenProd mappings.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            // Reading this creates the datasheet helper on first use (see datasheetInfo) and then
            // asks that helper for the mappings.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return datasheetInfo().LtProdMappings; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// All three collections are allocated before anything fills them. setupDesignRules writes
        /// into _designRules and buildCustomCommandAttributes writes into _customCommandAttributes,
        /// so moving either call above its allocation would throw a NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Lt7171Commands()
            : base()
        {
            _commands = new List<CltPmbusCommand>();
            _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            _designRules = new List<DesignRuleCheckBase>();

            // Runs before any command is added; setupDesignRules itself writes only to
            // _designRules.
            setupDesignRules();
            // Each Add appends one supported command, and the list keeps this order. Inserting a
            // line elsewhere changes where the command appears for any code that walks Commands in
            // order.
            _commands.Add(CltPmbusCommand.PAGE);
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            _commands.Add(CltPmbusCommand.ZONE_CONFIG);
            _commands.Add(CltPmbusCommand.WRITE_PROTECT);
            _commands.Add(CltPmbusCommand.STORE_USER_ALL);
            _commands.Add(CltPmbusCommand.RESTORE_USER_ALL);
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.VOUT_COMMAND);
            _commands.Add(CltPmbusCommand.VOUT_MAX);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_HIGH);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_LOW);
            _commands.Add(CltPmbusCommand.VOUT_TRANSITION_RATE);
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH);
            _commands.Add(CltPmbusCommand.VIN_ON_PAGED);
            _commands.Add(CltPmbusCommand.VIN_OFF_PAGED);
            _commands.Add(CltPmbusCommand.IOUT_CAL_OFFSET);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_GLOBAL);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT_PAGED);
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
            _commands.Add(CltPmbusCommand.STATUS_INPUT_PAGED);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X);
            _commands.Add(CltPmbusCommand.READ_VIN_PAGED);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_IOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL);
            _commands.Add(CltPmbusCommand.READ_FREQUENCY);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_SERIAL_BB);
            _commands.Add(CltPmbusCommand.IC_DEVICE_ID);
            _commands.Add(CltPmbusCommand.IC_DEVICE_REV_BB);
            _commands.Add(CltPmbusCommand.MFR_NVM_USER_WRITES_REMAINING_LT717X);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_00_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_01_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_READ_EXTVCC_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_READ_ITH_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LT717X);
            _commands.Add(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS);
            _commands.Add(CltPmbusCommand.MFR_READ_ASEL_LT717X);
            _commands.Add(CltPmbusCommand.MFR_PWM_MODE_LT717X);
            _commands.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X);
            _commands.Add(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_ADC_CONTROL_LT717X);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_VIN_PEAK_OBDEREN_PAGED);
            _commands.Add(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_OBDEREN_GLOBAL);
            _commands.Add(CltPmbusCommand.MFR_READ_PWM_CFG_LT717X);
            _commands.Add(CltPmbusCommand.MFR_READ_VOUT_CFG_LT717X);
            _commands.Add(CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_DISCHARGE_THRESHOLD_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_PADS_LT717X);
            _commands.Add(CltPmbusCommand.MFR_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_COMMON);
            _commands.Add(CltPmbusCommand.MFR_COMPARE_USER_ALL_FENVANIX);
            _commands.Add(CltPmbusCommand.MFR_CHANNEL_STATE_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_PGOOD_DELAY_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_NOT_PGOOD_DELAY_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_PWM_PHASE_LT717X);
            _commands.Add(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT717X);
            _commands.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_DISABLE_OUTPUT_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_NVM_USER_WP_LT717X);
            _commands.Add(CltPmbusCommand.MFR_RESET_FENVANIX);
            _commands.Add(CltPmbusCommand.MASK_STATUS_BYTE);
            _commands.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT717X);
            _commands.Add(CltPmbusCommand.MASK_STATUS_VOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_CML);
            _commands.Add(CltPmbusCommand.MASK_STATUS_INPUT_PAGED);
            _commands.Add(CltPmbusCommand.MASK_STATUS_IOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_LT717X);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);

            // Called last, once the list is complete. getCustomFields is virtual and is called
            // from this constructor, so an override runs before a subclass's own constructor body
            // and cannot rely on fields that body sets.
            buildCustomCommandAttributes();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Tells the caller how to clear a status register. The byte-wide status commands listed
        /// below get a masked write with 0xFF arguments, STATUS_WORD gets 0xFFFF, and each is
        /// addressed by the command's own code. Every other command gets null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FieldValuePair.IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // Seven byte-wide status registers share the same clear recipe; adding a status
            // command means adding it to this chain.
            if (cmd.Equals(CltPmbusCommand.STATUS_VOUT)
                || cmd.Equals(CltPmbusCommand.STATUS_CML)
                || cmd.Equals(CltPmbusCommand.STATUS_INPUT_PAGED)
                || cmd.Equals(CltPmbusCommand.STATUS_IOUT)
                || cmd.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL)
                || cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X)
                || cmd.Equals(CltPmbusCommand.STATUS_BYTE))
            {
                // 0xFF spans all eight bits of a byte-wide register.
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedWriteValue, 0xFF, 0xFF, cmd.Command);
            }
            if (cmd.Equals(CltPmbusCommand.STATUS_WORD))
            {
                // 0xFFFF spans sixteen bits, the width used here for STATUS_WORD.
                return new FieldValuePair.ClearableInfo(FieldValuePair.eClearMethod.MaskedWriteValue, 0xFFFF, 0xFFFF, cmd.Command);
            }
            // Null means no clear recipe is defined here, for example for every MASK_STATUS
            // command in the list.
            return null;
    }

        /// <summary>
        /// Looks up the name by raw command code through the lazily created datasheet helper; the
        /// overload below does the same for a command object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetDatasheetName(ushort cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// Same lookup as the ushort overload, sharing the one helper object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetDatasheetName(CltPmbusCommand cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// Builds the choices for a 32-entry list from the output-voltage range in the channel
        /// configuration. The returned array holds 64 slots alternating value and text: the value
        /// is the index i and the text is formatted from i and (i + 1) times a per-range step. The
        /// channel configuration field is read from the bag without first checking that it is
        /// present.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object[] GetEaGmDisplayValuePairs(PagePropertyBag propertyBag)
        {
            var chanConfigPvp = propertyBag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Command);

            // Stays 0 for any range setting not named in the switch, in which case every formatted
            // product is 0.
            float range = 0.0f;
            // 64 = 32 entries times two slots (value, then text).
            object[] listItemPairs = new object[64];  // The "listItemPairs" is an array of an alternating series of values and texts. 

            // The three named range settings give steps of 150, 75 and 37.5, each half the one
            // before.
            switch (chanConfigPvp.CurrentValue.MfrChanConfigLt717XDataValue.VOUT_RANGE)
            {
                case CltMfrChanConfigLt717xDataValue.eVoutRange.V0P4_1P375:
                    range = 150f;
                    break;
                case CltMfrChanConfigLt717xDataValue.eVoutRange.V0P4_2_75:
                    range = 75f;
                    break;
                case CltMfrChanConfigLt717xDataValue.eVoutRange.V0P4_5P5:
                    range = 37.5f;
                    break;
                default:
                    break;
            }

            // Example with step 75: i = 0 fills slot 0 with 0 and slot 1 with a text formatted
            // from 0 and 75; i = 31 fills slots 62 and 63 with 31 and a text formatted from 31 and
            // 2400.
            for (int i = 0; i < 32; i++)
            {
                listItemPairs[i * 2] = i;
                // Argument {0} of the shared format string receives i and {1} receives (i + 1) *
                // range, following the order of the arguments in this call.
                listItemPairs[i * 2 + 1] = String.Format(Strings.Instance.ManualLoadText.DecoupledAmplifierString, i, (i + 1) * range);
            }

            return listItemPairs;
        }

        /// <summary>
        /// Returns 2 when the bag holds IC_DEVICE_REV_BB and the first byte of its block value is
        /// greater than 2, otherwise 1. Examples: a first byte of 3 gives 2; a first byte of 2, an
        /// empty block, or no such field gives 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort GetPackingCode(PagePropertyBag propertyBag)
        {
            ushort packingCode = 1;

            // Checked first, so a bag without the revision field keeps the default of 1.
            if (propertyBag.HasFieldValue(CltPmbusCommand.IC_DEVICE_REV_BB.Name))
            {
                byte[] bytes = propertyBag.GetFieldValue(CltPmbusCommand.IC_DEVICE_REV_BB.Name).CurrentValue.ByteBlockValue;


                // The length test stops an empty block from being indexed past its end.
                if (bytes.Length > 0 &&
                    bytes[0] > 2)
                {
                    packingCode = 2;
                }

            }

            return packingCode;
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Creates the data structures that contain information from the datasheet.
        /// </summary>
        /// <see cref="XmlDrivenCommandsBase.createCommandInfo()"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            // Built on the first call and reused afterwards. The helper receives this instance and
            // myCreateCommandInfo as the callback that fills its table, and every datasheet lookup
            // in this class goes through this one object.
            if (_datasheetInfo == null)
            {
                _datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, -12);
            }
            return _datasheetInfo;
        }

        /// <summary>
        /// Delegates to the datasheet helper, which gets its table through myCreateCommandInfo; the
        /// bag is passed through unchanged.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return datasheetInfo().GetDefaultValue(bag, cmd);
        }

        /// <summary>
        /// Reflects over the fields of customAttrs, resolves each field's name to a command, and
        /// stores all of that field's attributes under the command. If two fields resolved to the
        /// same command, the indexer below would keep the later one, and GetFields does not promise
        /// an order.
        /// </summary>
        protected void buildCustomCommandAttributes()
        {
            foreach (FieldInfo field in getCustomFields())
            {
                // The command is found by the field's name, so renaming a field changes which
                // command receives its attributes.
                CltPmbusCommand cmd = CltPmbusCommand.GetCommand(field.Name);
                // Returns every attribute on the field. A field with none, such as
                // VOUT_MARGIN_HIGH, yields an empty array, and that array is still stored.
                Attribute[] attrs = Attribute.GetCustomAttributes(field);

                // Checked because Dictionary.Add throws ArgumentException on a duplicate key,
                // whereas the indexer replaces the stored value.
                if (_customCommandAttributes.ContainsKey(cmd))
                {
                    _customCommandAttributes[cmd] = attrs;
                }
                else
                {
                    _customCommandAttributes.Add(cmd, attrs);
                }
            }
        }

        /// <summary>
        /// Public fields of customAttrs, which as a static class can only hold static ones. The
        /// method is virtual so a subclass can feed a different set of fields into
        /// buildCustomCommandAttributes.
        /// </summary>
        protected virtual List<FieldInfo> getCustomFields()
        {
            return new List<FieldInfo>(customAttrType.GetFields());
        }

        /// <summary>
        /// Registers the datasheet names and default values of the supported commands.
        /// </summary>
        protected virtual void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Set on the helper that is passed in, before the entries are added; all registrations
            // go to that helper, not to this instance.
            cmds.UseIEEHalfFloatFormat = true;
            // Each call registers one numeric command code with a name and a default. A (ushort)
            // cast and a double literal select different addDatasheetInfo overloads, so changing
            // the type of a default changes which overload stores it. The codes are listed in
            // ascending order.
            cmds.addDatasheetInfo(1, "", (ushort)128);
            cmds.addDatasheetInfo(2, "", (ushort)30);
            cmds.addDatasheetInfo(7, "", (ushort)65278);
            cmds.addDatasheetInfo(16, "", (ushort)0);
            cmds.addDatasheetInfo(33, "", 0.5);
            cmds.addDatasheetInfo(36, "", 0.537);
            cmds.addDatasheetInfo(37, "", 0.525);
            cmds.addDatasheetInfo(38, "", 0.474853515625);
            cmds.addDatasheetInfo(39, "", 0.25);
            cmds.addDatasheetInfo(51, "", 1000.0);
            cmds.addDatasheetInfo(53, "", 1.400390625);
            cmds.addDatasheetInfo(54, "", 1.349609375);
            cmds.addDatasheetInfo(57, "", (ushort)0);
            cmds.addDatasheetInfo(64, "", 0.55);
            cmds.addDatasheetInfo(65, "", (ushort)184);
            cmds.addDatasheetInfo(66, "", 0.537);
            cmds.addDatasheetInfo(67, "", 0.467041015625);
            cmds.addDatasheetInfo(68, "", 0.46484375);
            cmds.addDatasheetInfo(69, "", (ushort)0);
            cmds.addDatasheetInfo(71, "", (ushort)0);
            cmds.addDatasheetInfo(74, "", 20.0);
            cmds.addDatasheetInfo(79, "", 160.0);
            cmds.addDatasheetInfo(80, "", (ushort)192);
            cmds.addDatasheetInfo(81, "", 140.0);
            cmds.addDatasheetInfo(86, "", (ushort)184);
            cmds.addDatasheetInfo(88, "", -1.0);
            cmds.addDatasheetInfo(93, "", 8.0);
            cmds.addDatasheetInfo(96, "", 0.0);
            cmds.addDatasheetInfo(97, "", 1.0);
            cmds.addDatasheetInfo(98, "", 5.0);
            cmds.addDatasheetInfo(99, "", (ushort)0);
            cmds.addDatasheetInfo(100, "", 0.0);
            cmds.addDatasheetInfo(101, "", 2.0);
            cmds.addDatasheetInfo(102, "", 0.0);
            cmds.addDatasheetInfo(120, "", (ushort)0);
            cmds.addDatasheetInfo(122, "", (ushort)0);
            cmds.addDatasheetInfo(123, "", (ushort)0);
            cmds.addDatasheetInfo(124, "", (ushort)0);
            cmds.addDatasheetInfo(125, "", (ushort)0);
            cmds.addDatasheetInfo(126, "", (ushort)0);
            cmds.addDatasheetInfo(128, "", (ushort)1);
            cmds.addDatasheetInfo(201, "", (ushort)0);
            cmds.addDatasheetInfo(202, "", (ushort)0);
            cmds.addDatasheetInfo(208, "", (ushort)712);
            cmds.addDatasheetInfo(209, "", (ushort)0);
            cmds.addDatasheetInfo(210, "", (ushort)41111);
            cmds.addDatasheetInfo(212, "", (ushort)4060);
            cmds.addDatasheetInfo(213, "", (ushort)192);
            cmds.addDatasheetInfo(216, "", (ushort)0);
            cmds.addDatasheetInfo(219, "", 10.0);
            cmds.addDatasheetInfo(228, "", 0.2);
            cmds.addDatasheetInfo(230, "", (ushort)79);
            cmds.addDatasheetInfo(242, "", 1.0);
            cmds.addDatasheetInfo(243, "", 0.1);
            cmds.addDatasheetInfo(245, "", (ushort)0);
            cmds.addDatasheetInfo(246, "", (ushort)0);
            cmds.addDatasheetInfo(250, "", (ushort)128);
            cmds.addDatasheetInfo(251, "", (ushort)0);
            cmds.addDatasheetInfo(252, "", (ushort)0);
            // Reached only if every registration above returned normally.
            _ranCreateCommandInfo = true;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Rebuilds the part's rule list in this order: the shared rules, then the GPIO and
        /// fault-propagation checks, then the output-voltage range comparisons, the minimum margin
        /// and input-voltage limits, the undervoltage-versus-overvoltage ordering, and finally the
        /// restart, polyphase and multiphase checks.
        /// </summary>
        private void setupDesignRules()
        {
            #region decide minimum values here
            // Used as the limit in both input-voltage rules below and also formatted into their
            // message text, so changing it updates the check and the text together.
            float minimumVinOn = 20.0f;
            string ltmTestMinVinOn = String.Format(Strings.Instance.LtmTestText.LTM4675MinVinOn, minimumVinOn);
            #endregion


            #region range dependent
            //Entering Table 5. Value is from LT7182s B Frequently Asked Questions 2.4
            float hRERR2VoutRange = 1.6f;
            // All four notes fill the same message template, so they differ only in the number
            // shown: 1.6, 0.8, 1.375 or 2.75.
            string hRERR2Note = String.Format(Strings.Instance.LtmTestText.InHrerr2VoutRange, hRERR2VoutRange);
            //Entering Table 3. Value is from LT7182s B Frequently Asked Questions 2.4
            float mRERR2VoutRange = 0.8f;
            string mRERR2Note = String.Format(Strings.Instance.LtmTestText.InHrerr2VoutRange, mRERR2VoutRange);
            //Entering Table 1. Value is from LT7182s B Frequently Asked Questions 2.4
            float lRERR1VoutRange = 1.375f;
            string lRERR1Note = String.Format(Strings.Instance.LtmTestText.InHrerr2VoutRange, lRERR1VoutRange);
            //Entering Table 2. Value is from LT7182s B Frequently Asked Questions 2.4
            float lRERR2VoutRange = 2.75f;
            string lRERR2Note = String.Format(Strings.Instance.LtmTestText.InHrerr2VoutRange, lRERR2VoutRange);

            // The four output-voltage set points checked by the two performance-warning groups
            // below.
            CltPmbusCommand[] rangeEhancedVoutCommands = new CltPmbusCommand[]{ CltPmbusCommand.VOUT_MARGIN_HIGH,
                                                                   CltPmbusCommand.VOUT_COMMAND,
                                                                   CltPmbusCommand.VOUT_MARGIN_LOW,
                                                                   CltPmbusCommand.VOUT_MAX };
            // Same four commands, used by the two error groups below.
            CltPmbusCommand[] rangeEhancedVoutCommandsLower = new CltPmbusCommand[]{ CltPmbusCommand.VOUT_MARGIN_HIGH,
                                                                   CltPmbusCommand.VOUT_COMMAND,
                                                                   CltPmbusCommand.VOUT_MARGIN_LOW,
                                                                   CltPmbusCommand.VOUT_MAX };
            // Settings compared against both overvoltage limits further down.
            CltPmbusCommand[] rangeDependentCommands = new CltPmbusCommand[]{ CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                                                                 CltPmbusCommand.VOUT_UV_WARN_LIMIT,
                                                                 CltPmbusCommand.MFR_DISCHARGE_THRESHOLD_LT71XX};
            #endregion

            // Cleared first, so calling this again replaces the rules rather than appending to
            // them.
            _designRules.Clear();

            // The shared rules come first, and the part-specific rules below are appended after
            // them.
            _designRules.AddRange(CommonDesignRules.Instance.DesignRulesLt7182S);

            _designRules.Add(FenvanixGpioPowerGoodLoopCheck.CreateError());
            _designRules.Add(FenvanixGpioPropagateNeedsDecayCheck.CreateError());

            // One warning per fault-response command, each paired with one flag of the GPIO
            // fault-enable enum, for example VOUT_OV_FAULT_RESPONSE with VOUT_OV_FAULT.
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_OV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.VOUT_UV_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED, eMfrGpioFaultEnableFenvanix.EXTERNAL_OT_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.IOUT_OC_FAULT));
            _designRules.Add(FenvanixGpioPropagateFaultResponseCheck.CreateWarning(CltPmbusCommand.TON_MAX_FAULT_RESPONSE, eMfrGpioFaultEnableFenvanix.TON_MAX_FAULT));

            _designRules.Add(FenvanixVFBSamePolyphaseRailCheck.CreateError());
            _designRules.Add(FenvanixCheckUnachievableTOffMaxWarn.CreateWarning());


            // Comparison rules for the four set points against 1.6 with GreaterThanOrEqual are
            // handed to ContainerHelper.CreateRules with a creator delegate, here CreateHiRange,
            // and the rules it returns are appended. The same text is passed for both message
            // arguments.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreatePerformanceWarnings(rangeEhancedVoutCommands,
                FloatComparisonBase.GreaterThanOrEqual, hRERR2VoutRange, Strings.Instance.LtmStringsText.VOUT_POINT + hRERR2Note + Strings.Instance.LtmStringsText.VALUE_VALUE,
                Strings.Instance.LtmStringsText.VOUT_POINT + hRERR2Note + Strings.Instance.LtmStringsText.VALUE_VALUE).Rules, new ContainerHelper.BaseRuleCreator(Lt717xVoutRangeDependentCheck.CreateHiRange)));

            // Same pattern, compared against 0.8 and wrapped by the mid-range creator.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreatePerformanceWarnings(rangeEhancedVoutCommands,
                FloatComparisonBase.GreaterThanOrEqual, mRERR2VoutRange, Strings.Instance.LtmStringsText.VOUT_POINT + mRERR2Note + Strings.Instance.LtmStringsText.VALUE_VALUE,
                Strings.Instance.LtmStringsText.VOUT_POINT + mRERR2Note + Strings.Instance.LtmStringsText.VALUE_VALUE).Rules, new ContainerHelper.BaseRuleCreator(Lt717xVoutRangeDependentCheck.CreateMidRange)));

            // Errors rather than performance warnings: the set points are compared against 1.375
            // with LessThanOrEqual and wrapped by the low-range creator.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreateErrors(rangeEhancedVoutCommandsLower,
                FloatComparisonBase.LessThanOrEqual, lRERR1VoutRange, Strings.Instance.LtmStringsText.VOUT_POINT + lRERR1Note + Strings.Instance.LtmStringsText.VALUE_VALUE,
                Strings.Instance.LtmStringsText.VOUT_POINT + lRERR1Note + Strings.Instance.LtmStringsText.VALUE_VALUE).Rules, new ContainerHelper.BaseRuleCreator(Lt717xVoutRangeDependentCheck.CreateLoRange)));

            // Compared against 2.75 with LessThanOrEqual and wrapped by the mid-range creator.
            _designRules.AddRange(ContainerHelper.CreateRules(MultiCommandSingleValueComparison.CreateErrors(rangeEhancedVoutCommandsLower,
                FloatComparisonBase.LessThanOrEqual, lRERR2VoutRange, Strings.Instance.LtmStringsText.VOUT_POINT + lRERR2Note + Strings.Instance.LtmStringsText.VALUE_VALUE,
                Strings.Instance.LtmStringsText.VOUT_POINT + lRERR2Note + Strings.Instance.LtmStringsText.VALUE_VALUE).Rules, new ContainerHelper.BaseRuleCreator(Lt717xVoutRangeDependentCheck.CreateMidRange)));

            // Margin low and margin high are each compared against 0.1 with GreaterThanOrEqual,
            // with the same text for both message arguments.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_LOW, FloatComparisonBase.GreaterThanOrEqual, 0.1f, Strings.Instance.LtmTestText.VoutMinPoint,
                Strings.Instance.LtmTestText.VoutMinPoint));
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VOUT_MARGIN_HIGH, FloatComparisonBase.GreaterThanOrEqual, 0.1f, Strings.Instance.LtmTestText.VoutMinPoint,
                Strings.Instance.LtmTestText.VoutMinPoint));

            // VIN_ON_PAGED here and VIN_OFF_PAGED next are compared against minimumVinOn (20.0)
            // with LessThanOrEqual; that is the same upper bound their validators in customAttrs
            // use. The two message arguments differ, and each has the formatted limit appended.
            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_ON_PAGED, FloatComparisonBase.LessThanOrEqual, minimumVinOn,
                                                                 Strings.Instance.LtmTestText.VinOnMinPoint + ltmTestMinVinOn,
                                                                 Strings.Instance.LtmTestText.Lt717V2VinOnMinPoint + ltmTestMinVinOn));

            _designRules.Add(SingleCommandComparison.CreateError(CltPmbusCommand.VIN_OFF_PAGED, FloatComparisonBase.LessThanOrEqual, minimumVinOn,
                                                                 Strings.Instance.LtmTestText.VinOffMinPoint + ltmTestMinVinOn,
                                                                 Strings.Instance.LtmTestText.Lt717V2VinOffMinPoint + ltmTestMinVinOn));

            // Compares each of the three range-dependent settings against VOUT_OV_FAULT_LIMIT with
            // LessThan. The next call repeats this against VOUT_OV_WARN_LIMIT, giving rules for
            // six pairs.
            _designRules.AddRange(MultiCommandSingleCommandComparison.CreateErrors(rangeDependentCommands, FloatComparisonBase.LessThan, CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                    Strings.Instance.LtmStringsText.MultiCommandVsingleCommandText, Strings.Instance.LtmStringsText.MultiCommandVsingleCommandText).Rules);

            _designRules.AddRange(MultiCommandSingleCommandComparison.CreateErrors(rangeDependentCommands, FloatComparisonBase.LessThan, CltPmbusCommand.VOUT_OV_WARN_LIMIT,
                    Strings.Instance.LtmStringsText.MultiCommandVsingleCommandText, Strings.Instance.LtmStringsText.MultiCommandVsingleCommandText).Rules);

            _designRules.Add(Lt7182CheckUnachievableMfrRestart.CreateError());
            _designRules.Add(Lt7182CheckTonMaxFaultResponse.CreateWarning());

            _designRules.Add(Lt7182SFaultPropagateNeedsDecayCheck.CreateError());
            _designRules.Add(Lt7182SPolyphaseEnabledForNonPolyphaseRailCheck.CreateError());

            // Multiphase checks close the list.
            _designRules.Add(MultiphaseLt71xxOnlyOnePolyphaseDisabledRule.CreateError());
            _designRules.Add(MultiphaseLt7182SOneSyncOutputCheck.CreateError());
            _designRules.Add(MultiphaseLt7182SEnableShareClockRule.CreateError());
            _designRules.Add(MultiphaseLt7182STurnOffIfShareClockHeldLowRule.CreateError());
            _designRules.Add(MultiphaseLt718xSameErrorAmplifierRule.CreateError());
            _designRules.Add(MultiphaseLt718xSameHplvRule.CreateError());
            _designRules.Add(MultiphaseLt7182SFcmRule.CreateError());
        }

        #region custom attrs and the methods
        /// <summary>
        /// This doesn't need to be a member of the class.  It's just an easy way to see which commands have custom attributes.
        /// </summary>
        protected static class customAttrs
        {
            #region startup commands

            /// <summary>
            /// Carries only a Description, so buildCustomCommandAttributes stores that single
            /// attribute for OPERATION.
            /// </summary>
            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static object OPERATION;

            [Description("Output voltage format control.  With the LT7171 the VOUT_MODE exponent is fixed at -12.")]
            public static object VOUT_MODE;

            /// <summary>
            /// PropertyValidatorMinMax receives its bounds as an object array, here 0.4 and 5.5 as
            /// floats; VOUT_MAX uses the same pair.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.4f, 5.5f })]
            public static object VOUT_COMMAND;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.4f, 5.5f })]
            public static object VOUT_MAX;

            /// <summary>
            /// Has no attributes but is still reflected and stored with an empty array, as are
            /// VOUT_MARGIN_LOW and the voltage fault and warning limits below.
            /// </summary>
            public static object VOUT_MARGIN_HIGH;

            public static object VOUT_MARGIN_LOW;


            /// <summary>
            /// Bounds of 400 to 4000 match the 400 kHz to 4 MHz range in the description, which
            /// puts the value in kHz.
            /// </summary>
            [Description("This command selects the internal oscillator frequency in 100 kHz steps. The valid range is 400 kHz to 4 MHz. If the commanded frequency is not multiple of 100 kHz, the switcher will operate at the nearest multiple.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 400f, 4000f })]
            public static object FREQUENCY_SWITCH;

            /// <summary>
            /// The upper bound of 20.0 equals minimumVinOn in setupDesignRules; VIN_OFF_PAGED below
            /// shares that bound but has a floor of 1.35.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 1.4f, 20.0f })]
            public static object VIN_ON_PAGED;

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 1.35f, 20.0f })]
            public static object VIN_OFF_PAGED;

            #endregion

            #region voltage fault/warn stuff
            public static object VOUT_OV_FAULT_LIMIT;


            public static object VOUT_OV_WARN_LIMIT;




            public static object VOUT_UV_WARN_LIMIT;


            public static object VOUT_UV_FAULT_LIMIT;
            #endregion


            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 20.0f })]
            public static object IOUT_OC_WARN_LIMIT;

            #region Temperature Commands
            /// <summary>
            /// Category puts the property in a named group. The same group name appears on
            /// OT_WARN_LIMIT_GLOBAL and as the SecondCategory of OT_FAULT_RESPONSE_GLOBAL.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { -60f, 160.0f })]
            [Category("IC Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_GLOBAL;

            [Category("Fault Responses -- IC Temperature")]
            [SecondCategory("IC Temperature Commands and Limits")]
            public static object OT_FAULT_RESPONSE_GLOBAL;
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { -60f, 160.0f })]
            [Category("IC Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_GLOBAL;
            #endregion

            #region VIN Commands
            /// <summary>
            /// The lower bound of -1 lies below zero, unlike the other input-voltage validators in
            /// this class.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { -1f, 22.0f })]
            public static object VIN_UV_WARN_LIMIT_PAGED;
            #endregion

            #region time stuff
            /// <summary>
            /// Validator bounds are in milliseconds: 64000 ms is the 64 s maximum the description
            /// gives.
            /// </summary>
            [Description("The amount of time, in milliseconds, from when a start condition is received until the output voltage starts to rise.  The value is rounded to the nearest 10us.  Valid values range from 0ms to 64s.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 64000f })]
            public static object TON_DELAY;

            /// <summary>
            /// Bounds of 0 to 63 match the 0 ms to 63 ms range the description ends with.
            /// </summary>
            [Description("The amount of time, in milliseconds, from the time the output starts to rise to the time the output\r\n" +
                "enters the regulation band. The time is internally rounded to the nearest 10µs. The channel is set to pulse-skipping\r\n" +
                "mode during TON_RISE events. The maximum rise rate of the digital ramp controller is 25V/ms. If the commanded\r\n" +
                "output voltage divided by TON_RISE is more than 25V/ms, the digital control will ramp at this rate. The minimum\r\n" +
                "output voltage rise time may be further limited by analog behavior of the switcher, which is affected by several\r\n" +
                "factors including output capacitance, current limit selection, and loop compensation.</br>\r\n" +
                "When TON_RISE is commanded to change during TON ramp-up, the device will act on the command as soon as\r\n" +
                "possible. However, the new ramp rate will be calculated for a full ramp from 0 Volts. Because the output is partially\r\n" +
                "ramped and time has already passed, the actual total ramp time will differ from the new value for TON_RISE.<br/>\r\n" +
                "Valid values range from 0ms to 63ms.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 63.0f })]
            public static object TON_RISE;

            /// <summary>
            /// 0 is inside the bounds and is the no-limit value the description names; the maximum
            /// of 64000 ms is 64 s.
            /// </summary>
            [Description("This command sets the value, in milliseconds, that determines how long the unit can\r\n" +
                "attempt to power up the output without reaching the output undervoltage fault limit. The time is internally rounded\r\n" +
                "down to the nearest 10µs. A data value of 0ms means that there is no limit and that the unit can attempt to bring up\r\n" +
                "the output voltage indefinitely.</br>\r\n" +
                "The TON_MAX_FAULT_LIMIT time is started after TON_DELAY has finished and a soft-start sequence is started.\r\n" +
                "The resolution of the TON_MAX_FAULT_LIMIT is 10µs. If the VOUT_UV_FAULT_LIMIT is not reached within the\r\n" +
                "TON_MAX_FAULT_LIMIT time, the response of this fault is determined by the value of the TON_MAX_FAULT_\r\n" +
                "RESPONSE command value.<br/>\r\n" +
                "Valid values range from 0ms to 64s.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 64000f })]
            public static object TON_MAX_FAULT_LIMIT;

            [Description("The amount of time, in milliseconds, from when a stop condition is received until the output voltage starts to fall.  The value is rounded to the nearest 10us.  Valid values range from 0ms to 64s.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 64000f })]
            public static object TOFF_DELAY;

            /// <summary>
            /// The lower bound of 0.25 matches the 0.25 ms minimum stated at the end of the
            /// description.
            /// </summary>
            [Description("The amount of time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\n" +
                "is commanded to zero.  The time is internally rounded to the nearest 10us. It is the ramp time of the VOUT DAC.<br/>\r\n" +
                "During VOUT ramp-down, the part will use continuous conduction mode if either MFR_PWM_MODE_LT7171 bit 2 is\r\n" +
                "set to 1, or MFR_PWM_MODE_LT7171 bit 0 is set to 0, otherwise VOUT will decay only due to the external load (and\r\n" +
                "the 200 Ω internal pull-down if MFR_CHAN_CONFIG_LT7171 bit 6 is set to 1). For defined TOFF_FALL times, it is\r\n" +
                "recommended to set MFR_PWM_MODE_LT7171 bit 2 to 1. The maximum fall rate of the digital ramp controller is\r\n" +
                "25V/ms. If the commanded output voltage divided by TOFF_FALL is more than 25V/ms, the digital control will ramp\r\n" +
                "down at this rate. The minimum VOUT fall time may be further limited by analog behavior of the switcher, which is\r\n" +
                "affected by several factors including output load, output capacitance, PWM mode selection (forced continuous vs.\r\n" +
                "pulse-skip), and current limit selection. After the digital ramp-down is completed, the switching regulator is\r\n" +
                "disabled. If the VOUT fall rate is limited by analog behavior, then the regulator will become disabled before the ramp-\r\n" +
                "down is complete, and the output will not be forced all the way to zero. Setting TOFF_FALL to 2ms or greater will\r\n" +
                "ensure that VOUT will be ramped to zero during TOFF_FALL.<br/>\r\n" +
                "Valid values range from 0.25ms to 63ms.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.25f, 63.0f })]
            public static object TOFF_FALL;

            /// <summary>
            /// The validator's lower bound is 0, so the special no-limit value 0 passes it.
            /// </summary>
            [Description(
                "The amount of time, in milliseconds, that determines how long the unit can \r\n" +
                "attempt to turn off the output until a warning is asserted.The time is internally rounded to the nearest 1ms.  The \r\n" +
                "output is considered off when the VOUT voltage is less than MFR_DISCHARGE_THRESHOLD.The calculation begins \r\n" +
                "after TOFF_FALL is complete.TOFF_MAX_WARN is not enabled if the discharge requirement is disabled (bit 0 of \r\n" +
                "MFR_CHAN_CONFIG_LT7171 set to 1).</br>\r\n" +
                "The special data value of 0ms means that there is no limit and that the unit can attempt to turn off the output voltage\r\n" +
                "indefinitely.</br>\r\n" +
                "Valid values range from 10ms to 64s"
                )]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0f, 64000f })]
            public static object TOFF_MAX_WARN_LIMIT;
            #endregion time stuff

            #region Pmbus User Commands

            /// <summary>
            /// The only field with the user-command marker. It also carries a time unit, a
            /// validator from 0.02 to 64000, a primary and a second category, and a sort position
            /// of 22.
            /// </summary>
            [Description("This command sets the time in milliseconds between restarts if the fault response is to retry the controller at specified intervals. This command value is used for all fault responses that require retry. The retry time starts once the fault has been detected by the offending channel. Valid values are from 120ms to xx.xx seconds.  The internal timer has a resolution of x ms\n\nNote: The retry delay time is determined by the longer of the MFR_RETRY_DELAY command or the time required for the regulated output to decay below 12.5% of the programmed value. If the natural decay time of the output is too long, it is possible to remove the voltage requirement of the MFR_RETRY_DELAY command by asserting bit 0 of MFR_CHAN_CONFIG.")]
            [PmBusUserCommand]
            [PmBusUnitType(eUnitType.Time)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { .02f, 64000f })]
            [Category("Preconditions for Restart/Retry")]
            [SecondCategory("Fault Responses -- All StatusFaults")]
            [SortedProperty(22)]
            public static object MFR_RETRY_DELAY_OBDEREN_PAGED;


            /// <summary>
            /// Bounds of 0.1 to 2.2. This setting is also one of the three compared against both
            /// overvoltage limits in setupDesignRules.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.1f, 2.2f })]
            public static object MFR_DISCHARGE_THRESHOLD_LT71XX;
            #endregion
        }

        #endregion
        #endregion
    }
}
