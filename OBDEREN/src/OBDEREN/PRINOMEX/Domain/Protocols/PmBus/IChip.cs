/*
 * Declares a chip in the project model: it joins the PMBus chip, leaf, page-holder and
 * register-holder contracts with user-editable naming, sense-resistor and scaling data, connection
 * and status flags, and operations between model and device such as reading and writing globals,
 * verifying values, fault log handling and STORE or RESTORE commands. It also carries its
 * Transport and a back-reference to its Hierarchy.
 */
using System.Collections.Generic;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IChip : IPmbusChip, ILeaf, IDevicePageHolder, IRegisterHolder
    {
        string NameWithoutAddress { get; }
        IProjectHierarchy Hierarchy { get; set; }
        string Name { get; set; }
        double HS_PowerRSenseValue { get; set; }
        double HS_RSense1Value { get; set; }
        double HS_RSense2Value { get; set; }
        double MonitorRSenseValue { get; set; }
        /// <summary>
        /// Item0 through Item3 each have the same trio of scale factor, offset factor and unit
        /// name, mirrored in IChipStructurePersistence, so adding an item means adding all three in
        /// both places.
        /// </summary>
        double Item0ScaleFactor { get; set; }
        double Item0OffsetFactor { get; set; }
        string Item0UnitName { get; set; }
        double Item1ScaleFactor { get; set; }
        double Item1OffsetFactor { get; set; }
        string Item1UnitName { get; set; }
        double Item2ScaleFactor { get; set; }
        double Item2OffsetFactor { get; set; }
        string Item2UnitName { get; set; }
        double Item3ScaleFactor { get; set; }
        double Item3OffsetFactor { get; set; }
        string Item3UnitName { get; set; }
        double Gpio2ScaleFactor { get; set; }
        double Gpio2OffsetValue { get; set; }
        double Gpio3ScaleFactor { get; set; }
        double Gpio3OffsetValue { get; set; }
        bool EnablePolling { get; set; }
        bool EnableCommunication { get; set; }
        string MuxChan { get; set; }
        IPmbusTransport Transport { get; set; }
        bool Found { get; set; }
        bool Online { get; set; }
        bool Dirty { get; }
        bool AnyFaults { get; }
        bool AllWritesLocked { get; }
        int NumRailsFound { get; }
        bool AllOutputsOn { get; }
        bool StatusIsKnown { get; }
        bool AnyWarns { get; }
        bool RemoteDeviceIsPecEnabled { get; }
        object PropertyModel { get; }
        eMfrType DeviceType { get; }
        IChipInfo GetChipInfo { get; }
        IMfrAndRev MfrAndRev { get; }
        string CustomerPartNumber { get; set; }
        string CustomerReferenceDesignator { get; set; }
        string CustomerComment { get; set; }
        bool IsTestBench { get; set; }
        bool FaultLogPresent { get; }
        TemporaryConnection UsingTemporaryConnection { get; }
        bool AllOutputsOff { get; }
        List<bool> AdcChans { get; }
        int ModuleIndex { get; set; }
        int SubModuleIndex { get; set; }
        IDevicePage MostRecentUpdatedPage { get; }
        bool Obderen2937NotSequencedOff { get; }
        bool Obderen2937NotSpZero { get; }
        bool ShouldShow { get; }
        double HS_K1RtnsScaleFactor { get; set; }

        double HS_K2DrnsScaleFactor { get; set; }
        

        string GetInternalNameWithoutAddress(bool useUNumber);
        void SetUNumber(int uNumber);
        void ReadPecEnabledFromDevice();
        void SyncTransportToDevicePecEnabled();
        void ReadGlobalFromDevice();
        void WriteGlobalToDevice();
        void Change7BitAddress(byte sevenBitAddress);
        void InvalidateStatus();
        /// <summary>
        /// Two overloads: one with no input and one taking a RegValue array; both return field
        /// comparisons as a list for the caller to inspect.
        /// </summary>
        List<PagePropertyBag.FieldValueCompare> VerifyGlobalValues();
        List<PagePropertyBag.FieldValueCompare> VerifyGlobalValues(RegValue[] regValues);
        void InvalidateLastWrittenCache();
        void MarkUpdateCacheWritesAsNeeded();
        void UpdateCacheWritesIfNeeded();
        /// <summary>
        /// Builds an IMfrFaultLogReadResult from a byte array; ReadOK, TimedOut and WarningMessage
        /// on the result report how the read went.
        /// </summary>
        IMfrFaultLogReadResult ReadFaultLog(byte[] data);
        /// <summary>
        /// Ties the contract to the VisualHint SmartPropertyGrid control, as RefreshGrid also does.
        /// </summary>
        void PopulatePropGrid(PropertyGrid grid, string selectedCategory, string filter, bool telemetryOnly);
        /// <summary>
        /// Declared with and without waitUntilComplete; the BEGIN_ and WAIT_..._COMPLETE members
        /// below declare start and wait as separate steps, which a caller issues in that order for
        /// the same chip.
        /// </summary>
        void STORE_USER_ALL();
        void STORE_USER_ALL(bool waitUntilComplete);
        void RESTORE_USER_ALL();
        void RESTORE_USER_ALL(bool waitUntilComplete);
        void CLEAR_FAULTS();
        void RefreshGrid(PropertyGrid p);
        void CheckForWarnings(List<IRegisterWarn> warnings);
        bool CheckId();
        IDc590Device GetDc590();
        int GetUNumber();
        void MarkClean();
        void ChangeMfrAndRev(IMfrAndRev mfrAndRev);

        void BEGIN_STORE_USER_ALL();
        void WAIT_STORE_USER_ALL_COMPLETE();

        void BEGIN_RESTORE_USER_ALL();
        void WAIT_RESTORE_USER_ALL_COMPLETE();

        /// <summary>
        /// Setter counterpart of AdcChans, taking one bool per entry.
        /// </summary>
        void SetADCMonitorChannels(List<bool> adcChans);
        void SetStatusKnown(bool b);
        void RebootChip();
        void UpdateMfrTelemetryValues(List<ParamData> paramData);

        void CLEAR_FAULT_LOG();
        void CLEAR_PEAKS();
    }
}
