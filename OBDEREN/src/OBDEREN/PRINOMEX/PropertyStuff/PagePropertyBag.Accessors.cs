/*
 * Exposes a PagePropertyBag through a separate object that implements the same five interfaces. It
 * holds the bag in one interface-typed field and forwards each property to it. The wrapper keeps
 * no values of its own: every getter reads the bag at the time of the call, so later changes in
 * the bag show through. The six settable sense and scale properties write straight into the bag.
 * Each accessor is marked NoInlining, so the JIT keeps it as a separate call instead of folding it
 * into the caller. The constructor must be given a bag, because each accessor dereferences the
 * field on every use.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN;

#pragma warning disable IDE0130
namespace OBDEREN.PRINOMEX.PropertyStuff {
#pragma warning restore IDE0130
	/// <summary>
	/// The 'hub' of a page.
	/// </summary>
	public partial class PagePropertyBag : PropertyBag, FieldValuePair.IWorkingModes, Linear.Common.Interfaces.IVoutExponent, Linear.Common.Interfaces.IChipInfo, Linear.Common.Interfaces.ICommandPlusCapability, FieldValuePair.IIOutInfo {
		#region Nested Classes

		/// <summary>
		/// Wraps a PagePropertyBag so it can be used as an IWorkingModes
		/// </summary>
		public partial class PagePropBagWorkingModesWrapper : FieldValuePair.IWorkingModes, Linear.Common.Interfaces.IVoutExponent, Linear.Common.Interfaces.IChipInfo, Linear.Common.Interfaces.ICommandPlusCapability, FieldValuePair.IIOutInfo {
			#region Fields
			/// <summary>
			/// The one piece of state in the wrapper. It is typed as IWorkingModes rather than
			/// PagePropertyBag, so every forward below is a call through that interface on the
			/// stored object. It is assigned once in the constructor.
			/// </summary>
			private FieldValuePair.IWorkingModes _propBag;
			#endregion Fields

			#region Constructors
			/// <summary>
			/// NoInlining on the constructor and on every accessor below tells the JIT to keep each
			/// one as its own call, with no effect on the values returned.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PagePropBagWorkingModesWrapper ( PagePropertyBag propBag ) {
				// Stores the reference only; nothing is copied or checked. From here on the
				// wrapper and the bag share one set of values, so the bag must stay usable for as
				// long as the wrapper is. With a null argument construction still succeeds, but
				// the first property read throws NullReferenceException.
				_propBag = propBag;
			}
			#endregion Constructors

			#region Properties - Direct Mapping
			/// <summary>
			/// Each getter in this region reads the bag on every call and caches nothing, so two
			/// reads of the same property can differ if the bag changes between them.
			/// </summary>
			public bool SupportsMfrTelemetry {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsMfrTelemetry;
			}

			public bool NetlistAnalysisSupported {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.NetlistAnalysisSupported;
			}

			/// <summary>
			/// IOutScaleValue is a float here while the later scale factors are doubles; the
			/// wrapper keeps the bag's type and does no widening or rounding of its own.
			/// </summary>
			public float IOutScaleValue {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IOutScaleValue;
			}

			public bool ILimitUsesHighRangeObderen388x {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ILimitUsesHighRangeObderen388x;
			}

			public bool UltraLowDCRMode {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.UltraLowDCRMode;
			}

			/// <summary>
			/// The voltage format enum is passed through as the bag reports it; the wrapper does
			/// not map or default it.
			/// </summary>
			public FieldValuePair.eVoutFormat VoltageFormat {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.VoltageFormat;
			}

			/// <summary>
			/// Returns whatever IPageRef the bag returns, with no layer of the wrapper's own around
			/// it, so callers following it work on the bag's page reference directly.
			/// </summary>
			public Linear.Common.Interfaces.IPageRef PageRef {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.PageRef;
			}

			public float VoutValue {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.VoutValue;
			}

			/// <summary>
			/// The DAC mode uses an enum nested in CltObderen2978MfrConfigDataValue and is returned
			/// unchanged.
			/// </summary>
			public CltObderen2978MfrConfigDataValue.eDacMode DacMode {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.DacMode;
			}

			/// <summary>
			/// The device family flags (Is388xDevice, Is293xDevice, Is2937, Is4284slash3) are each
			/// forwarded on their own. The wrapper derives none of them from another or from
			/// ModelName, so they agree with each other only as far as the bag's answers agree.
			/// </summary>
			public bool Is388xDevice {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Is388xDevice;
			}

			public bool HasDiscreteILimitChoices {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasDiscreteILimitChoices;
			}

			public bool Is293xDevice {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Is293xDevice;
			}

			/// <summary>
			/// Hands back the bag's IMfrAndRev object as is; reading the revision details goes
			/// through that object, not through the wrapper.
			/// </summary>
			public Linear.Common.Interfaces.IMfrAndRev MfrAndRev {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.MfrAndRev;
			}

			public Linear.Common.Interfaces.eObderen2974Rev Obderen2974Rev {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2974Rev;
			}

			public bool Is4284slash3 {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Is4284slash3;
			}

			public bool Is2937 {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Is2937;
			}

			/// <summary>
			/// String properties pass straight through; the wrapper substitutes no default when the
			/// bag returns null or an empty string.
			/// </summary>
			public string ModelName {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ModelName;
			}

			public bool HasDashboard {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasDashboard;
			}

			public bool HasReadVoutCurrent {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasReadVoutCurrent;
			}

			public bool IsIntolerantToDC1613BlockRead {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IsIntolerantToDC1613BlockRead;
			}
			#endregion Properties - Direct Mapping

			/// <summary>
			/// These members sit outside the Direct Mapping region but forward in exactly the same
			/// way, with no conversion or formatting.
			/// </summary>
			public string ChipName {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ChipName;
			}

			public string PageName {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.PageName;
			}

			public string ChipNameWithoutAddress {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ChipNameWithoutAddress;
			}

			/// <summary>
			/// VoutScaleFactor and TotalVoutScaleFactor are both read from the bag; the wrapper
			/// does not compute the total from the single factor, so any relation between them is
			/// the bag's.
			/// </summary>
			public double VoutScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.VoutScaleFactor;
			}

			public double TotalVoutScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.TotalVoutScaleFactor;
			}

			public string VoutDisplayUnit {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.VoutDisplayUnit;
			}

			/// <summary>
			/// Offsets are forwarded apart from their scale factors, so a caller applying both must
			/// read each one and apply them in the order its own formula needs.
			/// </summary>
			public double VoutOffsetValue {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.VoutOffsetValue;
			}

			public double IoutScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IoutScaleFactor;
			}

			public double IoutOffsetValue {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IoutOffsetValue;
			}

			/// <summary>
			/// The ADC reference, unit name, sense type and polling flag are four separate reads. A
			/// caller that needs them consistent should read them together, because the bag could
			/// change between calls.
			/// </summary>
			public double ADCVRef {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ADCVRef;
			}

			public string ADCUnitName {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ADCUnitName;
			}

			public Linear.Common.Interfaces.eSenseType ADCSenseType {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ADCSenseType;
			}

			public bool ADCEnablePolling {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ADCEnablePolling;
			}

			/// <summary>
			/// The first of six properties here that have a setter, the others being
			/// HSRSense1Value, HSRSense2Value, HS_K1RtnsScaleFactor, HS_K2DrnsScaleFactor and
			/// MonitorRSenseValue. An assignment through the wrapper is stored straight into the
			/// bag, with no range check or clamping on the way. The new value is then seen by the
			/// bag and by every other holder of it.
			/// </summary>
			public double HSRSenseValue {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HSRSenseValue;
				[MethodImpl ( MethodImplOptions.NoInlining )]
				set => _propBag.HSRSenseValue = value;
			}

			public double HSRSense1Value {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HSRSense1Value;
				[MethodImpl ( MethodImplOptions.NoInlining )]
				set => _propBag.HSRSense1Value = value;
			}

			public double HSRSense2Value {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HSRSense2Value;
				[MethodImpl ( MethodImplOptions.NoInlining )]
				set => _propBag.HSRSense2Value = value;
			}

			public double HS_K1RtnsScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_K1RtnsScaleFactor;
				[MethodImpl ( MethodImplOptions.NoInlining )]
				set => _propBag.HS_K1RtnsScaleFactor = value;
			}

			public double HS_K2DrnsScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_K2DrnsScaleFactor;
				[MethodImpl ( MethodImplOptions.NoInlining )]
				set => _propBag.HS_K2DrnsScaleFactor = value;
			}

			public double MonitorRSenseValue {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.MonitorRSenseValue;
				[MethodImpl ( MethodImplOptions.NoInlining )]
				set => _propBag.MonitorRSenseValue = value;
			}

			/// <summary>
			/// From here the HS values are get-only on the wrapper, so code holding only the
			/// wrapper cannot assign them.
			/// </summary>
			public double HS_VfsOut {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_VfsOut;
			}

			public double HS_TelemetryVfsOut {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_TelemetryVfsOut;
			}

			public double HS_VGpioScale {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_VGpioScale;
			}

			public double HS_VGpioOffset {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_VGpioOffset;
			}

			public double HS_tConversion {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_tConversion;
			}

			/// <summary>
			/// The GPIO mode enum comes from Obderen4282IlimAdjustRegModel and is returned exactly
			/// as the bag gives it.
			/// </summary>
			public Domain.Protocols.PmBus.Obderen4282IlimAdjustRegModel.eGpioMode HS_GpioMode {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_GpioMode;
			}

			/// <summary>
			/// An int resolution passed through unchanged; the wrapper does not check its range.
			/// </summary>
			public int OBDEREN4284_ADC_Resolution {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.OBDEREN4284_ADC_Resolution;
			}

			/// <summary>
			/// GPIO2 and GPIO3 each have their own scale and offset pair, read independently, so a
			/// change to one channel's pair never affects the other's.
			/// </summary>
			public double HS_Gpio2ScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_Gpio2ScaleFactor;
			}

			public double HS_Gpio2OffsetValue {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_Gpio2OffsetValue;
			}

			public double HS_Gpio3ScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_Gpio3ScaleFactor;
			}

			public double HS_Gpio3OffsetValue {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_Gpio3OffsetValue;
			}

			/// <summary>
			/// Channels 0A, 0B, 1A and 1B each have a scale factor, an offset factor and a unit
			/// name, twelve properties in all. Each is a separate read from the bag.
			/// </summary>
			public double Obderen2970_Ch0AScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch0AScaleFactor;
			}

			public double Obderen2970_Ch0BScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch0BScaleFactor;
			}

			public double Obderen2970_Ch1AScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch1AScaleFactor;
			}

			public double Obderen2970_Ch1BScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch1BScaleFactor;
			}

			public double Obderen2970_Ch0AOffsetFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch0AOffsetFactor;
			}

			public double Obderen2970_Ch0BOffsetFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch0BOffsetFactor;
			}

			public double Obderen2970_Ch1AOffsetFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch1AOffsetFactor;
			}

			public double Obderen2970_Ch1BOffsetFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch1BOffsetFactor;
			}

			/// <summary>
			/// The channel unit names are returned as plain strings, with no lookup or default
			/// applied.
			/// </summary>
			public string Obderen2970_Ch0AUnitName {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch0AUnitName;
			}

			public string Obderen2970_Ch0BUnitName {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch0BUnitName;
			}

			public string Obderen2970_Ch1AUnitName {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch1AUnitName;
			}

			public string Obderen2970_Ch1BUnitName {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.Obderen2970_Ch1BUnitName;
			}

			/// <summary>
			/// Returns the bag's integration mode value unchanged.
			/// </summary>
			public eHSMeterModeIntegrates HsMeterModeIntegrates {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HsMeterModeIntegrates;
			}

			/// <summary>
			/// Although the wrapper itself implements IChipInfo, this returns whatever IChipInfo
			/// the bag reports. A caller that follows it moves from the wrapper to that object.
			/// </summary>
			public Linear.Common.Interfaces.IChipInfo GetChipInfo {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.GetChipInfo;
			}

			public string AdcUnit {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.AdcUnit;
			}

			/// <summary>
			/// A flag read fresh on each call, so a caller that tests it and then reads scale
			/// values may see both change if the bag is updated in between.
			/// </summary>
			public bool HasCustomScaling {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasCustomScaling;
			}

			/// <summary>
			/// Selects nothing inside the wrapper; the flag is only reported, and any choice
			/// between power formulas is left to the caller.
			/// </summary>
			public bool HS_UseDrnsForPower {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_UseDrnsForPower;
			}

			public double HS_KPowerScaleFactor {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HS_KPowerScaleFactor;
			}

			/// <summary>
			/// The Supports flags below are read-only pass-throughs. The wrapper never combines
			/// them, so a check that needs several capabilities must read each one.
			/// </summary>
			public bool SupportsInSystemProgramming {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsInSystemProgramming;
			}

			public bool SupportsImmediateOff {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsImmediateOff;
			}

			public bool SupportsPseudoMarginViaVoutCommand {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsPseudoMarginViaVoutCommand;
			}

			public bool SupportsSequencedOff {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsSequencedOff;
			}

			public bool SupportsMargin {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsMargin;
			}

			public bool SupportsGroupOperation {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsGroupOperation;
			}

			public bool IsProgrammableBusMux {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IsProgrammableBusMux;
			}

			public bool IsProgrammableHotswap {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IsProgrammableHotswap;
			}

			/// <summary>
			/// The raw byte from the bag is returned without masking or shifting.
			/// </summary>
			public byte GlobalAddressForChipType {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.GlobalAddressForChipType;
			}

			/// <summary>
			/// The Has flags report the bag's view of which features the device has; the wrapper
			/// adds no checks of its own.
			/// </summary>
			public bool HasDac {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasDac;
			}

			public bool HasNvm {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasNvm;
			}

			public bool OemFilesSupported {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.OemFilesSupported;
			}

			public bool IsMultiChipAssembly {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IsMultiChipAssembly;
			}

			public bool HasVout {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasVout;
			}

			public bool HasVin {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasVin;
			}

			public bool HasChipTemp {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasChipTemp;
			}

			/// <summary>
			/// IsG2X, ForceOneFrequencyMaster and IsGxVoltageMode are three distinct reads; none is
			/// inferred from another here.
			/// </summary>
			public bool IsG2X {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IsG2X;
			}

			public bool ForceOneFrequencyMaster {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ForceOneFrequencyMaster;
			}

			public bool IsGxVoltageMode {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IsGxVoltageMode;
			}

			public bool VoutRangeIsGlobal {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.VoutRangeIsGlobal;
			}

			public bool UsesChipModel {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.UsesChipModel;
			}

			public bool SupportsPmbusSequencing {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsPmbusSequencing;
			}

			public bool SupportsOperation {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsOperation;
			}

			public bool SupportsClearPeaks {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsClearPeaks;
			}

			public bool SupportsReboot {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsReboot;
			}

			public bool SupportsClearFaults {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsClearFaults;
			}

			/// <summary>
			/// Forwarded as is; the wrapper does not act on this flag itself, for example by
			/// retrying.
			/// </summary>
			public bool PingCanNack {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.PingCanNack;
			}

			public bool ChipModelDefinedTelem {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ChipModelDefinedTelem;
			}

			public bool SupportsPage {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.SupportsPage;
			}

			public bool HasExternalTemp {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasExternalTemp;
			}

			public bool HasReadIIN {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasReadIIN;
			}

			public bool HasReadIOut {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasReadIOut;
			}

			/// <summary>
			/// The channel count is returned without a range check, so whatever the bag reports,
			/// including zero, reaches callers unchanged.
			/// </summary>
			public int NumChans {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.NumChans;
			}

			public bool HasRampControl {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasRampControl;
			}

			public bool ClearFaultsIsPaged {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.ClearFaultsIsPaged;
			}

			public bool HasChannelAddress {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.HasChannelAddress;
			}

			/// <summary>
			/// The last forward; like the rest, it only reads the bag.
			/// </summary>
			public bool IsMultiphaseAvailable {
				[MethodImpl ( MethodImplOptions.NoInlining )]
				get => _propBag.IsMultiphaseAvailable;
			}
		}
		#endregion Nested Classes
	}
}
