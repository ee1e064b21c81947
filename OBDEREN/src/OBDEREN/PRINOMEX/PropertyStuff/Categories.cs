/*
 * Holds fixed category display names as string constants and gives each name a numeric rank for
 * ordering. A static constructor creates one shared dictionary and calls mSetupCategories, which
 * clears it and appends names in a fixed sequence. mAppendCategory hands out increasing numbers
 * and ignores names already present, so the first appearance of a name fixes its rank. SortOrder
 * looks a name up and returns its rank, or -1 when the name was never appended, and
 * SortedCategories lists the stored names. No public member writes to the table, so within this
 * class it is built once and only read afterwards.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Only static members are used. Reading one of the const fields does not run the static
    /// constructor, because const values are compiled into the code that uses them. Touching
    /// SortedCategories or SortOrder does run it, before either returns. Since consts are copied
    /// into callers at compile time, changing a constant's text affects another assembly only after
    /// that assembly is recompiled.
    /// </summary>
    public class Categories
    {
        #region Active constants

        /// <summary>
        /// Each constant is only a label. Its rank comes from the literal list in mSetupCategories,
        /// matched by exact, case-sensitive text, so a constant is ranked only when a literal there
        /// has the very same characters. If a constant's text is edited without editing the
        /// matching literal, SortOrder returns -1 for it.
        /// </summary>
        public const string Watchdog = "Watchdog Timer";
        public const string PowerGood = "Power Good";
        public const string PGPins = "PG Pins";
        public const string AddressingAndWriteProtect = "Addressing and Write Protect";
        public const string Identification = "Identification/Information";
        public const string FaultSharingPropagation = "Fault Sharing -- Propagation";
        public const string FaultSharingResponse = "Fault Sharing -- Response";
        public const string FaultSharingVinen = "Fault Sharing -- VINEN";
        public const string FaultSharingGeneral = "Fault Sharing -- General";
        public const string PWM = "PWM Related Configuration";
        public const string WriteProtect = "WRITE PROTECT";

        public const string Configuration = "Configuration";
        public const string IOConfiguration = "IO Config";
        public const string IOConfigurationInputs = "IO Config -- Input Pins";
        public const string IOConfigurationIO = "IO Config -- Input/Output Pins";

        /// <summary>
        /// These short names (V1 to V6, CH0 to CH6, ADC, VDD, VDD5, V12) are not among the literals
        /// passed to mAppendCategory, so SortOrder returns -1 for each of them. Only the longer
        /// telemetry forms such as Telemetry -- CH0 carry ranks.
        /// </summary>
        public const string V1 = "V1";
        public const string V2 = "V2";
        public const string V3 = "V3";
        public const string V4 = "V4";
        public const string V5 = "V5";
        public const string V6 = "V6";
        public const string CH0 = "CH0";
        public const string CH1 = "CH1";
        public const string CH2 = "CH2";
        public const string CH3 = "CH3";
        public const string CH4 = "CH4";
        public const string CH5 = "CH5";
        public const string CH6 = "CH6";
        public const string ADC = "ADC";
        public const string Vdd = "VDD";
        public const string Vdd5 = "VDD5";
        public const string V12 = "V12";
        public const string Status = "Status";
        public const string StatusDebug = "Status -- Debug";
        public const string StatusSystem = "Status -- System";
        public const string StatusLive = "Status -- Live";
        public const string StatusHistory = "Status -- History";
        public const string StatusSummary = "Status Summary";
        public const string StatusMisc = "Status -- Miscellaneous";
        public const string ADCResults = "ADC Results";

        // Status Categories
        public const string StatusDetails = "Status -- Details";
        /// <summary>
        /// Status -- Details and Status -- Pads are appended right after ADC Results and ahead of
        /// PG Pins, so they rank among the early status names.
        /// </summary>
        public const string StatusPads = "Status -- Pads";

        /// <summary>
        /// The output voltage names and Dac Levels are appended in this declared order, directly
        /// after Scratchpad, so their ranks rise one by one down this group.
        /// </summary>
        public const string OutputVoltage = "Output Voltage";
        public const string OutputVoltagePowerGood = "Output Voltage -- Power Good";
        public const string OutputVoltageMiscellaneous = "Output Voltage -- Miscellaneous";

        public const string DacLevels = "Dac Levels";

        public const string OutputCurrentCalibration = "Output Current Calibration";
        public const string OutputCurrent = "Output Current";
        public const string OutputCurrentAverage = "Output Current (Average)";

        /// <summary>
        /// The timing names and Sequencing are appended in declared order right after Input Energy,
        /// so they sort between the input current names and the fault sharing names.
        /// </summary>
        public const string TimingOnSequenceAndRamp = "Timing - On Sequence/Ramp";
        public const string TimingOffSequenceAndRamp = "Timing - Off Sequence/Ramp";
        public const string TimingRestartPreconditions = "Preconditions for Restart/Retry";
        public const string TimingGeneral = "Timing -- General";
        public const string Sequencing = "Sequencing";

        public const string FaultResponseExternalTemp = "Fault Responses -- External Temperature";
        public const string FaultResponseChipTemp = "Fault Responses -- IC Temperature";
        public const string FaultResponseOutputPower = "Fault Responses -- Output Power";
        public const string FaultResponseOutputVoltage = "Fault Responses -- Output Voltage";
        public const string FaultResponseInputVoltage = "Fault Responses -- Input Voltage";
        public const string FaultResponseOutputCurrent = "Fault Responses -- Output Current";
        public const string FaultResponseInputCurrent = "Fault Responses -- Input Current";
        public const string FaultResponseGeneral = "Fault Responses -- All StatusFaults";
        public const string FaultResponseAlertMasking = "Fault Responses -- ALERTB Masking";
        public const string FaultResponseMisc = "Fault Responses -- Miscellaneous";
        public const string FaultResponseIOPins = "Fault Responses -- IO Pins";

        public const string ExternalTemperatureCalibration = "External Temperature Calibration";
        public const string ExternalTemperature = "External Temperature Commands and Limits";
        public const string InternalChipTemperatureCalibration = "IC Temperature Calibration";
        public const string InternalChipTemperature = "IC Temperature Commands and Limits";

        public const string InputVoltage = "Input Voltage";
        public const string BiasVoltage = "BIAS Voltage";

        public const string InputCurrentCalibration = "Input Current Calibration";
        public const string InputEnergy = "Input Energy";
        public const string InputCurrent = "Input Current";

        public const string Temperature = "Temperature";

        public const string Scratchpad = "Scratchpad";

        public const string FaultResponses = "Fault Responses";
        /// <summary>
        /// Holds the same text as FaultResponses, so both constants resolve to one dictionary entry
        /// and report the same rank. That rank is set by the late Fault Responses append, after all
        /// the specific Fault Responses -- names.
        /// </summary>
        public const string FaultResponses4286 = "Fault Responses";
        public const string WarningLimits = "Warning Limits";
        public const string MfrSpecific = "MFR Specific";

        public const string PeakValues = "Peak Values";
        public const string InputPower = "Input Power";
        public const string OutputPower = "Output Power";

        /// <summary>
        /// Although it is declared at the head of the telemetry group, this name is appended
        /// second, right after Watchdog Timer. It therefore ranks 3, ahead of every status and
        /// configuration name.
        /// </summary>
        public const string TelemetryHidden = "Telemetry -- HIDDEN";
        public const string Telemetry_InputVoltage = "Telemetry -- Input Voltage";
        public const string Telemetry_BiasVoltage = "Telemetry -- BIAS Voltage";
        public const string Telemetry_OutputVoltage = "Telemetry -- Output Voltage";
        /// <summary>
        /// Telemetry_OutputVoltageDac and Telemetry_DAC both hold Telemetry -- DAC, so they share
        /// one rank. The first Telemetry -- DAC literal in mSetupCategories sets that rank, and the
        /// later appends of the same text change nothing.
        /// </summary>
        public const string Telemetry_OutputVoltageDac = "Telemetry -- DAC";
        public const string Telemetry_OutputVoltageVolts = "Telemetry -- Output Voltage (V)";
        public const string Telemetry_OutputVoltagePercent = "Telemetry -- Output Voltage (%)";
        public const string Telemetry_InputPower = "Telemetry -- Input Power";
        public const string Telemetry_InputEnergy = "Telemetry -- Input Energy";
        public const string Telemetry_InputCurrent = "Telemetry -- Input Current";
        public const string Telemetry_OutputCurrent = "Telemetry -- Output Current";
        public const string Telemetry_VoltageAdjustment = "Telemetry -- Voltage Adjustment";
        public const string Telemetry_OutputPower = "Telemetry -- Output Power";
        public const string Telemetry_DAC = "Telemetry -- DAC";
        public const string Telemetry_Temperature = "Telemetry -- Temperature";
        public const string Telemetry_PWM = "Telemetry -- PWM";
        public const string TelemetryGeneral = "Telemetry -- General";
        public const string TelemetryAdin1 = "Telemetry -- ADIN1";
        public const string TelemetryAdin2 = "Telemetry -- ADIN2";
        public const string TelemetryAdin3 = "Telemetry -- ADIN3";
        public const string TelemetryAdin4 = "Telemetry -- ADIN4";
        public const string TelemetryAdin12 = "Telemetry -- ADIN12";
        public const string TelemetryAdin34 = "Telemetry -- ADIN34";
        public const string TelemetryAdio1 = "Telemetry -- ADIO1";
        public const string TelemetryAdio2 = "Telemetry -- ADIO2";
        public const string TelemetryAdio3 = "Telemetry -- ADIO3";
        public const string TelemetryAdio4 = "Telemetry -- ADIO4";
        public const string TelemetryAdio12 = "Telemetry -- ADIO12";
        public const string TelemetryAdio34 = "Telemetry -- ADIO34";
        public const string TelemetryDrain = "Telemetry -- DRAIN";
        public const string TelemetryDrns = "Telemetry -- DRNS";
        public const string TelemetryRtns = "Telemetry -- RTNS";
        public const string TelemetrySense1 = "Telemetry -- SENSE1";
        public const string TelemetrySense2 = "Telemetry -- SENSE2";
        public const string TelemetryVGpio = "Telemetry -- VGPIO";
        public const string TelemetryPower = "Telemetry -- POWER";
        public const string TelemetryVSource = "Telemetry -- VSOURCE";
        public const string TelemetryVSense = "Telemetry -- VSENSE";
        public const string TelemetryEnergyMeter = "Telemetry -- Energy Meter";
        public const string TelemetryAdc = "Telemetry -- ADC";
        public const string TelemetryChannel0 = "Telemetry -- CH0";
        public const string TelemetryChannel1 = "Telemetry -- CH1";
        public const string TelemetryChannel2 = "Telemetry -- CH2";
        public const string TelemetryVds = "Telemetry -- VDS";
        public const string TelemetryVdd = "Telemetry -- Vdd";
        public const string TelemetryVdd5 = "Telemetry -- VDD5";
        public const string TelemetryV12 = "Telemetry -- V12";

        public const string Operation = "Operation";
        public const string OnOffMargin = "On/Off Control and Margining";
        public const string OnOffControl = "On/Off Control";
        public const string GeneralConfigurationRegisters = "General Configuration Registers";

        /// <summary>
        /// The alarm names are appended in the same order they are declared here, so their ranks
        /// rise by one from ADC Alarms down to ADC Alarms -- SENSE2.
        /// </summary>
        public const string ADCAlarms = "ADC Alarms";
        public const string ADCAlarmsPower = "ADC Alarms -- Power";
        public const string ADCAlarmsVSense = "ADC Alarms -- VSense";
        public const string ADCAlarmsVSource = "ADC Alarms -- VSource";
        public const string ADCAlarmsVgpio = "ADC Alarms -- VGpio";
        public const string ADCAlarmsAdin1 = "ADC Alarms -- Adin1";
        public const string ADCAlarmsAdin2 = "ADC Alarms -- Adin2";
        public const string ADCAlarmsAdin3 = "ADC Alarms -- Adin3";
        public const string ADCAlarmsAdin4 = "ADC Alarms -- Adin4";
        public const string ADCAlarmsAdin12 = "ADC Alarms -- Adin12";
        public const string ADCAlarmsAdin34 = "ADC Alarms -- Adin34";
        public const string ADCAlarmsAdio1 = "ADC Alarms -- Adio1";
        public const string ADCAlarmsAdio2 = "ADC Alarms -- Adio2";
        public const string ADCAlarmsAdio3 = "ADC Alarms -- Adio3";
        public const string ADCAlarmsAdio4 = "ADC Alarms -- Adio4";
        public const string ADCAlarmsAdio12 = "ADC Alarms -- Adio12";
        public const string ADCAlarmsAdio34 = "ADC Alarms -- Adio34";
        public const string ADCAlarmsDrain = "ADC Alarms -- DRAIN";
        public const string ADCAlarmsDrns = "ADC Alarms -- DRNS";
        public const string ADCAlarmsRtns = "ADC Alarms -- RTNS";
        public const string ADCAlarmsSense1 = "ADC Alarms -- SENSE1";
        public const string ADCAlarmsSense2 = "ADC Alarms -- SENSE2";

        public const string Alerts = "Alerts";

        // Status Categories
        public const string StatusFaults = "Status -- Faults";
        /// <summary>
        /// Status -- ADC Alarms is appended just after the last ADC alarm name and before Alerts,
        /// so it sorts with the alarm block rather than with the Status -- names near the top.
        /// </summary>
        public const string StatusADCAlarms = "Status -- ADC Alarms";
        public const string MemoryInfoDebug = "Memory/Info/Debug";
        public const string MemoryInfoDebugStatus = "Status -- Memory/Info/Debug";

        public const string TurnOnTurnOff = "Turn On/Turn Off";
        public const string VoltageMonitor = "Voltage Monitor";
        public const string SequenceUp = "Sequence Up";
        public const string SequenceDown = "Sequence Down";
        public const string Fault = "Fault";
        public const string FaultLog = "Fault Log";
        public const string Meter = "Meter";
        public const string FaultStatus = "Status -- StatusFaults";
        public const string DigitalFilterNM = "Digital Filter -- Normal Mode";
        public const string DigitalFilterLLM = "Digital Filter -- Light Load";
        public const string DigitalFilterSS = "Digital Filter -- Soft Start";
        public const string DigitalFilterTP = "Digital Filter -- Temp Poles";
        public const string StatusDataLog = "Status -- Data Log";

        // Test
        public const string Test = "Test";
        public const string Telemetry_Test = "Telemetry -- Test";

        #endregion

        #region Sorting Order

        /// <summary>
        /// Holds the last rank handed out. mAppendCategory pre-increments it, so after each
        /// successful add it equals the rank of the newest name. clearCategorySortOrder sets it to
        /// 1, which makes the first stored rank 2.
        /// </summary>
        private static int _categorySortIndex;
        /// <summary>
        /// Maps each category name to its rank using the default string comparer. Keys are
        /// therefore compared ordinally and case-sensitively, so Status -- Debug and status --
        /// debug are different keys.
        /// </summary>
        private static Dictionary<string, int> mCategoryOrders;

        /// <summary>
        /// Runs once per application domain, before the first access to SortedCategories or
        /// SortOrder. The runtime does not let two threads run a type initializer at once, so the
        /// table is complete before any reader sees it.
        /// </summary>
        static Categories()
        {
            // This 0 is replaced by 1 in clearCategorySortOrder before any name is added, so it
            // never reaches the dictionary.
            _categorySortIndex = 0;
            mCategoryOrders = new Dictionary<string, int>();
            // Must come after the dictionary is created, because mSetupCategories reads its Count
            // and mAppendCategory writes to it. If the order were swapped, a
            // NullReferenceException would occur inside the type initializer, and the runtime
            // would then report TypeInitializationException on every later use of the class.
            mSetupCategories();
        }

        /// <summary>
        /// Yields each stored name by enumerating the dictionary's Keys, without sorting by the
        /// stored ranks; to get rank order, order the names by SortOrder. Because the result is the
        /// non-generic IEnumerable, each name arrives as object and callers cast it to string.
        /// </summary>
        public static IEnumerable SortedCategories
        {
            get
            {
                // The iterator body runs lazily, one key per MoveNext. Nothing in this class adds
                // or removes entries after construction, so the collection does not change during
                // enumeration.
                foreach (string category in mCategoryOrders.Keys)
                    yield return category;
            }
        }

        /// <summary>
        /// Returns the rank given to category during setup, or -1 for a name never appended. For
        /// example, Watchdog Timer gives 2, Telemetry -- HIDDEN gives 3, Status gives 4 and V1
        /// gives -1. Stored ranks start at 2, so -1 never matches a real rank. A null category
        /// makes Dictionary.ContainsKey throw ArgumentNullException.
        /// </summary>
        public static int SortOrder(string category)
        {
            // Checking first avoids the KeyNotFoundException that the indexer throws for a missing
            // key, at the cost of a second lookup in the indexer below.
            if (!mCategoryOrders.ContainsKey(category))
                return -1;

            return mCategoryOrders[category];
        }

        /// <summary>
        /// Adds a name with the next rank, or does nothing if the name is already present. A
        /// skipped duplicate uses up no number, so ranks have no gaps: each newly added name gets
        /// exactly one more than the previous new name.
        /// </summary>
        private static void mAppendCategory(string categoryName)
        {
            // The counter is advanced before it is used. With the counter at 1 after clearing, the
            // first call stores 2 and leaves the counter at 2.
            if (!mCategoryOrders.ContainsKey(categoryName))
                mCategoryOrders.Add(categoryName, ++_categorySortIndex);
        }

        /// <summary>
        /// Fills the table in display order; within this class it is called only from the static
        /// constructor, where the dictionary is still empty. The order of the calls sets the ranks,
        /// so moving a line changes the rank of that name and of every new name between its old and
        /// new places.
        /// </summary>
        private static void mSetupCategories()
        {
            // If the table already had entries, the method would do nothing and the existing ranks
            // would stay, rather than being rebuilt.
            if (mCategoryOrders.Count == 0) // Sorting order was not set yet
            {
                // Clears any entries and resets the counter, so the append that follows starts
                // numbering at 2.
                clearCategorySortOrder();
                // This call gives Watchdog Timer rank 2 and the next gives Telemetry -- HIDDEN
                // rank 3. Each following line that adds a new name adds one more, so Telemetry --
                // Output Power further down ends at 74.
                mAppendCategory("Watchdog Timer");
                mAppendCategory("Telemetry -- HIDDEN");
                mAppendCategory("Status");
                mAppendCategory("Status -- System");
                mAppendCategory("Status -- Debug");
                mAppendCategory("Status -- Live");
                mAppendCategory("Status -- History");
                mAppendCategory("Status -- Summary");
                mAppendCategory("Status -- Misc");
                mAppendCategory("ADC Results");
                mAppendCategory("Status -- Details");
                mAppendCategory("Status -- Pads");
                mAppendCategory("PG Pins");
                mAppendCategory("PWM Related Configuration");
                mAppendCategory("Power Good");
                mAppendCategory("Configuration");
                mAppendCategory("IO Config");
                mAppendCategory("IO Config -- Input/Output Pins");
                mAppendCategory("IO Config -- Input Pins");
                mAppendCategory("Addressing and Write Protect");
                // Validate Protected Parameters has no constant in this class, but it still gets a
                // rank. A caller passing that exact text to SortOrder receives a real number.
                mAppendCategory("Validate Protected Parameters");
                mAppendCategory("WRITE PROTECT");
                mAppendCategory("Identification/Information");
                mAppendCategory("Scratchpad");
                mAppendCategory("Output Voltage");
                mAppendCategory("Output Voltage -- Power Good");
                mAppendCategory("Output Voltage -- Miscellaneous");
                mAppendCategory("Dac Levels");
                mAppendCategory("Output Current Calibration");
                mAppendCategory("Output Current");
                mAppendCategory("Output Current (Average)");
                mAppendCategory("Input Current Calibration");
                mAppendCategory("Input Current");
                mAppendCategory("Input Energy");
                mAppendCategory("Timing - On Sequence/Ramp");
                mAppendCategory("Timing - Off Sequence/Ramp");
                mAppendCategory("Preconditions for Restart/Retry");
                mAppendCategory("Timing -- General");
                mAppendCategory("Sequencing");
                mAppendCategory("Fault Sharing -- Propagation");
                mAppendCategory("Fault Sharing -- Response");
                mAppendCategory("Fault Sharing -- VINEN");
                mAppendCategory("Fault Sharing -- General");
                mAppendCategory("Fault Responses -- External Temperature");
                mAppendCategory("Fault Responses -- IC Temperature");
                mAppendCategory("Fault Responses -- Output Power");
                mAppendCategory("Fault Responses -- Output Voltage");
                mAppendCategory("Fault Responses -- Input Voltage");
                mAppendCategory("Fault Responses -- Output Current");
                mAppendCategory("Fault Responses -- Input Current");
                mAppendCategory("Fault Responses -- All StatusFaults");
                mAppendCategory("Fault Responses -- ALERTB Masking");
                mAppendCategory("Fault Responses -- Miscellaneous");
                mAppendCategory("Fault Responses -- IO Pins");
                mAppendCategory("External Temperature Calibration");
                mAppendCategory("External Temperature Commands and Limits");
                mAppendCategory("IC Temperature Calibration");
                mAppendCategory("IC Temperature Commands and Limits");
                mAppendCategory("Input Voltage");
                mAppendCategory("BIAS Voltage");
                mAppendCategory("Temperature");
                mAppendCategory("Telemetry -- Input Voltage");
                mAppendCategory("Telemetry -- BIAS Voltage");
                mAppendCategory("Telemetry -- Output Voltage");
                mAppendCategory("Telemetry -- DAC");
                mAppendCategory("Telemetry -- Output Voltage (V)");
                mAppendCategory("Telemetry -- Output Voltage (%)");
                mAppendCategory("Telemetry -- Input Power");
                mAppendCategory("Telemetry -- Input Energy");
                mAppendCategory("Telemetry -- Input Current");
                mAppendCategory("Telemetry -- Output Current");
                mAppendCategory("Telemetry -- Voltage Adjustment");
                mAppendCategory("Telemetry -- Output Power");
                // Telemetry -- DAC is already present with rank 66, so this call is skipped and
                // the counter stays at 74. The next line then gives Telemetry -- Temperature rank
                // 75.
                mAppendCategory("Telemetry -- DAC");
                mAppendCategory("Telemetry -- Temperature");
                mAppendCategory("Telemetry -- PWM");
                mAppendCategory("Telemetry -- General");
                mAppendCategory("Telemetry -- ADIN1");
                mAppendCategory("Telemetry -- ADIN2");
                mAppendCategory("Telemetry -- ADIN3");
                mAppendCategory("Telemetry -- ADIN4");
                mAppendCategory("Telemetry -- ADIN12");
                mAppendCategory("Telemetry -- ADIN34");
                mAppendCategory("Telemetry -- ADIO1");
                mAppendCategory("Telemetry -- ADIO2");
                mAppendCategory("Telemetry -- ADIO3");
                mAppendCategory("Telemetry -- ADIO4");
                mAppendCategory("Telemetry -- ADIO12");
                mAppendCategory("Telemetry -- ADIO34");
                mAppendCategory("Telemetry -- DRAIN");
                mAppendCategory("Telemetry -- DRNS");
                mAppendCategory("Telemetry -- RTNS");
                mAppendCategory("Telemetry -- SENSE1");
                mAppendCategory("Telemetry -- SENSE2");
                mAppendCategory("Telemetry -- VGPIO");
                mAppendCategory("Telemetry -- POWER");
                mAppendCategory("Telemetry -- VSOURCE");
                mAppendCategory("Telemetry -- VSENSE");
                mAppendCategory("Telemetry -- Energy Meter");
                mAppendCategory("Telemetry -- ADC");
                mAppendCategory("Telemetry -- CH0");
                mAppendCategory("Telemetry -- CH1");
                mAppendCategory("Telemetry -- CH2");
                mAppendCategory("Telemetry -- VDS");
                mAppendCategory("Telemetry -- Vdd");
                mAppendCategory("Telemetry -- VDD5");
                mAppendCategory("Telemetry -- V12");
                mAppendCategory("Operation");
                mAppendCategory("On/Off Control and Margining");
                mAppendCategory("On/Off Control");
                mAppendCategory("General Configuration Registers");
                mAppendCategory("ADC Alarms");
                mAppendCategory("ADC Alarms -- Power");
                mAppendCategory("ADC Alarms -- VSense");
                mAppendCategory("ADC Alarms -- VSource");
                mAppendCategory("ADC Alarms -- VGpio");
                mAppendCategory("ADC Alarms -- Adin1");
                mAppendCategory("ADC Alarms -- Adin2");
                mAppendCategory("ADC Alarms -- Adin3");
                mAppendCategory("ADC Alarms -- Adin4");
                mAppendCategory("ADC Alarms -- Adin12");
                mAppendCategory("ADC Alarms -- Adin34");
                mAppendCategory("ADC Alarms -- Adio1");
                mAppendCategory("ADC Alarms -- Adio2");
                mAppendCategory("ADC Alarms -- Adio3");
                mAppendCategory("ADC Alarms -- Adio4");
                mAppendCategory("ADC Alarms -- Adio12");
                mAppendCategory("ADC Alarms -- Adio34");
                mAppendCategory("ADC Alarms -- DRAIN");
                mAppendCategory("ADC Alarms -- DRNS");
                mAppendCategory("ADC Alarms -- RTNS");
                mAppendCategory("ADC Alarms -- SENSE1");
                mAppendCategory("ADC Alarms -- SENSE2");
                mAppendCategory("Status -- ADC Alarms");
                mAppendCategory("Alerts");
                mAppendCategory("Status -- Faults");
                mAppendCategory("Memory/Info/Debug");
                mAppendCategory("Status -- Memory/Info/Debug");
                // The general Fault Responses name is appended this late, so it ranks after all
                // the specific Fault Responses -- names appended much earlier.
                mAppendCategory("Fault Responses");
                mAppendCategory("WarningLimits");
                mAppendCategory("MFR Specific");
                mAppendCategory("Peak Values");
                mAppendCategory("Input Power");
                mAppendCategory("Output Power");
                mAppendCategory("Turn On/Turn On");
                mAppendCategory("Voltage Monitor");
                mAppendCategory("Sequence Up");
                mAppendCategory("Sequence Down");
                mAppendCategory("Fault");
                mAppendCategory("Fault Log");
                mAppendCategory("Meter");
                mAppendCategory("Status -- StatusFaults");
                mAppendCategory("Digital Filter -- Normal Mode");
                mAppendCategory("Digital Filter -- Light Load");
                mAppendCategory("Digital Filter -- Soft Start");
                mAppendCategory("Digital Filter -- Temp Poles");
                mAppendCategory("Status -- Data Log");
                // From here on most names are already present and are skipped without changing
                // their ranks. Only Test, Telemetry -- Test and HIDDEN are new, and they take the
                // next three numbers in that order.
                mAppendCategory("Scratchpad");
                mAppendCategory("Test");
                mAppendCategory("Telemetry -- Test");
                mAppendCategory("Identification/Information");
                mAppendCategory("BIAS Voltage");
                mAppendCategory("Telemetry -- BIAS Voltage");
                mAppendCategory("Telemetry -- Temperature");
                // HIDDEN is the last name new to the table, so it gets the highest rank, and the
                // counter ends at its value. Every later call in this method is a duplicate.
                mAppendCategory("HIDDEN");
                mAppendCategory("Telemetry -- HIDDEN");
                mAppendCategory("Telemetry -- Output Voltage");
                mAppendCategory("Telemetry -- Output Voltage (V)");
                mAppendCategory("Telemetry -- Output Voltage (%)");
                mAppendCategory("Telemetry -- Output Voltage (V)");
                mAppendCategory("Telemetry -- Output Voltage (%)");
                mAppendCategory("Telemetry -- Input Power");
                mAppendCategory("Telemetry -- Input Energy");
                mAppendCategory("Telemetry -- Input Current");
                mAppendCategory("Telemetry -- Output Current");
                mAppendCategory("Telemetry -- DAC");
                mAppendCategory("Telemetry -- Output Voltage");
                // Test was added a few calls above, so this call only repeats the ContainsKey
                // check and changes nothing.
                mAppendCategory("Test");
            }
        }

        /// <summary>
        /// Empties the table and sets the counter so that the next mAppendCategory call assigns 2.
        /// Any rank read before a clear could differ from the rank the same name gets after the
        /// table is refilled.
        /// </summary>
        private static void clearCategorySortOrder()
        {
            mCategoryOrders.Clear();
            // Setting 1 rather than 0 makes ranks start at 2. With 0, every stored rank would be
            // one lower, starting at 1.
            _categorySortIndex = 1;
        }

        #endregion
    }
}
