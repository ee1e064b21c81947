/*
 * Maps register category names to tab captions and gives the display order of those tabs. The
 * string constants are the captions. GetTabNameForCategory picks one by testing the category
 * against fixed groups of names, and TabOrder lists the captions in display order. A category that
 * the method does not recognise becomes a tab named after itself, and that name is not in
 * TabOrder. The scope tabs built from TAB_throwawayPre, and TAB_ALL_COMMANDS, are kept apart from
 * the category tabs and are not listed in TabOrder.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Holds only constants and static members. The constant values, not the field names, are the
    /// strings that GetTabNameForCategory returns and that TabOrder lists.
    /// </summary>
    public class TabNames
    {
        public const string AddressingAndWriteProtect = "Addressing/WP";
        public const string SpecialConfigRegisters = "Special";
        public const string PWM = "PWM Configuration";
        /// <summary>
        /// The caption is "Config", so this category tab stays distinct from the "Configuration"
        /// scope tab below, and a test for the TAB_throwawayPre prefix does not match it.
        /// </summary>
        public const string Configuration = "Config";
        /// <summary>
        /// GetTabNameForCategory never returns OnOffMargin or OnOffControl, so these tabs appear in
        /// TabOrder but no category is sent to them by that method.
        /// </summary>
        public const string OnOffMargin = "On/Off/Margin";
        public const string OnOffControl = "On/Off Control";
        public const string GeneralConfigurationRegisters = "General Config";
        public const string ADCAlarms = "ADC Alarms";

        public const string Alerts = "Alerts";
        /// <summary>
        /// The caption "StatusFaults" differs from the field name. GetTabNameForCategory sends the
        /// "Status" category here, while a category named "Fault" goes to Temperature.
        /// </summary>
        public const string Faults = "StatusFaults";

        public const string Voltage = "Voltage";
        public const string Current = "Current";
        public const string Energy = "Energy";
        public const string Temperature = "Temperature";
        public const string IOConfiguration = "IO Config";
        public const string FaultResponses = "Fault Responses";
        public const string FaultsAndWarnings = "Faults/Warnings";
        public const string FaultSharing = "Fault Sharing";
        /// <summary>
        /// Only the "Watchdog Config" category maps here. "PGOOD ON / PGOOD OFF" goes to PWM, and
        /// "Watchdog Options" goes to Identification.
        /// </summary>
        public const string WatchdogTimerLimits = "Watchdog/PGOOD";

        public const string Scratchpad = "Scratchpad";

        public const string Timing = "Timing";
        public const string Identification = "Identification";
        public const string DigitalFilter = "Digital Filter";

        /// <summary>
        /// The scope tabs that PageRegisterGrid puts first: a selected tab starting with
        /// TAB_throwawayPre shows the commands by scope, "Configuration" all of them (global and
        /// paged), "Configuration (by page)" the page's own; TAB_ALL_COMMANDS shows all commands.
        /// </summary>
        public const string TAB_throwawayPre = "Configuration";
        /// <summary>
        /// Evaluates to "Configuration (global)". It still starts with TAB_throwawayPre, so a
        /// prefix test matches it as well as the plain "Configuration" tab.
        /// </summary>
        public const string TAB_throwawayGlobal = TAB_throwawayPre + " (global)";
        /// <summary>
        /// Same string as TAB_throwawayPre, so comparing a tab against either constant gives the
        /// same result.
        /// </summary>
        public const string TAB_throwawayAll = TAB_throwawayPre;
        /// <summary>
        /// Not built on TAB_throwawayPre, so a prefix test on "Configuration" does not match it.
        /// </summary>
        public const string TAB_ALL_COMMANDS = "ALL_COMMANDS";


        /// <summary>
        /// Builds a new list on every get, so a caller may reorder or change it without affecting
        /// other callers. Each read allocates a new list.
        /// </summary>
        public static List<string> TabOrder
        {
            get
            {
                // Lists each of the 23 category-tab constants once and none of the scope tabs. A
                // tab name that is not in this list, such as a fallback category name, has no
                // position here.
                return new List<string>(new string[] {GeneralConfigurationRegisters,
               Alerts,
               Faults,
               Temperature,
               Voltage,
               Current,
               Energy,
               Configuration,
               IOConfiguration,
               FaultResponses,
               FaultsAndWarnings,
               FaultSharing,
               WatchdogTimerLimits,
               PWM,
               OnOffMargin,
               OnOffControl,
               ADCAlarms,
               AddressingAndWriteProtect,
               Identification,
               Timing,
               Scratchpad,
               SpecialConfigRegisters,
               DigitalFilter
            });

            }
        }

        /// <summary>
        /// Returns the tab caption for a category by walking the if/else chain and returning on the
        /// first group that contains the name. Some tabs are reached from more than one branch:
        /// FaultSharing, Identification, Voltage and FaultResponses. No name appears in two
        /// branches, so the order of the branches does not change any result.
        /// </summary>
        public static string GetTabNameForCategory(string categoryName)
        {

            // Matching uses string ==, which is exact, ordinal and case-sensitive. So "SMBALERT
            // MASK" goes to Alerts but "SMBALERT_MASK" goes to Identification, and "GPIO
            // Configuration" goes to IOConfiguration but "GPIO Config" goes to
            // SpecialConfigRegisters. Example: "Health, ADC and Cal" matches this first group and
            // yields "Addressing/WP". A null name matches no group and is returned as null by the
            // final else.
            if (categoryName == "Write Protect Register" ||
               categoryName == "Activate and Slave Addressing" ||
               categoryName == "Slave Addressing Bits and Registers" ||
               categoryName == "Discovery" ||
               categoryName == "Health, ADC and Cal")
            { return AddressingAndWriteProtect; }

            else if (categoryName == "General" ||
                categoryName == "Delays/Slew" ||
                categoryName == "Sequencing" ||
                categoryName == "Ramp ON" ||
                categoryName == "Ramp OFF"
                )
            { return Timing; }

            else if (categoryName == "Reporting Mode Register")
            { return GeneralConfigurationRegisters; }

            else if (categoryName == "System Parameters" ||
                categoryName == "Thrshold" ||
                categoryName == "Advanced Digital Filtering" ||
                categoryName == "Digital Filtering" ||
                categoryName == "Sample Averaging" ||
                categoryName == "Power Good Range" ||
                categoryName == "MFR_ADC_Config" ||
                categoryName == "Alert Configuration" ||
                categoryName == "PWM2 Config" ||
                categoryName == "Turn On"||
                categoryName == "Unknown Registers")
            { return Configuration; }

            else if (categoryName == "Digital Filter Settings")
            { return DigitalFilter; }

            else if (categoryName == "Load Line / Voltage Position Slope")
            { return Voltage; }

            else if (
                categoryName == "Alert Response Register" ||
                categoryName == "ADC_Alarm_Cntrl" ||
                categoryName == "ADC_Alarms_Low" ||
                categoryName == "ADC_Alarms_High" ||
                categoryName == "ADC Alarm Status" ||
                categoryName == "ADC Alarm Response" ||
                categoryName == "ADC Config"
                )
            { return ADCAlarms; }

            else if (
                categoryName == "SMBALERT MASK" ||
                categoryName == "ALERT Response" ||
                categoryName == "Alert Mask" ||
                categoryName == "Config Alert"
                )
            {
                // Reached only for the four alert mask and response names in this group. "Alert
                // Configuration" stops earlier at Configuration, and "Alert Response Register"
                // stops at ADCAlarms.
                return Alerts;

            }
            else if (
                categoryName == "Fault Sharing Configuration" ||
                categoryName == "Fault Sharing Status" ||
                categoryName == "Shared_PG_CFG" ||
                categoryName == "Shared_PG_STATUS" ||
                categoryName == "Fault Sharing Pin Threshold Config" ||
                categoryName == "Fault Sharing Watchdog Config" ||
                categoryName == "Units Shared Fault"
                )
            { return FaultSharing; }

            else if (
                categoryName == "Watchdog Config"
                )
            { return WatchdogTimerLimits; }

            else if (
                categoryName == "MFR User Xflt Config" ||
                categoryName == "User Xflt Status"
                )
            { return FaultSharing; }

            else if (
                categoryName == "TOFF_SEQUENCE" ||
                categoryName == "TOFF_MAX_WARN_LIMIT" ||
                categoryName == "TON_MAX_FAULT_LIMIT" ||
                categoryName == "Peak Temperature" ||
                categoryName == "Peak Input Voltage" ||
                categoryName == "Peak Output Voltage" ||
                categoryName == "Peak Input Current" ||
                categoryName == "Peak Output Current" ||
                categoryName == "Peak Output Power"
                )
            { return FaultsAndWarnings; }


            else if (
                categoryName == "READ_LOG" ||
                categoryName == "Execute" ||
                categoryName == "HW_DEFAULTS" ||
                categoryName == "Version_Rev"
                )
            { return Identification; }

            else if (
                categoryName == "VOUT and IOUT Calibration Gain" ||
                categoryName == "E2 Interface Registers" ||
                categoryName == "Device ID Mismatch" ||
                categoryName == "Address and Package ID Mismatch" ||
                categoryName == "External Fault" ||
                categoryName == "Cal Save Fault" ||
                categoryName == "Internal Fault"
                )
            { return Identification; }


            else if (categoryName == "Status")
            { return Faults; }

            else if (categoryName == "Input Voltage" ||
                categoryName == "Output Voltage" ||
                categoryName == "Customer Faults" ||
                categoryName == "MFR_TRIM Query")
            { return Voltage; }

            else if (categoryName == "Peak Current"
               )
            { return Current; }

            else if (
                categoryName == "Reset Energy" ||
                categoryName == "Calc Energy"
                )
            { return Energy; }

            else if (
                categoryName == "Internal Temperature" ||
                categoryName == "Fault"
                )
            { return Temperature; }

            else if (
                categoryName == "CONFIG2" ||
                categoryName == "GPIO Configuration"
                )
            { return IOConfiguration; }

            else if (
                categoryName == "Temperature Response" ||
                categoryName == "Temperature Faults" ||
                categoryName == "Input OV Response" ||
                categoryName == "Input UV Response" ||
                categoryName == "Input Voltage Faults" ||
                categoryName == "Input OC Response" ||
                categoryName == "IOUT_OC_LV_FAULT_RESPONSE" ||
                categoryName == "IOUT_UC_FAULT_RESPONSE" ||
                categoryName == "IOUT_OC_LV_SHARE_WARN Response"
                )
            { return FaultResponses; }

            else if (
              categoryName == "Faults Response"
               )
            { return FaultResponses; }




            else if (
            categoryName == "PGOOD ON / PGOOD OFF" ||
            categoryName == "Additional Watchdog Bytes" ||
            categoryName == "Multi Range Margin" ||
            categoryName == "Margin Source Control" ||
            categoryName == "Margin Source Threshold"
              )
            { return PWM; }


            else if (
            categoryName == "GPIO Config" ||
            categoryName == "IC_DEVICE_ID" ||
            categoryName == "IC_DEVICE_REV" ||
            categoryName == "Capability Register" ||
            categoryName == "Reporting Mode" ||
            categoryName == "ICC_MFR_SPECIFIC"
              )
            { return SpecialConfigRegisters; }


            else if (

           categoryName == "SMBALERT_MASK" ||
           categoryName == "Status Bytes" ||
           categoryName == "CML" ||
           categoryName == "Watchdog Options" ||
           categoryName == "Comm Fault Config" ||
           categoryName == "Peak registers"

             )
            { return Identification; }

            else if (categoryName == "Scratchpad")
            { return Scratchpad; }

            else
            {
                // An unrecognised name, including one that differs only in case or spacing, passes
                // through unchanged and becomes its own tab caption, so "Foo" returns "Foo". A
                // category named "Configuration" would therefore come back equal to
                // TAB_throwawayPre.
                return categoryName;
            }



        }


    }
}
