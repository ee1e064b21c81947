using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    using PagePropertyBag = OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag;

    /// <summary>
    /// This class defines defaults for the commands for use with this temperature monitor.
    /// </summary>
    public class ObderenUberLinTMonCommands : XmlDrivenCommandsBase
    {
        /// <summary>
        /// Constructor.  
        /// </summary>
        protected ObderenUberLinTMonCommands()
        {
            // The list must exist before setupDesignRules runs, since that method clears and fills
            // it.
            _designRules = new System.Collections.Generic.List<DesignRuleCheckBase>();
            _chipInfo = new ChipInfo(Linear.Common.Interfaces.eMfrType.Obderen2974, Linear.Common.Interfaces.eObderen2978Rev.Obderen2978Rev2_0, Linear.Common.Interfaces.eFenvanixRev.FenvanixRev2_0, Linear.Common.Interfaces.eObderen2974Rev.Rev1_0);
            setupDesignRules();
        }
        /// <summary>
        /// These fields carry only their Category attributes. Their values are never read. Each
        /// field name must match a command's Name exactly, because both the lookup and GetCommand
        /// use the name.
        /// </summary>
        private static class customAttrs
        {
            [Category("External Temperature Commands and Limits")]
            public static object OT_FAULT_LIMIT_PAGED;
            [Category("External Temperature Commands and Limits")]
            public static object OT_WARN_LIMIT_PAGED;
            [Category("External Temperature Commands and Limits")]
            public static object UT_WARN_LIMIT_PAGED;
            [Category("External Temperature Commands and Limits")]
            public static object UT_FAULT_LIMIT_PAGED;
        }
        #region class members
        /// <summary>
        /// Created during type initialization, so the constructor and the shared design rule sets
        /// it reads must be ready by then. The constructor is protected, so this is the only
        /// instance the class creates.
        /// </summary>
        private static ObderenUberLinTMonCommands _instance = new ObderenUberLinTMonCommands();
        #endregion
        #region internal members
        private System.Collections.Generic.List<DesignRuleCheckBase> _designRules;
        private System.Collections.Generic.Dictionary<string, Attribute[]> _customAttrLookup = null;
        #endregion
        private ChipInfo _chipInfo;
        /// <summary>
        /// Gets the LtProdMappingsBase object associated with the commands you are using; this class is
        /// used for mapping IDs to chip names.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings => new LtProdMappingsFromComandsBase(this);
        /// <summary>
        /// Gets the DesignRuleFailureFilter for filtering out design rule violations that do no apply to
        /// the current chip/command set being used.
        /// </summary>
        public override DesignRuleFailureFilter DesignRuleFailureFilter => new DesignRuleFailureFilter(FailureFilter);
        /// <summary>
        /// Gets a list of DesignRuleCheckBase objects to be used with this command set.
        /// </summary>
        public override System.Collections.Generic.List<DesignRuleCheckBase> DesignRules => _designRules;
        /// <summary>
        /// Gets a dictionary of custom attributes.
        /// </summary>
        /// <remarks>See <see cref="XmlDrivenCommandsBase.getCustomAttrs(CltPmbusCommand)"/> for a
        /// descripton of why these are needed.</remarks>
        /// <returns>The newly populated dictionary.</returns>
        public override System.Collections.Generic.Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get
            {
                // Command info is built lazily on first access, so the dictionary is populated
                // before it is returned.
                setupCommandInfoIfNecessary();
                return _commandAttributes;
            }
        }

        /// <summary>
        /// Gets the instance to the commands so this object can act as a singleton.
        /// </summary>
        public static ObderenUberLinTMonCommands Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Gets an array of attributes that are associated with a command.
        /// </summary>
        /// <remarks>Returns all the attributes in the <see cref="ObderenUberLinTMonCommands.customAttrs"/>
        /// class.</remarks>
        /// <param name="cmd">The command to search for
        /// (<see cref="OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand"/>).</param>
        /// <returns>An array of attributes (System.Attribute[]) that are associated with that
        /// command.</returns>
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            // The lookup is built once from the customAttrs fields. Later calls reuse it.
            if (_customAttrLookup == null)
            {
                // this is the first time we are called, so build a lookup
                _customAttrLookup = new System.Collections.Generic.Dictionary<string, Attribute[]>();
                foreach(var info in typeof(customAttrs).GetFields())
                {
                    // Field names are unique within a class, so Add never sees a duplicate key
                    // here.
                    _customAttrLookup.Add(info.Name, Attribute.GetCustomAttributes(info));
                }
            }

            // lookup the name and return any associated attributes
            if (_customAttrLookup.ContainsKey(cmd.Name))
                return _customAttrLookup[cmd.Name];
            else return null;
        }

        /// <summary>
        /// This function puts in any command attributes that we can't get from a PMBUS file.
        /// </summary>
        protected void addCustomCommandAttributes()
        {
            // this goes through all the custom command attributes and gets them
            // from the customAttrs class.  Any piece of code that modifies the
            // _commandAttributes dictionary should call addCustomCommandAttributes
            // to make sure it picks up any custom attributes we need.
            foreach(var info in typeof(customAttrs).GetFields())
            {
                // Each customAttrs field name is turned back into a command, so a field whose name
                // is not a command name gives no usable command.
                copyCustomAttrs(CltPmbusCommand.GetCommand(info.Name));
            }
        }
        /// <summary>
        /// Setup design rules from the common design rule sets.
        /// </summary>
        #region private methods
        private void setupDesignRules()
        {
            // Clearing first lets a rerun start fresh instead of appending the shared rules a
            // second time.
            _designRules.Clear();

            // first add the common designRules
            _designRules.AddRange(CommonDesignRules.Instance.DesignRules);

            // then add the 297X common designRules
            _designRules.AddRange(Obderen297XCommonDesignRules.Instance.DesignRules);
        }

        /// <summary>
        /// This is to stop the design rule failure filter from ignoring a violated design rule.  It always returns true, do not
        /// filter it out.
        /// </summary>
        /// <param name="bag">The PagePropertyBag we are processing.</param>
        /// <param name="rule">The DesignRuleCheckBase that controls this design rule.</param>
        /// <returns>Should we keep the design rule? (always true for this implementation)</returns>
        private bool FailureFilter(PagePropertyBag bag, DesignRuleCheckBase rule)
        {
            // Returning true keeps every violation, so no design rule is filtered out for this
            // chip.
            return true;
        }

        /// <summary>
        /// This function creates the list of commands we will be interested in.
        /// </summary>
        private void setupCommands()
        {
            // This list decides which bus commands the tool handles for this chip.
            _commands.Add(CltPmbusCommand.PAGE);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            _commands.Add(CltPmbusCommand.WRITE_PROTECT);
            _commands.Add(CltPmbusCommand.STORE_USER_ALL);
            _commands.Add(CltPmbusCommand.RESTORE_USER_ALL);
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.USER_DATA_00);
            _commands.Add(CltPmbusCommand.USER_DATA_01);
            _commands.Add(CltPmbusCommand.MFR_STATUS_ALL);
            _commands.Add(CltPmbusCommand.MFR_TELEMETRY);
            _commands.Add(CltPmbusCommand.MFR_DAC);
            _commands.Add(CltPmbusCommand.MFR_GPS_NMEA);
            _commands.Add(CltPmbusCommand.MFR_GPS_CONFIG);
            _commands.Add(CltPmbusCommand.MFR_GPS_DATA);
            _commands.Add(CltPmbusCommand.MFR_GPS_FIX);
            _commands.Add(CltPmbusCommand.MFR_GPS_SATELLITES);
            _commands.Add(CltPmbusCommand.MFR_PUBKEY);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN29XX);
            _commands.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN29XX);
            _commands.Add(CltPmbusCommand.MFR_FAULTB0_PROPAGATE_OBDEREN2974);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STORE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_RESTORE_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_FAULT_LOG_READ_OBDEREN2978);
            _commands.Add(CltPmbusCommand.MFR_COMMON);
            _commands.Add(CltPmbusCommand.MFR_SENSOR);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_PEAK);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_MIN);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_GAIN);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_OFFSET);
            _commands.Add(CltPmbusCommand.MFR_DATA_LOG_INTERVAL);
            _commands.Add(CltPmbusCommand.MFR_GPI);
            _commands.Add(CltPmbusCommand.MFR_CAPABILITY);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_NAME);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_COUNT);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_UNITS);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_TAU);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_OVER_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_OVER_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_UNDER_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_UNDER_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_GAIN);
            _commands.Add(CltPmbusCommand.MFR_SENSOR_OFFSET);

            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.MFR_PADS_OBDEREN2974);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN);
            _commands.Add(CltPmbusCommand.MFR_SPECIAL_LOT_OBDEREN);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER);


            // this must always be last!
            addCustomCommandAttributes();
        }

        /// <summary>
        /// Copy the custom attributes into our list
        /// </summary>
        /// <param name="cmd">The command we are updating -- used to get the custom attributes for this command.</param>
        private void copyCustomAttrs(CltPmbusCommand cmd)
        {
            // Only commands named in customAttrs get an entry. All others are skipped through the
            // null check.
            var attrs = getCustomAttrs(cmd);
            if(attrs != null)
                _commandAttributes.Add(cmd, attrs);
        }

        /// <summary>
        /// This function performs the work of setting up the command info table using the PMBUS file driven command system
        /// and adding our datasheet info objects.
        /// </summary>
        protected override void createCommandInfo()
        {
            // The command list and its custom attributes are set up before the datasheet defaults
            // are attached.
            setupCommands();
            // The first argument is the command code and the last is its default value. The limit
            // defaults are given as doubles and the others as integers.
            addDatasheetInfo(0x10, "Needs DS link!", 0);
            addDatasheetInfo(0x4f, "Needs DS link!", 65d);
            addDatasheetInfo(0x51, "Needs DS link!", 60d);
            addDatasheetInfo(0x52, "Needs DS link!", 0d);
            addDatasheetInfo(0x53, "Needs DS link!", -5d);
            addDatasheetInfo(0xd0, "Needs DS link!", 0x80);
            addDatasheetInfo(0xd1, "Needs DS link!", 0xf7b);
            addDatasheetInfo(0xd2, "Needs DS link!", 0x0);
            addDatasheetInfo(0xd5, "Needs DS link!", 0x0);
        }


        /// <summary>
        /// Values in linear output-voltage format are scaled by 2^-13. For example, a mantissa of
        /// 8192 gives 8192 × 2^-13 = 1.0, and one count is about 0.000122.
        /// </summary>
        protected override int voutModeExponent => -13;
        #endregion
    }
}
