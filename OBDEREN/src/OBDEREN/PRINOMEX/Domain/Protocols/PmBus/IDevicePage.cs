using System;
using System.Collections.Generic;
using System.Linq;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Represents a PMBUS device page (atomic unit that can talk to USB bus).
    /// This interface is a virtual superset of individual interfaces (NOT Composition), which are consistent with PMBUS spec
    /// including the global and device-relative tables
    /// </summary>
    public interface IDevicePage : IPmbusDevicePage, IPmbusDeviceStaticData, IPmbusChannelStaticData, IPmbusDeviceCommands, IPmbusStatus, IPmbusFaults, IPmbusMfrObderen2978, ILeaf, IRegisterHolder, IPageStructurePersistence
    {
        //devicePage Pseudo Commands from IProjectItem
        string Name { get; set; }
        /// <summary>
        /// Fixed internal name, separate from the editable Name.
        /// </summary>
        string InternalName { get; }
        IProjectHierarchy Hierarchy { get; set; }
        IPmbusDevicePage WorkingConfig { get; }
        bool Dirty { get; }



        //From IDevicePage
        IPageRef PageRef { get; }
        /// <summary>
        /// Working modes used to interpret the page's field values.
        /// </summary>
        FieldValuePair.IWorkingModes WorkingModes { get; }
        bool AnyFaults { get; }
        IChip Chip { get; }
        IPmbusTransport Transport { get; }
        /// <summary>
        /// Reads the page's status from the chip into STATUS_WORD.
        /// </summary>
        void ReadStateFromDevice();
        bool AnyWarns { get; }
        bool FailOnNack { get; set; }
        bool RetryOnNack { get; set; }


        //From Dc1613
        double VoutScaleFactor { get; set; }
        double VoutScaleSqFactor { get; set; }
        double VoutOffsetValue { get; set; }
        double IoutScaleFactor { get; set; }
        double IoutOffsetValue { get; set; }
        /// <summary>
        /// Used with SlaveToMasterSharingRatio when CalculateReadTotalIOut derives the total output
        /// current.
        /// </summary>
        int NumSlavePhases { get; set; }
        float SlaveToMasterSharingRatio { get; set; }
        bool CalculateReadTotalIOut { get; set; }
        /// <summary>
        /// Time of the last telemetry read, set through SetLastReadTime.
        /// </summary>
        DateTime LastReadTime { get; }
        double ADCVRef { get; set; }
        string ADCUnitName { get; set; }
        eSenseType ADCSenseType { get; set; }
        bool ADCEnablePolling { get; set; }
        bool EnableMuxSeg { get; set; }

        /// <summary>
        /// No .Proj SAVE.  This is in here so that we can ignore and DISABLE writing of NVM over a sequence.
        /// It's basically indefinitely DISABLED writing when set.
        /// This is used because some customers talk to the Analog peripherals in board programming sequences
        /// and we have no insight but we still want to be able (if the input .DC1613 is set) to disable an NVM
        /// write on a given channel at a time where we know we want to disable it.
        /// </summary>
        bool IgnoreInBoardBringUpSequence { get; set; }

        void WriteAll();
        /// <summary>
        /// Appends the values read to paramData; pollFilter limits which commands are read.
        /// </summary>
        bool ReadPagedTelemtryLoopDataFromDevice(PollFilter pollFilter, List<ParamData> paramData);
        bool ReadGlobalTelemtryLoopDataFromDevice(PollFilter pollFilter, List<ParamData> paramData);
        bool ReadPagedFromDevice();
        void WritePagedToDevice();
        void InvalidateStatus();
        List<PagePropertyBag.FieldValueCompare> VerifyPagedValues();
        List<PagePropertyBag.FieldValueCompare> VerifyPagedValues(RegValue[] regValues);
        List<PagePropertyBag.FieldValueCompare> VerifyGlobalValues();
        List<PagePropertyBag.FieldValueCompare> VerifyGlobalValues(RegValue[] regValues);
        /// <summary>
        /// writeOnChangeOnly skips the bus write when the cached value already matches.
        /// </summary>
        void WriteFVP(FieldValuePair pair, bool writeOnChangeOnly);
        void EEInit();
        /// <summary>
        /// Updates the last-written cache so later change-only writes compare against this value.
        /// </summary>
        void SetCachedWriteValue(FieldValuePair fvp, PmBusDataValue dv);
        void CheckForWarnings(List<IRegisterWarn> warnings);
        /// <summary>
        /// Recomputes the page's addresses, for example after the chip's address changes.
        /// </summary>
        void UpdatePagedAddresses();

        /// <summary>
        /// Reads a command through PAGE_PLUS, so no separate PAGE write is needed.
        /// </summary>
        PmBusDataValue PagePlusRead(CltPmbusCommand pmbusCommand);
        PmBusDataValue SMBAlertMaskRead(CltPmbusCommand pmbusCommand);
        /// <summary>
        /// Updates the SMBALERT mask for one command.
        /// </summary>
        void SMBAlertMaskWrite(CltPmbusCommand pmbusCommand, byte mask);
        void UpdateSystemLevelPseudoCommands(List<ParamData> paramData, bool UpdatePlotHistory, double? timeValue);
        void UpdatePseudoCommands(List<ParamData> paramData, bool updatePlotHistory, double? timeValue);
        void SetStatusKnown(bool b);
        void SetLastReadTime(DateTime now);
        void ClearFVP(FieldValuePair fvp);
        void ConnectDac(bool connect);
    }
}
