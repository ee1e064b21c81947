/*
 * Describes the PMBus command set of the OBDEREN2972 part as a variant of the
 * Obderen2974Rev11Commands set it inherits from, and exposes one shared instance built in the
 * static constructor. The createCommandInfo override starts from the base list, drops commands
 * this part lacks and adds its own. It then replaces the attributes of the commands named in the
 * nested customAttrs2972 class and rebuilds the datasheet table. Those replacement attributes are
 * read by reflection from the nested class's fields and cached by field name, so a field only
 * takes effect if its name equals a command's Name. GetClearableInfo reports that the three
 * MFR_EIN readings are cleared by sending MFR_CLEAR_ENERGY.
 */
using System;
using System.Collections.Generic;


using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using System.ComponentModel;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen2972Commands : Obderen2974Rev11Commands
    {
        /// <summary>
        /// The single shared instance, assigned once in the static constructor and returned by
        /// Instance.
        /// </summary>
        private static Obderen2972Commands _instance;
        /// <summary>
        /// Null until the first call of getCustomAttrs2972 fills it, then kept for the life of the
        /// instance.
        /// </summary>
        private Dictionary<string, Attribute[]> _customAttrLookup;

        /// <summary>
        /// A static constructor runs once, before the type is first used, so Instance is set once
        /// this has finished.
        /// </summary>
        static Obderen2972Commands()
        {
            _instance = new Obderen2972Commands();
        }

        // To contain all the member custom attrs
        private static class customAttrs2972
        {
            // OBDEREN2972 custom-attributes

            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 13107.0f })]
            [Description("The amount of time in ms that elapses after the CONTROLn pin and/or the OPERATION"
            + " command is asserted until the channel enables the power supply."
            + "  The value is rounded to the nearest 10us."
            + "  Valid values range from 10us to 13.107s.")]
            public static object TON_DELAY;

            /// <summary>
            /// Neither field ever holds a value; only its name and attributes are used. The upper
            /// limit of 13107.0f is in ms, which matches the 13.107 s given in the description.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.0f, 13107.0f })]
            [Description("The amount of time in ms that elapses after the CONTROLn pin"
            + " and/or the OPERATION command is de-asserted until the channel is disabled (soft-stop)."
            + "  The value is rounded to the nearest 10us.  Valid values range from 0 to 13.107s.")]
            public static object TOFF_DELAY;
        }

        /// <summary>
        /// Protected, so only the static constructor and subclasses can create instances; command
        /// setup is left to the inherited setupCommandInfoIfNecessary.
        /// </summary>
        protected Obderen2972Commands()
        {
            setupCommandInfoIfNecessary();
        }

		public override LtProdMappingsBase LtProdMappings
		{
			// Each read builds a new mapping object over this instance instead of reusing one.
			get { return new LtProdMappingsXmlDrivenBase(this); }
		}

		public static Obderen2972Commands Instance { get { return _instance; } }


        /// <summary>
        /// Only the three energy commands have clear info here; for any other command the method
        /// returns null.
        /// </summary>
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.MFR_EIN_TIME) || cmd.Equals(CltPmbusCommand.MFR_EIN_WATTS) || cmd.Equals(CltPmbusCommand.MFR_EIN))
            {
                // Clearing is a send-byte transaction using the command code taken from
                // MFR_CLEAR_ENERGY's Command property.
                return new ClearableInfo(eClearMethod.SendByteCommand, 0, 0, CltPmbusCommand.MFR_CLEAR_ENERGY.Command);
            }

            return null;
        }

        /// <summary>
        /// Returns the attributes declared on the customAttrs2972 field whose name equals cmd.Name;
        /// for example, TON_DELAY gives its PropertyValidator and Description. A command with no
        /// matching field gets null.
        /// </summary>
        public Attribute[] getCustomAttrs2972(CltPmbusCommand cmd)
        {
            // The cache is built lazily on the first call; GetFields with no arguments returns
            // only public fields, so a non-public field in customAttrs2972 would be skipped.
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, Attribute[]>();
                // Storing the custom attrs in a dict for faster retrieval
                foreach (System.Reflection.FieldInfo f in typeof(customAttrs2972).GetFields())
                {
                    // GetCustomAttributes returns every attribute on the field, so each entry
                    // carries both the validator and the description together.
                    _customAttrLookup.Add(f.Name, Attribute.GetCustomAttributes(f));
                }
            }

            if (_customAttrLookup.ContainsKey(cmd.Name))
            {
                return _customAttrLookup[cmd.Name];
            }
            return null;
        }

        // hack to get our custom attrs onto the commands
        private void addCustomCommandAttributes2972()
        {
            // For each member in this class, which have custom attrs
            foreach (System.Reflection.FieldInfo f in typeof(customAttrs2972).GetFields())
            {
                // The command is looked up by the field's name. This runs from createCommandInfo
                // after the command list has been adjusted.
                copyCustomAttrs2972(CltPmbusCommand.GetCommand(f.Name));
            }
        }
        /// <summary>
        /// Replaces rather than merges: the command's whole entry in _commandAttributes becomes the
        /// array taken from customAttrs2972.
        /// </summary>
        private void copyCustomAttrs2972(CltPmbusCommand cmd)
        {
            // Get the custom attributes we want to override
            // with the custom ones for the command in this class
            Attribute[] attrs = getCustomAttrs2972(cmd);
            // A null result means there is no override, and any existing entry is left as it was.
            if (attrs != null)
            {
                // Remove custom attrs in existing CltPmbusCommand class
                if (this._commandAttributes.ContainsKey(cmd))
                {
                    // Removing the old entry first lets the Add below succeed when the command
                    // already had attributes.
                    this._commandAttributes.Remove(cmd);
                }

                // Add our overriden custom attrs
                this._commandAttributes.Add(cmd, attrs);
            }
        }

        /// <summary>
        /// Order matters here. The base list must exist before the removals, and the additions come
        /// before the attribute patch. _datasheetInfo is cleared so that only the entries added
        /// below remain.
        /// </summary>
        protected override void createCommandInfo()
        {
            // Create command infor in parent class
            base.createCommandInfo();

            // Remove the commands not available in this part
            _commands.Remove(CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN);

            // These removals drop base commands, including the 2974-named MFR registers that are
            // replaced by 2972-named ones further down.
            _commands.Remove(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
            _commands.Remove(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            _commands.Remove(CltPmbusCommand.IOUT_UC_FAULT_LIMIT);
            _commands.Remove(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE);
            _commands.Remove(CltPmbusCommand.MFR_CONFIG_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_PADS_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_CONFIG2_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_CONFIG3_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2974);
            _commands.Remove(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974);

            // Add the commands available in this part
            _commands.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_CONFIG2_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_CONFIG3_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_STATUS_2_OBDEREN297X);
            _commands.Add(CltPmbusCommand.MFR_PADS_OBDEREN2972);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2972);

            // Input-side readings, energy, calibration and other MFR commands are added for this
            // part.
            _commands.Add(CltPmbusCommand.READ_PIN);
            _commands.Add(CltPmbusCommand.READ_IIN);
            _commands.Add(CltPmbusCommand.MFR_IIN_PEAK);
            _commands.Add(CltPmbusCommand.MFR_IIN_MIN);
            _commands.Add(CltPmbusCommand.MFR_PIN_PEAK);
            _commands.Add(CltPmbusCommand.MFR_PIN_MIN);
            _commands.Add(CltPmbusCommand.MFR_IIN_CAL_GAIN);
            _commands.Add(CltPmbusCommand.MFR_IIN_CAL_GAIN_TC);
            _commands.Add(CltPmbusCommand.MFR_EIN);
            _commands.Add(CltPmbusCommand.MFR_EIN_WATTS);
            _commands.Add(CltPmbusCommand.MFR_EIN_TIME);
            _commands.Add(CltPmbusCommand.MFR_COMMAND_PLUS_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_DATA_PLUS0_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_DATA_PLUS1_OBDEREN2975);
            _commands.Add(CltPmbusCommand.MFR_EIN_CONFIG);
            _commands.Add(CltPmbusCommand.MFR_FIRST_FAULT);
            _commands.Add(CltPmbusCommand.MFR_PG_CONFIG);
            _commands.Add(CltPmbusCommand.MFR_PG_GPO);
            _commands.Add(CltPmbusCommand.IOUT_CAL_OFFSET);
            _commands.Add(CltPmbusCommand.MFR_DAC_STARTUP_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_INFO);

            // Now patch in our custom command-attributes
            addCustomCommandAttributes2972();

            // Refresh the datasheet info
            _datasheetInfo.Clear();
            // Pages
            addDatasheetInfo((byte)1, "0x00", (ushort)0);
            // Entries are added in ascending order of their first argument. The third argument is
            // passed either as a ushort through a cast or as a double literal.
            addDatasheetInfo((byte)2, "0x1E", (ushort)30);
            // On_Off_config
            addDatasheetInfo((byte)16, "0x17", (ushort)0);
            // Voltags Command, Margin Low, Margin High, lim faults
            addDatasheetInfo((byte)33, "0x00", 1.0);
            addDatasheetInfo((byte)36, "0x00", 4.0);
            addDatasheetInfo((byte)37, "0x00", 1.05);
            addDatasheetInfo((byte)38, "0x00", 0.95);
            // Lim Faults
            addDatasheetInfo((byte)53, "0x00", 10.0);
            addDatasheetInfo((byte)54, "0x00", 9.0);
            addDatasheetInfo((byte)56, "", 1.0);
            addDatasheetInfo((byte)57, "", 0.0);
            addDatasheetInfo((byte)64, "0x00", 1.1);
            addDatasheetInfo((byte)65, "0x17", (ushort)0x80);
            addDatasheetInfo((byte)66, "0x00", 1.075);
            addDatasheetInfo((byte)67, "0x00", 0.925);
            addDatasheetInfo((byte)68, "0x00", 0.9);
            addDatasheetInfo((byte)69, "0x3F", (ushort)0x7F);
            addDatasheetInfo((byte)74, "0x00", 5.0);
            addDatasheetInfo((byte)79, "0x00", 65.0);
            addDatasheetInfo((byte)80, "0xB8", (ushort)0xB8);
            addDatasheetInfo((byte)81, "0x00", 60.0);
            addDatasheetInfo((byte)82, "0x00", 0.0);
            addDatasheetInfo((byte)83, "0x00", -5.0);
            addDatasheetInfo((byte)84, "0xD8", (ushort)0xB8);
            addDatasheetInfo((byte)85, "0x00", 15.0);
            addDatasheetInfo((byte)86, "0x11", (ushort)0x80);
            addDatasheetInfo((byte)87, "0x00", 14.0);
            addDatasheetInfo((byte)88, "0x00", 0.0);
            addDatasheetInfo((byte)89, "0x00", 0.0);
            // Status_Vout
            addDatasheetInfo((byte)90, "0x00", (ushort)0);
            // Power_Good_On/Off
            addDatasheetInfo((byte)94, "0x00", 0.96);
            addDatasheetInfo((byte)95, "0x00", 0.94);
            // Ton/Toff Delay
            addDatasheetInfo((byte)96, "0x00", 1.0);
            addDatasheetInfo((byte)97, "0x00", 10.0);
            addDatasheetInfo((byte)98, "0x00", 15.0);
            addDatasheetInfo((byte)99, "0x17", (ushort)0xB8);
            addDatasheetInfo((byte)100, "0x00", 1.0);
            // All_Fault_*
            addDatasheetInfo((byte)176, "0x00", (ushort)0);
            addDatasheetInfo((byte)177, "0x00", (ushort)0);
            addDatasheetInfo((byte)178, "0x00", (ushort)0);
            addDatasheetInfo((byte)179, "0x00", (ushort)0);
            addDatasheetInfo((byte)180, "0x00", (ushort)0);
            // Status_Iout
            addDatasheetInfo((byte)185, "0x00", 0.0);
            addDatasheetInfo((byte)186, "0x00", 0.0);

            // Tracking
            addDatasheetInfo((byte)193, "0x00", (ushort)0);
            addDatasheetInfo((byte)195, "0x00", (ushort)0);

            // MFR_CONFIG_ALL, Reading_PIN
            addDatasheetInfo((byte)203, "0x2B64", (ushort)0xC046);

            // READ_PIN
            addDatasheetInfo((byte)205, "0x00", (ushort)0);


            // READ_IIN
            addDatasheetInfo((byte)206, "0x0000  ", (ushort)0x0000);
            // MFR_IIN_PEAK, MFR_IIN_MIN, MFR_PIN_PEAK and MFR_PIN_MIN
            addDatasheetInfo((byte)208, "0x0000",  (ushort)0x80);
            // The string and the numeric argument of an entry are separate values and are not
            // required to agree, as with the 0xf800 string next to 0x7B here.
            addDatasheetInfo((byte)209, "0xf800",  (ushort)0x7B);

            // MFR_STATUS_W1S, MFR_STATUS_W2S, MFR_STATUS_W1P and MFR_STATUS_W2P
            addDatasheetInfo((byte)210, "0x0000", (ushort)0x0000);
            addDatasheetInfo((byte)211, "0x0000",  (ushort)0x0000);
            addDatasheetInfo((byte)212, "0x0000", (ushort)0x0000);
            addDatasheetInfo((byte)213, "0x0000",  (ushort)0x0000);

            // MFR_PAGE_FF_MASK_OBDEREN2972
            addDatasheetInfo((byte)214, "0x0000",  (ushort)0x0000);

            // MFR_PWRGD_EN_OBDEREN2972
            addDatasheetInfo((byte)217, "0x00", (ushort)0x00);

            // MFR_CONFIG_ALL_LIVE_OBDEREN2972
            addDatasheetInfo((byte)218, "0x2527", (ushort)0x0000);

            // MFR_IIN_CAL_GAIN
            addDatasheetInfo((byte)219, "0x0000",  200.0);

            // MFR_IIN_CAL_GAIN_TC
            addDatasheetInfo((byte)220, "0x0000", 400.0);


            // This entry has no label comment, but it follows the same pattern: a hex string and a
            // ushort value.
            addDatasheetInfo((byte)224, "0x0000",  (ushort)0);


            // MFR_EIN, MFR_EIN_WATTS and MFR_EIN_TIME
            addDatasheetInfo((byte)225, "0x0000000000000000",  100.0);
            // The entry just above is the only one whose string has sixteen hex digits; the rest
            // have two, four or twelve.
            addDatasheetInfo((byte)226, "0x0000",  0.0);
            addDatasheetInfo((byte)227, "0x0000", 0.0);

            // MFR_EIN_CONFIG
            addDatasheetInfo((byte)228, "0x00", (ushort)0x0003);

            // This unlabelled entry has a string of 0x01 but a value of 0x5C, so the two arguments
            // differ here as well.
            addDatasheetInfo((byte)230,  "0x01",  (ushort)0x5C);

            // MFR_COMMAND_PLUS_OBDEREN2975
            addDatasheetInfo((byte)232, "0x00", 1.0);

            // MFR_DATA_PLUS0_OBDEREN2975 and MFR_DATA_PLUS1_OBDEREN2975
            addDatasheetInfo((byte)233, "0x000000000000", 2.0);

            // MFR_IOUT_CAL_OFFSET_OBDEREN2974
            addDatasheetInfo((byte)246, "0x0000",  (ushort)0x0000);

            // MFR_FIRST_FAULT
            addDatasheetInfo((byte)247, "0x007F",  (ushort)0x0007);

            // MFR_PG_CONFIG and MFR_PG_GPO
            addDatasheetInfo((byte)248, "0x00", (ushort)0x4000);

            // MFR_DAC_STARTUP_OBDEREN
            addDatasheetInfo((byte)249, "0x0000", 0.0);
        }
    }
}
