using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Working modes fixed in code, for values made where no chip page is at hand (datasheet defaults,
    /// command tables): the given VOUT_MODE exponent and number format, unit scale and no offset, no chip
    /// type, page or register.
    /// </summary>
    public class HardCodedModes : FieldValuePair.IWorkingModes
    {
        private readonly bool _useIEEEHalfFloat;

        public HardCodedModes(int voutExponent)
            : this(voutExponent, false)
        {
        }

        public HardCodedModes(int voutExponent, bool useIEEEHalfFloat)
        {
            VoutExponentValue = voutExponent;
            _useIEEEHalfFloat = useIEEEHalfFloat;
        }

        public int VoutExponentValue { get; set; }

        public FieldValuePair.eVoutFormat VoltageFormat { get { return FieldValuePair.eVoutFormat.Linear16; } }
        public IPageRef PageRef { get { return default(IPageRef); } }
        public float VoutValue { get { return default(float); } }
        public CltObderen2978MfrConfigDataValue.eDacMode DacMode { get { return default(CltObderen2978MfrConfigDataValue.eDacMode); } }
        public bool Is388xDevice { get { return default(bool); } }
        public IMfrAndRev MfrAndRev { get { return new MfrAndRev(MfrType); } }
        public string ChipName { get { return string.Empty; } }
        public string PageName { get { return string.Empty; } }
        public string ChipNameWithoutAddress { get { return string.Empty; } }
        public double VoutScaleFactor { get { return 1d; } }
        public double TotalVoutScaleFactor { get { return 1d; } }
        public string VoutDisplayUnit { get { return "V"; } }
        public double VoutOffsetValue { get { return default(double); } }
        public double IoutScaleFactor { get { return 1d; } }
        public double IoutOffsetValue { get { return default(double); } }
        public double ADCVRef { get { return 1d; } }
        public string ADCUnitName { get { return string.Empty; } }
        public eSenseType ADCSenseType { get { return default(eSenseType); } }
        public bool ADCEnablePolling { get { return default(bool); } }
        public double HSRSenseValue { get; set; } = 1d;
        public double HSRSense1Value { get; set; } = 1d;
        public double HSRSense2Value { get; set; } = 1d;
        public double HS_K1RtnsScaleFactor { get; set; } = 1d;
        public double HS_K2DrnsScaleFactor { get; set; } = 1d;
        public double MonitorRSenseValue { get; set; } = 1d;
        public double HS_VfsOut { get { return 1d; } }
        public double HS_TelemetryVfsOut { get { return 1d; } }
        public double HS_VGpioScale { get { return 1d; } }
        public double HS_VGpioOffset { get { return default(double); } }
        public double HS_tConversion { get { return default(double); } }
        public int OBDEREN4284_ADC_Resolution { get { return default(int); } }
        public Obderen4282IlimAdjustRegModel.eGpioMode HS_GpioMode { get { return default(Obderen4282IlimAdjustRegModel.eGpioMode); } }
        public double HS_Gpio2ScaleFactor { get { return 1d; } }
        public double HS_Gpio2OffsetValue { get { return default(double); } }
        public double HS_Gpio3ScaleFactor { get { return 1d; } }
        public double HS_Gpio3OffsetValue { get { return default(double); } }
        public double Obderen2970_Ch0AScaleFactor { get { return 1d; } }
        public double Obderen2970_Ch0BScaleFactor { get { return 1d; } }
        public double Obderen2970_Ch1AScaleFactor { get { return 1d; } }
        public double Obderen2970_Ch1BScaleFactor { get { return 1d; } }
        public double Obderen2970_Ch0AOffsetFactor { get { return default(double); } }
        public double Obderen2970_Ch0BOffsetFactor { get { return default(double); } }
        public double Obderen2970_Ch1AOffsetFactor { get { return default(double); } }
        public double Obderen2970_Ch1BOffsetFactor { get { return default(double); } }
        public string Obderen2970_Ch0AUnitName { get { return string.Empty; } }
        public string Obderen2970_Ch0BUnitName { get { return string.Empty; } }
        public string Obderen2970_Ch1AUnitName { get { return string.Empty; } }
        public string Obderen2970_Ch1BUnitName { get { return string.Empty; } }
        public string Obderen7841_IinUnitName { get { return string.Empty; } }
        public double Obderen7841_IinScaleFactor { get { return 1d; } }
        public double Obderen7841_IinOffsetValue { get { return default(double); } }
        public string Obderen7841_IoutUnitName { get { return string.Empty; } }
        public double Obderen7841_IoutScaleFactor { get { return 1d; } }
        public double Obderen7841_IoutOffsetValue { get { return default(double); } }
        public eHSMeterModeIntegrates HsMeterModeIntegrates { get { return default(eHSMeterModeIntegrates); } }
        public IChipInfo GetChipInfo { get { return this; } }
        public string AdcUnit { get { return string.Empty; } }
        public bool HasCustomScaling { get { return default(bool); } }
        public bool HS_UseDrnsForPower { get { return default(bool); } }
        public double HS_KPowerScaleFactor { get { return 1d; } }
        public FieldValuePair GetFieldValuePair(string name)
        {
            return null;
        }
        public bool ValidateRegChange(IChip chip, FieldValuePair fvp)
        {
            return true;
        }
        public double HS_VRange { get { return 1d; } }
        public eFloatingPointRepresentation GetFloatingPointRepresentation(CltPmbusCommand command)
        {
            return _useIEEEHalfFloat ? eFloatingPointRepresentation.IEEEHalfFloatFormat : eFloatingPointRepresentation.LinearFormats;
        }
        public eFloatingPointRepresentation GetFloatingPointRepresentation(PmBusDataValue.eDataType dataType)
        {
            return _useIEEEHalfFloat ? eFloatingPointRepresentation.IEEEHalfFloatFormat : eFloatingPointRepresentation.LinearFormats;
        }
        public float IOutScaleValue { get { return 1f; } }
        public bool ILimitUsesHighRangeObderen388x { get { return default(bool); } }
        public bool UltraLowDCRMode { get { return default(bool); } }
        public string IoutScaleCommandName { get { return string.Empty; } }
        public eMfrType MfrType { get { return eMfrType.None; } }
        public eDeviceAbility DeviceAbility { get { return default(eDeviceAbility); } }
        public int VoutModeExponent { get { return VoutExponentValue; } }
        public double ImplicitVoutScale { get { return 1d; } }
        public bool IsStandardPmbusDevice { get { return true; } }
        public bool HasUserDataCrcScratchpad { get { return default(bool); } }
        public eObderen2978Rev SingleSupportedObderen2978Rev { get { return default(eObderen2978Rev); } }
        public eObderen2974Rev SingleSupportedObderen2974Rev { get { return default(eObderen2974Rev); } }
        public eFenvanixRev SingleSupportedFenvanixRev { get { return default(eFenvanixRev); } }
        public bool HasValidPmbusCapability { get { return default(bool); } }
        public byte ProgrammingSocketAddressForChipType { get { return default(byte); } }
        public bool Temp1IsGlobal { get { return default(bool); } }
        public bool Is388x { get { return default(bool); } }
        public bool IsLT717x { get { return default(bool); } }
        public bool IsLT718x { get { return default(bool); } }
        public bool Is293x { get { return default(bool); } }
        public bool SupportsProgrammableBaseAddress { get { return default(bool); } }
        public bool IsBlockProgrammable { get { return default(bool); } }
        public bool Is297x { get { return default(bool); } }
        public bool Is880x { get { return default(bool); } }
        public bool Is2971Flavor { get { return default(bool); } }
        public bool IsDerivedFrom2972 { get { return default(bool); } }
        public bool IsDerivedFrom3888 { get { return default(bool); } }
        public bool Is2978Equivalent { get { return default(bool); } }
        public bool IsMultiphaseAvailable { get { return default(bool); } }
        public bool ClearFaultsIsPaged { get { return default(bool); } }
        public bool HasChannelAddress { get { return default(bool); } }
        public int NumChans { get { return default(int); } }
        public bool HasRampControl { get { return default(bool); } }
        public bool HasReadIOut { get { return default(bool); } }
        public bool HasReadIIN { get { return default(bool); } }
        public bool HasExternalTemp { get { return default(bool); } }
        public bool SupportsPage { get { return default(bool); } }
        public bool ChipModelDefinedTelem { get { return default(bool); } }
        public bool PingCanNack { get { return default(bool); } }
        public bool SupportsClearFaults { get { return default(bool); } }
        public bool SupportsReboot { get { return default(bool); } }
        public bool SupportsClearPeaks { get { return default(bool); } }
        public bool SupportsOperation { get { return default(bool); } }
        public bool SupportsPmbusSequencing { get { return default(bool); } }
        public bool UsesChipModel { get { return default(bool); } }
        public bool VoutRangeIsGlobal { get { return default(bool); } }
        public bool IsGxVoltageMode { get { return default(bool); } }
        public bool ForceOneFrequencyMaster { get { return default(bool); } }
        public bool IsG2X { get { return default(bool); } }
        public bool HasChipTemp { get { return default(bool); } }
        public bool HasVin { get { return default(bool); } }
        public bool HasVout { get { return default(bool); } }
        public bool IsMultiChipAssembly { get { return default(bool); } }
        public bool OemFilesSupported { get { return default(bool); } }
        public bool HasNvm { get { return default(bool); } }
        public bool HasDac { get { return default(bool); } }
        public byte GlobalAddressForChipType { get { return default(byte); } }
        public bool IsProgrammableHotswap { get { return default(bool); } }
        public bool IsProgrammableBusMux { get { return default(bool); } }
        public bool SupportsGroupOperation { get { return default(bool); } }
        public bool SupportsMargin { get { return default(bool); } }
        public bool SupportsPseudoMarginViaVoutCommand { get { return default(bool); } }
        public bool SupportsSequencedOff { get { return default(bool); } }
        public bool SupportsImmediateOff { get { return default(bool); } }
        public bool SupportsInSystemProgramming { get { return default(bool); } }
        public bool SupportsMfrTelemetry { get { return default(bool); } }
        public bool NetlistAnalysisSupported { get { return default(bool); } }
        public bool SupportsPSMFaultSharing { get { return default(bool); } }
        public bool Is3884BasedModule { get { return default(bool); } }
        public bool Is4283_or_4 { get { return default(bool); } }
        public eObderen2978Rev Obderen2978Rev { get { return default(eObderen2978Rev); } }
        public eFenvanixRev FenvanixRev { get { return default(eFenvanixRev); } }
        public bool PmBusDeviceHasStatusIoutPout { get { return default(bool); } }
        public bool HasDiscreteILimitChoices { get { return default(bool); } }
        public bool Is293xDevice { get { return default(bool); } }
        public eObderen2974Rev Obderen2974Rev { get { return default(eObderen2974Rev); } }
        public bool Is4284slash3 { get { return default(bool); } }
        public bool Is2937 { get { return default(bool); } }
        public bool IsADM127x { get { return default(bool); } }
        public string ModelName { get { return string.Empty; } }
        public bool HasDashboard { get { return default(bool); } }
        public bool HasReadVoutCurrent { get { return default(bool); } }
        public bool IsIntolerantToDC1613BlockRead { get { return default(bool); } }
        public bool MfrTelemetryIncludes(string pmbusCommand)
        {
            return false;
        }
        public bool CommandPlusCapable { get { return default(bool); } }
        public bool PagePlusCapable { get { return default(bool); } }
        public byte CommandPlusCommandCode { get { return default(byte); } }
        public byte DataPlus0CommandCode { get { return default(byte); } }
        public byte DataPlus1CommandCode { get { return default(byte); } }
    }
}
