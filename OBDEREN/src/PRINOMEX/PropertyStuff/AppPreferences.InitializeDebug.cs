/*
 * Declares user-editable preferences of the AppPreferences partial class so a property grid can
 * show and edit them. Each property is a plain get/set pass-through to a private backing field of
 * the class, and none validates or transforms its value. Attributes from System.ComponentModel and
 * the SmartPropertyGrid library decide how each entry is grouped, ordered, labeled and edited:
 * category and sort weight, checkbox or radio-button editor, and the labels shown for each value.
 * Entries marked Browsable(false) stay settable from code but are hidden from the grid.
 * ShowConnectionHelp is the only property that reads its field under a lock.
 */
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
namespace PRINOMEX.PropertyStuff
{
    public partial class AppPreferences
    {
        // This indicates if we should ensure we can talk to the Mfr_id Register on the communicating device
        // NOTE: YES THIS SHOULD NEVER BE AN OPTION, but there are times in development when we want to test out GUI features without
        //       the MFR_ID Reg working correctly, this enables that
        /// <summary>
        /// If True, GUI will enforce checks on the MFR_ID register before declaring a good communication link to the part.
        /// </summary>
        [Category("Internal"), DefaultValue(true), DisplayName("Enforce MFR_ID Check"), Description("If True, GUI will enforce checks on the MFR_ID register before declaring a good communication link to the part."), Browsable(false)]
        [PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool EnforceMfrIdCheck
        {
            // Browsable(false) hides this flag from the grid, so only code can change it.
            // DefaultValue(true) only tells the grid which value counts as the default; it does
            // not initialize the field, so the flag starts with whatever the backing field holds.
            get => this._enforceMfrIdCheck;
            set => this._enforceMfrIdCheck = value;
        }

        /// <summary>
        /// The two plot-altitude properties share the eAllPagesPlotType enum but keep separate
        /// fields, so advanced and simple/demo modes can hold different altitudes. Nothing here
        /// chooses between them by mode. The radio-button feel and look show one button per enum
        /// value.
        /// </summary>
        [Category("Telemetry Data")]
        [DisplayName("Advanced Mode Plotting Altitude")]
        [Description("Controls the viewing altitude of the Telemetry Plot when the GUI is in Advanced mode.")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        
        public AppPreferences.eAllPagesPlotType AdvancedModeTelemetryPlotAllPagesType
        {
            get => this._advancedModeTelemetryPlotAllPagesInSystemType;
            set => this._advancedModeTelemetryPlotAllPagesInSystemType = value;
        }
        /// <summary>
        /// Counterpart of the advanced-mode altitude. It has no DefaultValue attribute, so the grid
        /// has no default to compare against and no reset value for it.
        /// </summary>
        [Description("Controls the viewing altitude of the Telemetry Plot when the GUI is in Simple/Demo mode.")]
        [DisplayName("Simple/Demo Mode Plotting Altitude")]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [Category("Telemetry Data")]
        public AppPreferences.eAllPagesPlotType DemoModeTelemetryPlotAllPagesType
        {
            get => this._demoModeTelemetryPlotAllPagesInSystemType;
            set => this._demoModeTelemetryPlotAllPagesInSystemType = value;
        }


        /// <summary>
        /// Hidden from the grid, so only code can change this setting. The setter stores any
        /// eTrackingConstraint value without checks, including an integer cast to the enum that
        /// matches no named member.
        /// </summary>
        [Browsable(false)]
        [Category("1. Design Constraints")]
        [DisplayName("Tracking Constraint for on/off Ramps")]
        [Description("If set to None, no tracking rules are enforced.  Otherwise TON_RISE is computed per 'ratiometric' or 'coincident' tracking rules as specified here.")]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public AppPreferences.eTrackingConstraint TrackingConstraint
        {
            get => this._trackingConstraint;
            set => this._trackingConstraint = value;
        }

        /// <summary>
        /// Hidden from the grid and defaulting to false in the grid's view, so this testing
        /// behavior can only be switched on from code. The setter stores the flag as-is in
        /// _transmitBadPECValues.
        /// </summary>
        [Browsable(false)]
        [Category("Communication")]
        [DisplayName("Transmit Bad PEC Values")]
        [Description("If true, always transmit bad PEC values to the remote device (typically used for testing)")]
        [DefaultValue(false)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool TransmitBadPEC
        {
            get => this._transmitBadPECValues;
            set => this._transmitBadPECValues = value;
        }



        [Category("User Interface")]
        [DisplayName("Show Connection Prompts")]
        [Description("If true, show popup help prompts to guide user through creating a new project and getting connected")]
        [Browsable(true)]
        [DefaultValue(true)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ShowConnectionHelp
        {
            get
            {
                // The false initializer never reaches the caller, because the locked assignment
                // below always overwrites it before the return.
                bool retVal = false;
                // The read happens inside lock(_lock), so it is ordered with any other code that
                // takes the same lock object. The local copy lets the value be returned after the
                // lock is released.
                lock (_lock) { retVal = _showConnectionHelp; }
                return retVal;
            }
            set
            {
                // This write assigns the field directly, without taking _lock.
                this._showConnectionHelp = value;
            }
        }

        /// <summary>
        /// Visible in the grid and editable as a checkbox. DefaultValue(false) only marks false as
        /// the grid's default; it does not set the field.
        /// </summary>
        [Category("User Interface")]
        [DisplayName("Bring Window Up on Fault")]
        [Description("If true, Bring LorveRia Window to the Foreground if there are any Faults in the System")]
        [Browsable(true)]
        [DefaultValue(false)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool BringWindowUpOnFault
        {
            get => _bringWindowUpOnFault;
            set => _bringWindowUpOnFault = value;
        }


        /// <summary>
        /// Carries no grid attributes, so nothing hides it, places it in a category or gives it a
        /// default. It accepts any string, including null, without checks.
        /// </summary>
        public string SelectedFilter
        {
            get => this._selectedFilter;
            set => this._selectedFilter = value;
        }

        /// <summary>
        /// The Initialize Debug entries are ordered by SortedCategory weight: General 98, Clearing
        /// Status 99, TON_MAX Faults 101, Output Voltage Faults 102, Output Current Faults 103,
        /// Temperature Faults 104 and Input Voltage Faults 105. This entry therefore sits in the
        /// fourth group. In PropertyValueDisplayedAs, the first label pairs with the checked state
        /// the description calls ignoring faults.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Output Voltage Faults", 102), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable VOUT_UV_FAULT_RESPONSE hardware values will be written to 'ignore' when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore VOUT_UV_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableVoutUvResponse
        {
            get => this._initializeDebugDisableVoutUVResponse;
            set => this._initializeDebugDisableVoutUVResponse = value;
        }

        /// <summary>
        /// Shares category name and weight 102 with the VOUT_UV entry, so the two appear together
        /// in one group. Like the other fault-response flags, it defaults to false in the grid,
        /// meaning the hardware is left alone.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Output Voltage Faults", 102), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable VOUT_OV_FAULT_RESPONSE hardware values will be written to 'ignore' (or 'ov pulldown only') when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore VOUT_OV_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableVoutOvResponse
        {
            get => this._initializeDebugDisableVoutOVResponse;
            set => this._initializeDebugDisableVoutOVResponse = value;
        }

        /// <summary>
        /// SortedProperty(3) places this entry after the force-limit flag (1) and the fixed-limit
        /// value (2) inside the TON_MAX group. A user therefore sees the limit settings before the
        /// choice to ignore the fault.
        /// </summary>
        [SortedProperty(3), SortedCategory("Board Debugger -- Initialize Actions: TON_MAX Faults", 101), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable TON_MAX_FAULT_RESPONSE hardware values will be written to 'ignore' when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore TON_MAX_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableTonMaxResponse
        {
            get => this._initializeDebugDisableTonMaxResponse;
            set => this._initializeDebugDisableTonMaxResponse = value;
        }

        /// <summary>
        /// The OT and UT entries share weight 104, placing the temperature group after output
        /// current (103) and before input voltage (105).
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Temperature Faults", 104), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable OT_FAULT_RESPONSE hardware values will be written to 'ignore' when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore OT_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableOTFaultResponse
        {
            get => this._initializeDebugDisableOTResponse;
            set => this._initializeDebugDisableOTResponse = value;
        }

        /// <summary>
        /// Stored independently of the OT flag, so over- and under-temperature responses can be
        /// chosen separately.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Temperature Faults", 104), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable UT_FAULT_RESPONSE hardware values will be written to 'ignore' when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore UT_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableUTFaultResponse
        {
            get => this._initializeDebugDisableUTResponse;
            set => this._initializeDebugDisableUTResponse = value;
        }

        /// <summary>
        /// Weight 105 is the highest among these categories, so the input voltage group comes last
        /// of the Initialize Debug groups.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Input Voltage Faults", 105), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable VIN_OV_FAULT_RESPONSE hardware values will be written to 'ignore' when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore VIN_OV_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableVinOVResponse
        {
            get => this._initializeDebugDisableVinOVResponse;
            set => this._initializeDebugDisableVinOVResponse = value;
        }

        /// <summary>
        /// Pairs with the VIN_OV entry under the same category name and weight. The setter stores
        /// the flag with no dependency on its partner.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Input Voltage Faults", 105), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable VIN_UV_FAULT_RESPONSE hardware values will be written to 'ignore' when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore VIN_UV_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableVinUVResponse
        {
            get => this._initializeDebugDisableVinUVResponse;
            set => this._initializeDebugDisableVinUVResponse = value;
        }

        /// <summary>
        /// The output current entries use weight 103, between output voltage (102) and temperature
        /// (104).
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Output Current Faults", 103), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable IOUT_OC_FAULT_RESPONSE hardware values will be written to 'ignore' when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore IOUT_OC_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableIOutOCResponse
        {
            get => this._initializeDebugDisableIOutOCResponse;
            set => this._initializeDebugDisableIOutOCResponse = value;
        }

        /// <summary>
        /// Stored independently of the IOUT_OC flag, so the two current-fault responses can be set
        /// separately.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Output Current Faults", 103), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all applicable IOUT_UC_FAULT_RESPONSE hardware values will be written to 'ignore' when 'Initialize Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware"), DefaultValue(false), DisplayName("Ignore IOUT_UC_FAULT"), PropertyValueDisplayedAs(new string[] {"Ignore Faults", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableIOutUCResponse
        {
            get => this._initializeDebugDisableIOutUCResponse;
            set => this._initializeDebugDisableIOutUCResponse = value;
        }

        /// <summary>
        /// Unlike the fault-response flags, this General entry defaults to true. Its labels read as
        /// disabling sharing when checked and leaving the hardware alone when unchecked.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: General", 98), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, all fault sharing will be disabled when 'Initialized Debug...' is clicked.  Otherwise, Hardware Settings will NOT be affected when clicking 'Initialize Debug...'.  GUI settings for Fault Responses are NEVER modified by the board bring up tool, so you can always click 'Write All' to write your desired settings to hardware.  This feature can be useful for debugging systems with the board debugger as it keeps other rails from turning off when there is a problem with a single rail."), DefaultValue(true), DisplayName("Disable Fault Sharing"), PropertyValueDisplayedAs(new string[] {"Disable Fault Sharing", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugDisableFaultSharing
        {
            get => this._initializeDebugDisableFaultSharing;
            set => this._initializeDebugDisableFaultSharing = value;
        }

        /// <summary>
        /// Clearing Status has weight 99, so this group follows General (98) and comes before the
        /// fault-response groups. Both clearing options default to true.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Clearing Status", 99), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, a clear faults (and clear fault logs) will be issued when the 'Initialize Debug' button is clicked in the Board Debugger."), DefaultValue(true), DisplayName("Clear Faults and Fault Logs"), PropertyValueDisplayedAs(new string[] {"Clear Faults and Fault Logs", "Do NOT Clear Faults and Fault Logs"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugClearFaultsAndFaultLogs
        {
            get => this._initializeDebugClearFaultsAndFaultLogs;
            set => this._initializeDebugClearFaultsAndFaultLogs = value;
        }

        /// <summary>
        /// Kept separate from the clear-faults flag, so peaks can be cleared without clearing fault
        /// logs, and the other way round.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: Clearing Status", 99), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("If Checked, a clear peaks command will be issued when the 'Initialize Debug' button is clicked in the Board Debugger."), DefaultValue(true), DisplayName("Clear Peaks"), PropertyValueDisplayedAs(new string[] {"Clear Peaks", "Do NOT Clear Peaks"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugClearPeaks
        {
            get => this._initializeDebugClearPeaks;
            set => this._initializeDebugClearPeaks = value;
        }

        /// <summary>
        /// Uses the radio-button editor with three display labels instead of a checkbox, because
        /// the state has three choices. The grid default is eDacConnectState.NoChange, matching the
        /// label that leaves the hardware unchanged.
        /// </summary>
        [SortedCategory("Board Debugger -- Initialize Actions: General", 98), Topic("Board Debugger"), PropertyFeel("radiobutton"), Description("This setting determine how all PSM Manager Trim DACs will be configured when the 'Initialize Debug' button is clicked in the Board Debugger.  'Disconnect All DACs' disconnects all DACs to keep the manager from trimming the output voltage. 'Connect All DACs' connects the DACs to trim the output voltages. 'Do Not Affect HW' does not affect the existing hardware setting for DACs."), DefaultValue(AppPreferences.eDacConnectState.NoChange), DisplayName("Trim DAC Connection"), PropertyValueDisplayedAs(new string[] {"Connect All DACs", "Disconnect All DACS", "Do Not Affect HW"}), PropertyLook(typeof (PropertyRadioButtonLook))]
        public AppPreferences.eDacConnectState InitializeDebugDacState
        {
            get => this._initializeDebugDacState;
            set => this._initializeDebugDacState = value;
        }

        /// <summary>
        /// SortedProperty(1) puts this flag first in the TON_MAX group, directly above the fixed
        /// value it enables (SortedProperty 2). The two settings are stored separately, and setting
        /// one never changes the other.
        /// </summary>
        [SortedProperty(1), SortedCategory("Board Debugger -- Initialize Actions: TON_MAX Faults", 101), Topic("Board Debugger"), PropertyFeel("checkbox"), Description("When Checked, the TON_MAX_FAULT_LIMIT will be set to the value entered in 'Fixed TON_MAX_FAULT_LIMIT Value (in ms)' value entered below.  This is useful for board debugging, as it allows the rails more time to rise above the VOUT_UV_FAULT_LIMIT.  If Unchecked, the Existing hardware value will be unaffected."), DefaultValue(false), DisplayName("Force TON_MAX_FAULT_LIMIT Value"), PropertyValueDisplayedAs(new string[] {"Set Fixed Value", "Do NOT Affect HW Settings"}), PropertyLook(typeof (PropertyCheckboxLook))]
        public bool InitializeDebugForceTonMaxFaultLimit
        {
            get => this._initializeDebugForceTonMaxFaultLimit;
            set => this._initializeDebugForceTonMaxFaultLimit = value;
        }

        /// <summary>
        /// The float literal 200f is needed so the grid's default check compares a float with a
        /// float; an int 200 would not equal the boxed float property value. With no PropertyFeel,
        /// the grid uses its ordinary text entry for a float. The setter accepts any value,
        /// including negatives, without range checks.
        /// </summary>
        [SortedProperty(2), SortedCategory("Board Debugger -- Initialize Actions: TON_MAX Faults", 101), Topic("Board Debugger"), Description("The value (in ms) used for all TON_MAX_FAULT_LIMIT values. Only applicable when 'Force TON_MAX_FAULT_LIMIT' is set to 'Set Fixed Value' above. NOTE: A value of 0 will never produce a TON_MAX_FAULT.  Use caution as TON_MAX_FAULTS may indicate an attempt to power up into a short circuit."), DefaultValue(200f), DisplayName("Fixed TON_MAX_FAULT_LIMIT (in ms)")]
        public float InitializeDebugForcedTonMaxFaultLimitValue
        {
            get => this._initializeDebugForcedTonMaxFaultLimitValue;
            set => this._initializeDebugForcedTonMaxFaultLimitValue = value;
        }
    }
}
