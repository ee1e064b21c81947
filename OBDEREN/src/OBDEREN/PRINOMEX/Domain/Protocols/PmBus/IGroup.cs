/*
 * Declares a group of chips, nested groups and pages, with aggregate queries such as AllChips,
 * AllGroupsRecursive and the Any and All status flags, and commands that act on the group.
 */
using System.Collections.Generic;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IGroup : ILeaf
    {
        /// <summary>
        /// Chips, Groups and Pages are mutable lists of direct members, while AllChips and
        /// AllDevicePages are IEnumerable, so only the direct lists can be edited through this
        /// contract.
        /// </summary>
        List<IChip> Chips { get; }
        List<IGroup> Groups { get; }
        List<IDevicePage> Pages { get; }
        
        //From IProject Item
        
        string Name { get; set; }
        IProjectHierarchy Hierarchy { get; set; }

        //From IGroup

        bool AllOnline { get; }
        bool AllFound { get; }
        bool AllStatusKnown { get; }
        bool AnyFaults { get; }
        bool AllOutputsOn { get; }
        bool AnyWarns { get; }
        IEnumerable<IChip> AllChips { get; }
        IDevicePage FirstDevicePage { get; }
        IEnumerable<IDevicePage> AllDevicePages { get; }
        int NumTotalDevicePages { get; }
        bool AnyOnline { get; }
        bool AnyFound { get; }
        bool AnyDirty { get; }
        IChip FirstChip { get; }
        eGroupType GroupType { get; }
        List<IGroup> AllGroupsRecursive { get; }
        IEnumerable<IDevicePage> AllUserVisibleDevicePages { get; }
        IEnumerable<IChip> AllUserVisibleChips { get; }
        bool AllEnabledPolling { get; }
        bool AnyEnablePolling { get; }
        bool AnyShouldShow { get; }

        void SetOnline(bool value);
        void InvalidateStatus();
        void InvalidateLastWrittenCache();
        bool ContainsChipDirectly(IChip chip);
        void RemoveChip(IChip chip);
        void Clear();
        void UpdateGroupLevelPseudoCommands(List<ParamData> paramData, bool updatePlotHistory, double? timeValue);
    }
}
