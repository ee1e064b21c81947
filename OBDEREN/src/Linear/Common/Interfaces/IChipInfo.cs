/*
 * Describes a chip's capabilities as read-only values: family membership tests, supported PMBus
 * commands and telemetry, addresses, channel count and revision data. Callers branch on these
 * answers instead of on the chip model. Every implementer must answer every member, including the
 * command-plus codes inherited from ICommandPlusCapability.
 */
namespace Linear.Common.Interfaces
{
    public interface IChipInfo : ICommandPlusCapability
    {
        string IoutScaleCommandName { get; }
        eMfrType MfrType { get; }
        eDeviceAbility DeviceAbility { get; }
        int VoutModeExponent { get; }
        double ImplicitVoutScale { get; }
        bool IsStandardPmbusDevice { get; }
        bool HasUserDataCrcScratchpad { get; }
        /// <summary>
        /// These SingleSupported revision properties are separate members from Obderen2978Rev,
        /// Obderen2974Rev and FenvanixRev declared further down, so an implementer supplies both
        /// sets.
        /// </summary>
        eObderen2978Rev SingleSupportedObderen2978Rev { get; }
        eObderen2974Rev SingleSupportedObderen2974Rev { get; }
        eFenvanixRev SingleSupportedFenvanixRev { get; }
        bool HasValidPmbusCapability { get; }
        /// <summary>
        /// Both this and GlobalAddressForChipType return a byte address chosen per chip type.
        /// </summary>
        byte ProgrammingSocketAddressForChipType { get; }
        bool Temp1IsGlobal { get; }
        bool Is388x { get; }
        bool IsLT717x { get; }
        bool IsLT718x { get; }
        bool Is293x { get; }
        bool SupportsProgrammableBaseAddress { get; }
        bool IsBlockProgrammable { get; }
        bool Is297x { get; }
        bool Is880x { get; }
        bool Is2971Flavor { get; }
        bool IsDerivedFrom2972 { get; }
        bool IsDerivedFrom3888 { get; }
        bool Is2978Equivalent { get; }
        bool IsMultiphaseAvailable { get; }
        bool ClearFaultsIsPaged { get; }
        bool HasChannelAddress { get; }
        int NumChans { get; }
        bool HasRampControl { get; }
        bool HasReadIOut { get; }
        bool HasReadIIN { get; }
        bool HasExternalTemp { get; }
        bool SupportsPage { get; }
        bool ChipModelDefinedTelem { get; }
        bool PingCanNack { get; }
        bool SupportsClearFaults { get; }
        bool SupportsReboot { get; }
        bool SupportsClearPeaks { get; }
        bool SupportsOperation { get; }
        bool SupportsPmbusSequencing { get; }
        bool UsesChipModel { get; }
        bool VoutRangeIsGlobal { get; }
        bool IsGxVoltageMode { get; }
        bool ForceOneFrequencyMaster { get; }
        bool IsG2X { get; }
        bool HasChipTemp { get; }
        bool HasVin { get; }
        bool HasVout { get; }
        bool IsMultiChipAssembly { get; }
        bool OemFilesSupported { get; }
        bool HasNvm { get; }
        bool HasDac { get; }
        byte GlobalAddressForChipType { get; }
        bool IsProgrammableHotswap { get; }
        bool IsProgrammableBusMux { get; }
        bool SupportsGroupOperation { get; }
        bool SupportsMargin { get; }
        bool SupportsPseudoMarginViaVoutCommand { get; }
        bool SupportsSequencedOff { get; }
        bool SupportsImmediateOff { get; }
        bool SupportsInSystemProgramming { get; }
        bool SupportsMfrTelemetry { get; }
        bool NetlistAnalysisSupported { get; }
        bool SupportsPSMFaultSharing { get; }
        bool Is3884BasedModule { get; }
        bool Is4283_or_4 { get; }
        eObderen2978Rev Obderen2978Rev { get; }
        eFenvanixRev FenvanixRev { get; }
        bool PmBusDeviceHasStatusIoutPout { get; }
        /// <summary>
        /// Is388xDevice is a separate member from Is388x, and Is293xDevice is separate from Is293x.
        /// Each implementation answers them independently.
        /// </summary>
        bool Is388xDevice { get; }
        bool HasDiscreteILimitChoices { get; }
        bool Is293xDevice { get; }
        /// <summary>
        /// Bundles a manufacturer type with revision data. MfrType and Is2971Flavor also appear
        /// directly on this interface.
        /// </summary>
        IMfrAndRev MfrAndRev { get; }
        eObderen2974Rev Obderen2974Rev { get; }
        bool Is4284slash3 { get; }
        bool Is2937 { get; }
        bool IsADM127x { get; }
        string ModelName { get; }
        bool HasDashboard { get; }
        bool HasReadVoutCurrent { get; }
        bool IsIntolerantToDC1613BlockRead { get; }
        /// <summary>
        /// This is the only method here. It takes a PMBus command name as a string, the same
        /// signature ICustomCommands declares.
        /// </summary>
        bool MfrTelemetryIncludes(string pmbusCommand);
    }
}
