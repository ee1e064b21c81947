/*
 * Holds user preferences shown in a property grid, grouped by device family, design-rule checks,
 * project addressing, bus muxes, communication and telemetry display. Each property simply reads
 * or writes a private field of this partial class. The attributes set what users see: grid
 * category, label, help text, checkbox or radio-button editor, min/max validators and default
 * values. XmlSerializer skips writing any value equal to its DefaultValue, and XmlIgnore keeps the
 * color settings out of the XML entirely. No property depends on another or on call order, and
 * only the color setters check their input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;

namespace PRINOMEX.PropertyStuff
{
    public partial class AppPreferences
    {
		/// <summary>
		/// The setter stores any string, empty or null included, without parsing it as an email.
		/// Nothing here reacts to a change, so the value only matters where it is later read. While
		/// it equals the empty default, nothing is written to XML.
		/// </summary>
		[Description("Only use this if you are aware of the implications. This bypasses the current licensed user with the email provided. A Re-launch of LorveRia is required to take effect.")]
		[DefaultValue("")]
		[Category("Internal Options")]
		[LTOnly]
		[DisplayName("Licensee Email")]
		public string BypassedLicensedUser
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _bypassedLicensedUser;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_bypassedLicensedUser = value;
			}
		}

		/// <summary>
		/// This and the four other OBDEREN428X CLEAR flags (RAM FAULT_LOG, ALERT#, peaks, energy
		/// meter) are separate booleans, so any mix is allowed. Each defaults to true, so a saved
		/// file records only the ones a user switched off.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[DisplayName("Clear RAM ADC_ALERT_LOG on CLEAR")]
		[DefaultValue(true)]
		[PropertyFeel("checkbox")]
		[Category("OBDEREN428X Hot Swap Options")]
		[Description("If True, LorveRia will clear the RAM ADC_ALERT_LOG when the CLEAR button is pressed in the GUI.")]
		public bool Obderen428XHotSwapClearAdcAlertLogOnClear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _obderen428xHotSwapClearAdcAlertLogOnClear;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_obderen428xHotSwapClearAdcAlertLogOnClear = value;
			}
		}

		/// <summary>
		/// The property name says Off/On but its field says On/Off; both mean the same flag, so
		/// search for either name when tracing where it is used.
		/// </summary>
		[DisplayName("Issue Hot Swap FET On/Off with Group Op")]
		[Description("If True, LorveRia will issue a FET On/Off command to programmable Hot Swap Controllers when the user selects a Group Operation from the toolbar.")]
		[DefaultValue(true)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Category("OBDEREN428X Hot Swap Options")]
		public bool IssueHotswapFetOffOnWithGroupOp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hotSwapIssueFetOnOffWithGroupOp;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_hotSwapIssueFetOnOffWithGroupOp = value;
			}
		}

		/// <summary>
		/// This flag sits in the OBDEREN2937 category and has its own field. It does not depend on
		/// Obderen428XHotSwapClearAlertbOnClear, even though both concern the alert pin on CLEAR.
		/// </summary>
		[DefaultValue(true)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Category("OBDEREN2937 Options")]
		[DisplayName("Issue CLEAR_ALERTB on CLEAR")]
		[Description("If True, LorveRia will cause the device to release the ALERTB pin when a CLEAR command is issued in the GUI.  This is done by reading the CLEAR_ALERTB register.")]
		public bool IssueClearAlertbOnClearObderen2937
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _issueClearAlertbOnClearObderen2937;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_issueClearAlertbOnClearObderen2937 = value;
			}
		}

		[PropertyFeel("checkbox")]
		[Category("OBDEREN428X Hot Swap Options")]
		[DefaultValue(true)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Description("If True, LorveRia will clear the RAM FAULT_LOG when the CLEAR button is pressed in the GUI.")]
		[DisplayName("Clear RAM FAULT_LOG on CLEAR")]
		public bool Obderen428XHotSwapClearRamFaultLogOnClear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _obderen428XHotSwapClearRamFaultLogOnClear;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_obderen428XHotSwapClearRamFaultLogOnClear = value;
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[DefaultValue(true)]
		[Category("OBDEREN428X Hot Swap Options")]
		[DisplayName("Clear ALERT# on CLEAR")]
		[Description("If True, LorveRia will clear the ALERT# pulldown when the CLEAR button is pressed in the GUI.")]
		public bool Obderen428XHotSwapClearAlertbOnClear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _obderen428xHotSwapClearAlertbOnClear;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_obderen428xHotSwapClearAlertbOnClear = value;
			}
		}

		[DisplayName("Clear Peaks on CLEAR")]
		[Description("If True, LorveRia will clear minimum and peak values when the CLEAR button is pressed in the GUI.  Otherwise peaks/mins will be unaffected.")]
		[Category("OBDEREN428X Hot Swap Options")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[DefaultValue(true)]
		public bool Obderen428XHotSwapClearPeaksOnClear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _obderen428xHotSwapClearPeaksOnClear;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_obderen428xHotSwapClearPeaksOnClear = value;
			}
		}

		[DefaultValue(true)]
		[PropertyFeel("checkbox")]
		[Category("OBDEREN428X Hot Swap Options")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Description("If True, LorveRia will clear the energy meter when the CLEAR button is pressed in the GUI.  Otherwise the energy meter will be unaffected.")]
		[DisplayName("Clear Energy Meter on CLEAR")]
		public bool Obderen428XHotSwapClearMeterOnClear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _obderen428xHotSwapClearMeterOnClear;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_obderen428xHotSwapClearMeterOnClear = value;
			}
		}

		/// <summary>
		/// This flag goes with the REBOOT action rather than CLEAR. It defaults to true, so it
		/// reaches the XML only once a user turns it off.
		/// </summary>
		[DefaultValue(true)]
		[Category("OBDEREN428X Hot Swap Options")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Description("If True, LorveRia will issue a software reboot sequences to OBDEREN428x Hot Swap(s) in the system when the REBOOT button is pressed in the GUI.")]
		[DisplayName("Reboot OBDEREN428x Hot Swap(s) on system Reboot Command")]
		[PropertyFeel("checkbox")]
		public bool RebootObderen428xHotSwapOnSystemReboot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _rebootObderen428XHotSwapOnSystemReboot;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_rebootObderen428XHotSwapOnSystemReboot = value;
			}
		}

		/// <summary>
		/// The radio-button editor offers the eEnergyMeterSampleTime members as choices. The
		/// default UseCalculatedSampleTime is not written to XML, so only a switch to another
		/// member is saved.
		/// </summary>
		[DisplayName("Sample Time for ADM127X Energy Meter")]
		[Description("Selects which Sample Time is used for the Energy Meter calculation:  'Calculated' uses the average sample time calculated by LTPP.  'Datasheet' simply uses the typical sample time from the datasheet")]
		[Category("ADM127X Options")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[DefaultValue(eEnergyMeterSampleTime.UseCalculatedSampleTime)]
		public eEnergyMeterSampleTime SampleTimeForAdm127X
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sampleTimeForAdm127X;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_sampleTimeForAdm127X = value;
			}
		}

		/// <summary>
		/// It defaults to false, unlike most flags here, so only a true value appears in saved XML.
		/// </summary>
		[DefaultValue(false)]
		[DisplayName("Enable PEC")]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Category("LT8665S Options")]
		[Description("If True, LorveRia will enable PEC on the LT8665S")]
		public bool LT8665SPecEnable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _lt8665SPecEnable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_lt8665SPecEnable = value;
			}
		}

		/// <summary>
		/// It carries the same LTOnly attribute as BypassedLicensedUser. With its false default, it
		/// stays out of saved XML until enabled.
		/// </summary>
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Category("LT3074 Options")]
		[LTOnly]
		[DisplayName("Show Test Registers")]
		[DefaultValue(false)]
		[Description("If True, LorveRia will show the test registers on the LT3074")]
		public bool LT3074ShowTestRegisters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _lt3074ShowTestRegisters;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_lt3074ShowTestRegisters = value;
			}
		}

		/// <summary>
		/// The default is the text NA, not an empty string. Clearing the field therefore gives a
		/// value that differs from the default and is written to XML.
		/// </summary>
		[DefaultValue("NA")]
		[Description("Ignore Paged DRC Checks for Rails with the exact name as shown")]
		[Category("DRC")]
		[DisplayName("Ignore DRC Checks on Rails with exact name=")]
		public string IgnoreDRCRulesOnRailsNamed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ignoreDRCRulesOnRailsNamed;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ignoreDRCRulesOnRailsNamed = value;
			}
		}

		/// <summary>
		/// Neither this nor IgnorePerformanceClassDRCs has a DefaultValue, so XmlSerializer writes
		/// both every time, false included.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Category("DRC")]
		[Description("If true, Warning class DRC violations will not be displayed")]
		[DisplayName("Disable Warning Class DRCs")]
		[PropertyFeel("checkbox")]
		public bool IgnoreWarningClassDRCs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ignoreWarningClassDRCs;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ignoreWarningClassDRCs = value;
			}
		}

		/// <summary>
		/// This flag has its own field, so setting it leaves IgnoreWarningClassDRCs unchanged and
		/// both can be on together.
		/// </summary>
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[Category("DRC")]
		[DisplayName("Disable Performance Class DRCs")]
		[Description("If true, Performance (i.e. threshold accuracy) class DRC violations will not be displayed")]
		public bool IgnorePerformanceClassDRCs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ignorePerformanceClassDRCs;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ignorePerformanceClassDRCs = value;
			}
		}

		[PropertyLook(typeof(PropertyCheckboxLook))]
		[DefaultValue(true)]
		[DisplayName("Use Add from Template Wizard")]
		[PropertyFeel("checkbox")]
		[Category("Wizards")]
		[Description("If True use the rail template wizard to add chips/rails")]
		public bool UseRailWizard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _useRailWizard;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_useRailWizard = value;
			}
		}

		/// <summary>
		/// Its setter leaves Default7BitAddress and AddressIncrement alone, so turning this off
		/// keeps their stored values for when it is turned back on.
		/// </summary>
		[DefaultValue(false)]
		[Category("Project Addresses")]
		[DisplayName("Enable Manual Addressing")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[Description("If True Use the settings in this section to determine chip address when adding new chips to a project")]
		public bool DoManualAddressing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _doManualAddressing;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_doManualAddressing = value;
			}
		}

		/// <summary>
		/// HexByteConverter shows and parses the byte in hex, so the default 92 appears as 5C. As a
		/// byte, the setter accepts 0 to 255 without any check.
		/// </summary>
		[Description("The Default 7-bit starting address for projects")]
		[TypeConverter(typeof(HexByteConverter))]
		[Category("Project Addresses")]
		[DisplayName("First 7-bit address")]
		[DefaultValue(92)]
		public byte Default7BitAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _default7BitAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_default7BitAddress = value;
			}
		}

		[PropertyFeel("checkbox")]
		[Description("When True, LorveRia will automatically add a chip of the selected type to the system tree at startup..")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[DisplayName("Automatically Add Chip to Tree")]
		[Category("Startup Behavior")]
		[DefaultValue(true)]
		public bool AutoAddChipToTreeAtStartup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _autoAddChipToTreeOnStart;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_autoAddChipToTreeOnStart = value;
			}
		}

		/// <summary>
		/// Stored as raw text in the format the display name shows; for example, "0x44,0x46" lists
		/// two addresses. The setter neither parses nor validates it, so badly formed text is kept
		/// as typed.
		/// </summary>
		[DefaultValue("")]
		[Category("Bus Muxes")]
		[Description("OBDEREN4305/6 7-bit I2C Addresses that will be assumed to be OBDEREN I2C addressable muxes during automatic system enumeration")]
		[DisplayName("OBDEREN4305/6 7-bit Mux Addresses (comma separated hex.  eg: '0x44,0x46')")]
		public string I2CMuxAdresses
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _i2cMuxAddresses;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_i2cMuxAddresses = value;
			}
		}

		/// <summary>
		/// Browsable(false) hides this from the grid, but it is still serialized. A value can
		/// therefore come only from an existing XML file or from code.
		/// </summary>
		[DefaultValue("")]
		[Category("Bus Muxes")]
		[Description("TCA9545 7-bit I2C Addresses that will be assumed to be OBDEREN I2C addressable muxes during automatic system enumeration")]
		[Browsable(false)]
		[DisplayName("TCA9545 7-bit Mux Addresses (comma separated hex.  eg: '0x44,0x46')")]
		public string TCA9545I2CMuxAdresses
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _i2cTCA9545MuxAddresses;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_i2cTCA9545MuxAddresses = value;
			}
		}

		/// <summary>
		/// Like the TCA9545 list, this is hidden from the grid but still written to and read from
		/// XML.
		/// </summary>
		[Category("Bus Muxes")]
		[DefaultValue("")]
		[Browsable(false)]
		[DisplayName("TCA9548 7-bit Mux Addresses (comma separated hex.  eg: '0x44,0x46')")]
		[Description("TCA9548 7-bit I2C Addresses that will be assumed to be OBDEREN I2C addressable muxes during automatic system enumeration")]
		public string TCA9548I2CMuxAdresses
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _i2cTCA9548MuxAddresses;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_i2cTCA9548MuxAddresses = value;
			}
		}

		/// <summary>
		/// This is a step counted in 7-bit addresses. From a first address of 92 (0x5C) with a step
		/// of 1, the next addresses are 0x5D, 0x5E and so on. The setter accepts 0 without a check.
		/// </summary>
		[DefaultValue(1)]
		[Category("Project Addresses")]
		[Description("The number of 7-bit addresses to increment by when adding a new chip")]
		[DisplayName("Address Increment")]
		public byte AddressIncrement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _addressIncrement;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_addressIncrement = value;
			}
		}
		/// <summary>
		/// The validator limits grid edits to 0.1–20.0 Hz, an update period between 10 s and 50 ms;
		/// the default 5 Hz gives 200 ms. The setter does not check the range, so code or loaded
		/// XML can store a value outside it.
		/// </summary>
		[Category("Communication")]
		[DefaultValue(5)]
		[Description("The Maximum Telemetry Update Rate (in Hz) that Telemetry Data Will be updated to the screen.")]
		[DisplayName("Maximum Telemetry Update Rate (Hz)")]
		[PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 0.1, 20.0 })]
		public double MaximumTelemetryUpdateRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maxTelemetryUpdateRate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maxTelemetryUpdateRate = value;
			}
		}

		/// <summary>
		/// A uint with no DefaultValue or validator, so any value from 0 to 4,294,967,295 is
		/// accepted and it is always written to XML.
		/// </summary>
		[Category("Telemetry Data")]
		[DisplayName("Telemetry Plot History (s)")]
		[Description("Telemetry Plot History (s)")]
		public uint TelemetryHistoryInSeconds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _telemetryHistorySeconds;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_telemetryHistorySeconds = value;
			}
		}

		/// <summary>
		/// Hidden from the grid, yet still serialized, with a default of 5.
		/// </summary>
		[DisplayName("Number of Decimal Places")]
		[DefaultValue(5)]
		[Category("Telemetry Data")]
		[Browsable(false)]
		public int NumberOfTelemetryDecimalPlaces
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _numberOfTelemetryDecimalPlaces;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_numberOfTelemetryDecimalPlaces = value;
			}
		}
		/// <summary>
		/// The validator allows 1 to 1000 samples in the grid. A window of 1 averages each sample
		/// only with itself, so the data passes through unchanged. With no DefaultValue, the value
		/// is always saved.
		/// </summary>
		[Description("Defines a rolling average window size to apply to all telemetry data points in number of polling samples.  This can be useful if you wish to average raw telemetry data.")]
		[DisplayName("Rolling Average Window Size")]
		[Browsable(true)]
		[PropertyValidator(typeof(PropertyValidatorMinMax), new object[] { 1, 1000 })]
		[Category("Telemetry Data")]
		public int RollingAverageWindowSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _rollingAverageWindowSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_rollingAverageWindowSize = value;
			}
		}
		/// <summary>
		/// XmlIgnore keeps this and the other five colors out of what XmlSerializer writes and
		/// reads, so loading an XML file never sets them.
		/// </summary>
		[XmlIgnore]
		[Category("Telemetry Data")]
		[DisplayName("Background Color")]
		public Color TelemetryBackColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _telemetryBackColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Color equality also compares whether a color is the named Transparent. So only
				// Color.Transparent itself is refused; an unnamed color built with alpha 0 is not
				// equal to it and is stored.
				if (value == Color.Transparent)
				{
					// Shows a localized message found by its id, then returns before the
					// assignment, so the previous color stays. Because the check is in the setter,
					// every caller gets the dialog, not only the grid.
					MessageBox.Show(Localization.Lookup(226808));
					return;
				}
				_telemetryBackColor = value;
			}
		}

		[Category("Telemetry Data")]
		[XmlIgnore]
		[DisplayName("Telemetry Data Plot Background Color")]
		public Color TelemetryDataPlotBackColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _telemetryDataPlotBackColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The same Transparent check as TelemetryBackColor: a dialog is shown and the old
				// plot background is kept.
				if (value == Color.Transparent)
				{
					MessageBox.Show(Localization.Lookup(226808));
					return;
				}
				_telemetryDataPlotBackColor = value;
			}
		}

		[DisplayName("Live Data Foreground Color")]
		[XmlIgnore]
		[Category("Telemetry Data")]
		public Color TelemetryLiveDataForeColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _telemetryLiveDataForeColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// A refused Transparent value leaves the live-data color unchanged after the
				// dialog.
				if (value == Color.Transparent)
				{
					MessageBox.Show(Localization.Lookup(226808));
					return;
				}
				_telemetryLiveDataForeColor = value;
			}
		}

		[XmlIgnore]
		[DisplayName("Warning Foreground Color")]
		[Category("Telemetry Data")]
		public Color TelemetryWarnForeColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _telemetryWarnForeColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The same refusal: the warning color keeps its previous value.
				if (value == Color.Transparent)
				{
					MessageBox.Show(Localization.Lookup(226808));
					return;
				}
				_telemetryWarnForeColor = value;
			}
		}

		[Category("Telemetry Data")]
		[DisplayName("Fault Foreground Color")]
		[XmlIgnore]
		public Color TelemetryFaultForeColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _telemetryFaultForeColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The same refusal: the fault color keeps its previous value.
				if (value == Color.Transparent)
				{
					MessageBox.Show(Localization.Lookup(226808));
					return;
				}
				_telemetryFaultForeColor = value;
			}
		}

		[Category("Telemetry Data")]
		[DisplayName("Status Good Foreground Color")]
		[XmlIgnore]
		public Color TelemetryGoodForeColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _telemetryGoodForeColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The same refusal: the status-good color keeps its previous value.
				if (value == Color.Transparent)
				{
					MessageBox.Show(Localization.Lookup(226808));
					return;
				}
				_telemetryGoodForeColor = value;
			}
		}
	}
}
