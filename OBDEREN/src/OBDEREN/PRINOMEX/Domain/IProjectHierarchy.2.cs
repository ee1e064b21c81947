/*
 * Declares the project-wide model: it holds chips, groups and device pages, adds, removes and
 * finds chips by id or number, rebuilds or merges from a persisted hierarchy, offers the next free
 * chip definition, and answers aggregate Any, All and Num queries. Access can be serialized
 * through Locker, CommsLocker or the disposable locks, and the transport comes from GetTransport.
 */
using System;
using System.Collections.Generic;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.Domain
{
    public interface IProjectHierarchy : ILeaf
    {
        string Name { get; set; }
        void SaveAll();
        void AddChip(IChip chip);
        void RemoveChip(IChip chip);
        ChipDef NextAvailableChipDef();
        /// <summary>
        /// Takes 7-bit addresses the caller wants kept out of the returned definition; the
        /// parameterless overload takes no such list.
        /// </summary>
        ChipDef NextAvailableChipDef(List<byte> sevenBitAddressesToAvoid);
        PowerDependencyGraph GetPowerDependencyGraph();

        eGroupBy GroupBy { get; set; }
        IEnumerable<IChip> AllUserVisibleChips { get; }
        IEnumerable<IChip> AllUserVisibleSimpleModeChips { get; }
        IEnumerable<IChip> AllChips { get; }
        IEnumerable<IGroup> AllGroups { get; }
        IEnumerable<IProjectItem> AllProjectItems { get; }
        bool AnyOnline { get; }
        object Locker { get; }
        object CommsLocker { get; }
        bool AnyFound { get; }
        bool AnyDirty { get; }
        int NumChipsFound { get; }
        int NumChips { get; }
        int NumRailsFound { get; }
        bool AllOnline { get; }
        bool AllFound { get; }
        bool AllStatusKnown { get; }
        bool AnyFaults { get; }
        bool AllOutputsOn { get; }
        bool CachedWritesNeedUpdate { get; }
        bool AnyWarns { get; }
        int NumRails { get; }
        IDevicePage FirstDevicePage { get; }
        IChip FirstChip { get; }
        void RebuildFrom(IPersistedProjectHierarchy hierarchy);
        /// <summary>
        /// Unlike RebuildFrom, it takes an eraseExisting flag, a list of desired addresses and
        /// forceHierarchyAddresses, which let the caller control what happens to existing chips and
        /// which addresses incoming ones get.
        /// </summary>
        void AddFrom(IPersistedProjectHierarchy hierarchy, bool eraseExisting, List<byte> desiredAddresses, bool forceHierarchyAddresses);
        void SetOnline(bool value);
        int CompareChipIds(Guid chip1, Guid chip2);
        IPmbusTransport GetTransport();
        void MarkAllChipsCachedWritesUpdateAsNeeded();
        IChip GetChip(Guid chipId);
        void ClearStatusKnown();
        /// <summary>
        /// Returned as IDisposable, so callers hold the lock in a using block and release it on
        /// Dispose; the WithComms members return a lock whose type, nested in ProjectHierarchy,
        /// names both hierarchy and transport, and GetDisposableLockWithComms takes either a
        /// connect flag or a timeout in milliseconds.
        /// </summary>
        IDisposable DisposableLock { get; }
        bool IsMixedSystem { get; }
        IGroup FirstGroup { get; }
        bool AnyFaultLogsPresent { get; }
        List<IGroup> AllModuleGroups { get; }
        bool AllOutputsOff { get; }
        bool BaseAddressesSuportISP { get; }
        bool AnyUnsupportedInSystemProgramming { get; }
        int NumUserVisibleChips { get; }

        int NumUnumberChips { get; }

        bool AnyObderen2937sNotSequencedOff { get; }

        bool AnyChipSupportsPmBusSequencing { get; }
        bool AnyObderen2937sNotSpZero { get; }

        ProjectHierarchy.HierarchyAndTransportDisposableLock DisposableLockWithComms { get; }
        IDisposable GetDisposableLockWithComms(bool connectPredicate);
        ProjectHierarchy.HierarchyAndTransportDisposableLock GetDisposableLockWithComms(int iTimeoutMs);
        int NumProjectItems { get; }
        IEnumerable<IChip> AllUnumberChips { get; }
        bool AnyPowerTreeDependencyGroups { get; }

        bool AnyOfChipType(eMfrType chipType);

        
        bool AnyChipIs388x();
        /// <summary>
        /// Takes a corrected number, whereas GetChipByInternalUNumber takes an internal one; keep
        /// the two kinds of number apart when calling.
        /// </summary>
        IChip GetChipByNumber(int correctedUNum);
        bool AnyChipIsObderen297x();
        void AddGroup(IGroup group);
        IGroup GetPageGroup(IDevicePage devicePage);
        IGroup GetChipGroup(IChip chip);
        List<IChip> GetChipsWithFaultLogs();
        bool AnyChipSupportsReboot();
        bool AnyChipSupportsClearPeaks();
        bool AnyChipSupportsOperation();
        int GetChipUNumber(IChip chip);
        
        IChip GetChipByInternalUNumber(int internalUNumber);
        bool AnyChipHasNVM();
        bool AnyChipSupportsGroupOperation();
        bool AnyChipSupportsMargin();
        bool AnyChipSupportsFaultLog();
        bool AnyChipSupportsSequencedOff();
        bool AnyChipSupportsImmediateOff();
        bool AnyProgrammableBusMuxes();
        void RemoveGroup(IGroup group);
        void VoutRepresentationChanged();
        List<List<IDevicePage>> PowerDependencyGroups { get; }
        bool AnyChipSupportsPSMFaultSharing { get; }
        /// <summary>
        /// The nullable byte lets the result be null, so callers must handle the case with no
        /// common address.
        /// </summary>
        byte? GetCommonBaseAddress(bool managers);
        void ConnectAllPropbagsToModels();

        string MaxRailLetter();
    }
}
