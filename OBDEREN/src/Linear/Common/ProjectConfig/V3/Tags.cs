/*
 * Holds the element and attribute names of the V3 project configuration XML, together with XPath
 * strings built from them. The top-level fields name chip, page, register and per-channel
 * settings. The nested classes group the names for device sets, multiphase rail groups and chip
 * configs, and wizard settings. Each group has an XPath class whose strings are built at type
 * initialization from the root ProjectConfig tag and that group's own tags, so renaming a tag
 * changes every path that uses it.
 */
using System;

namespace Linear.Common.ProjectConfig.V3
{
    /// <summary>
    /// The class has no instance state; nested classes reach its top-level names through the Tags
    /// prefix, as in Tags.ProjectConfig.
    /// </summary>
    public class Tags
    {
        /// <summary>
        /// The root element name; every XPath string in this class starts with it.
        /// </summary>
        public const string ProjectConfig = @"ProjectConfig";
        public const string FormatVersion = @"formatVersion";
        public const string Chip = @"Chip";
        /// <summary>
        /// ChipName, PageName and DeviceSet.DeviceSetName all have the value name, so a lookup with
        /// any of them only finds the right value when it is scoped to the correct parent element.
        /// </summary>
        public const string ChipName = @"name";
        public const string ChipAddr = @"addr7bit";
        public const string ChipModelNumber = @"modelnum";
        public const string ChipSiliconRev = @"siliconrev";
        public const string ChipCrc = @"crc";
        public const string Global = @"Global";
        public const string Page = @"Page";
        public const string PageName = @"name";
        public const string PageNum = @"num";
        /// <summary>
        /// Unlike the const tags, these static fields are read at run time rather than compiled
        /// into callers, but their values are still fixed literals.
        /// </summary>
        public static string CustomerComment = @"customer_comment";
        public static string CustomerReferenceDesignator = @"customer_reference_designator";
        public static string CustomerPartNumber = @"fw_rev";
        public const string InputSupplyRail = @"input_rail";
        public static string NumSlavePhases = @"num_slave_phases";
        public static string CalculateTotalIOut = @"calc_total_iout";
        public static string HSRSenseValue = @"hsr_rsense_value";
        public static string HSRSense1Value = @"hsr_rsense1_value";
        public static string HSRSense2Value = @"hsr_rsense2_value";
        public static string MonitorRSenseValue = @"monit_rsense_value";
        public const string VoutScaleValue = @"vout_scale";
        public const string VoutDisplayUnit = @"vout_unit";
        public static string ChipId = @"chip_id";
        public static string MuxChan = @"m_ch";
        public static string Gpio2ScaleFactor = @"gpio2_scale";
        public static string Gpio2OffsetValue = @"gpio2_offset";
        public static string Gpio3ScaleFactor = @"gpio3_scale";
        public static string Gpio3OffsetValue = @"gpio3_offset";
        public const string VoutOffsetValue = @"vout_offset";
        public static string SlaveSharingRatio = @"slave_sharing_ratio";
        public static string ModuleIndex = @"module_index";
        public static string SubModuleIndex = @"sub_module_index";
        public static string IsTestBench = @"is_test_bench";
        public const string IoutScaleValue = @"iout_scale";
        public const string IoutOffsetValue = @"iout_offset";
        /// <summary>
        /// The ADC-prefixed names form one group: reference voltage, unit, sense type and polling
        /// switch.
        /// </summary>
        public const string ADCVRef = @"adc_vref";
        public const string IgnoreInBoardBringupSequence = @"ignore_in_bring_up";
        public const string ADCUnitName = @"adc_unit";
        public const string ADCSenseType = @"adc_sense_type";
        public const string ADCEnablePolling = @"adc_enable_polling";
        /// <summary>
        /// Reg and the Reg-prefixed names that follow go together: command address, hex value, data
        /// length, text and a byte-array flag.
        /// </summary>
        public const string Reg = @"Reg";
        public const string RegCommandAddr = @"cmd";
        public const string RegValHex = @"hex";
        public const string RegDataLen = @"len";
        public const string RegText = @"text";
        public const string RegIsByteArray = @"isByteArray";
        /// <summary>
        /// Four parallel sets, item0 to item3, each with a scale, offset and unit. The digit in
        /// each value matches the index in the field name, so Item2OffsetFactor maps to
        /// item2_offset.
        /// </summary>
        public static string Item0ScaleFactor = @"item0_scale";
        public static string Item1ScaleFactor = @"item1_scale";
        public static string Item2ScaleFactor = @"item2_scale";
        public static string Item3ScaleFactor = @"item3_scale";
        public static string Item0OffsetFactor = @"item0_offset";
        public static string Item1OffsetFactor = @"item1_offset";
        public static string Item2OffsetFactor = @"item2_offset";
        public static string Item3OffsetFactor = @"item3_offset";
        public static string Item0UnitName = @"item0_unit";
        public static string Item1UnitName = @"item1_unit";
        public static string Item2UnitName = @"item2_unit";
        public static string Item3UnitName = @"item3_unit";
        
        public class DeviceSet
        {
            /// <summary>
            /// DeviceSetElementName and ElementName both hold DeviceSet, so either one produces the
            /// same element name.
            /// </summary>
            public const string DeviceSetsElementName = @"DeviceSets";
            public const string DeviceSetElementName = @"DeviceSet";

            public const string ElementName = @"DeviceSet";
            public const string DeviceSetName = @"name";
            public const string MemberChips = @"memberChips";

            public class XPath
            {
                /// <summary>
                /// Evaluates to "ProjectConfig/DeviceSets", which selects the container element
                /// rather than the individual DeviceSet entries.
                /// </summary>
                public static readonly string SelectDeviceSets = String.Format(@"{0}/{1}", Tags.ProjectConfig, DeviceSetsElementName, DeviceSetElementName);                
            }
        }

        /// <summary>
        /// Names for the multiphase section, which holds two lists under multiPhaseConfig: rail
        /// groups and per-chip configs.
        /// </summary>
        public class MultiPhase
        {
            public const string MultiphaseConfig = @"multiPhaseConfig";

            public const string RailGroups = @"railGroups";
            public const string RailGroup = @"MultiphaseRailGroup"; // the element MultiphaseRailGroupV3Config writes

            public const string ChipConfigs = @"chipConfigs";
            public const string ChipConfig = @"chipConfig";

            /// <summary>
            /// Inside MultiPhase, the simple name Chip resolves to this nested class and not to the
            /// Tags.Chip constant, so that constant must be written with its Tags prefix there.
            /// </summary>
            public class Chip
            {
                /// <summary>
                /// Uses the value chipId, while the top-level Tags.ChipId is chip_id, so the two
                /// are not interchangeable.
                /// </summary>
                public const string ChipId = @"chipId";
                public const string ChipAddress = @"chipAddress";                
                public const string FrequencyInkHz = @"frequencyInkHz";
                public const string Phases = @"phases";
                public const string ConnectCh1VfbToCh0DifferentialVfb = @"connectCh1VfbToCh0DifferentialVfb";
                public const string MaxDuty = @"max_duty";
            }

            public class Rail
            {
                public const string RailName = @"railName";
                public const string MemberChannels = @"memberChannels";
                public const string FaultShareMemberChannels = @"faultShareMemberChannels";
                public const string NumberOfPhases = @"numberOfPhases";
                public const string railAddress = @"railAddress";
                public const string ManagePhases = @"managePhases";
                public const string RailCurrentLimitInAmps = @"railCurrentLimitInAmps";
                public const string FrequencyMasterChip = @"frequencyMasterChip";
                public const string ServoChannel = @"servoChannel";
                public const string IoutCalGainInmOhms = @"ioutCalGainInmOhms";
                public const string IoutTCInPpm = @"ioutTCInPpm";                
                public const string PwmMode = @"pwmMode";                                
                public const string ILimitUsesHiRange = @"iLimitUsesHiRange";                
                public const string UseVoutLowRange = @"useVoutLowRange";
                public const string NominalRailVoltage = @"nominalRailVoltage";
            }
            /// <summary>
            /// These paths are built only from const values, so type-initialization order cannot
            /// leave them partly formed.
            /// </summary>
            public class XPath
            {                
                /// <summary>
                /// Evaluates to "ProjectConfig/multiPhaseConfig/railGroups/MultiphaseRailGroup", which
                /// selects every rail group element under the root.
                /// </summary>
                public static readonly string SelectRailGroups = String.Format(@"{0}/{1}/{2}/{3}", Tags.ProjectConfig, MultiphaseConfig, RailGroups, RailGroup);
                /// <summary>
                /// Evaluates to "ProjectConfig/multiPhaseConfig/chipConfigs/chipConfig", one match
                /// per chip config entry, in the same way SelectRailGroups matches rail groups.
                /// </summary>
                public static readonly string SelectChipConfigs = String.Format(@"{0}/{1}/{2}/{3}", Tags.ProjectConfig, MultiphaseConfig, ChipConfigs, ChipConfig);
            }
        }

        public class Wizard
        {
            public const string WizardConfiguration = @"WizardConfiguration";
            public const string InvertOffSequence = @"invertoffsequence";
            public const string SystemName = @"systemname";
            public class XPath
            {
                /// <summary>
                /// Evaluates to "ProjectConfig/WizardConfiguration"; invertoffsequence and
                /// systemname are names read within that element.
                /// </summary>
                public static readonly string SelectWizardConfiguration = String.Format(@"{0}/{1}", Tags.ProjectConfig, WizardConfiguration);
            }
        }

        
    }
}
