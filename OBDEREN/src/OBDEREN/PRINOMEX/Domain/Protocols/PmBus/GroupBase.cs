/*
 * Models a group node in a PMBus device tree that holds direct chips, nested subgroups and device
 * pages, and rolls chip status up to the group. Most status queries walk allUserVisibleChips,
 * which recurses depth-first through subgroups before this group's own chips and filters by
 * ShouldShow and the polling or offline-display preference; allChips does the same recursion
 * without filtering. The recursion casts every subgroup to GroupBase. The hierarchy reference
 * reaches chips both through the Hierarchy setter and through AddChip. SetOnline stores a flag
 * that AllOnline and AllFound fall back on when the group has no direct chips, and
 * updatePlotHistory records values through a shared parameter data manager into a caller-supplied
 * list.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using PRINOMEX.Domain;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The base group...
    /// </summary>
    [Serializable]
    public class GroupBase : TaggedLeaf, IGroup
    {
        #region Fields
        /// <summary>
        /// Chips, Groups and Pages return these lists live, so callers can change them directly; a
        /// chip added through Chips.Add does not get the Hierarchy assignment that AddChip
        /// performs.
        /// </summary>
        protected List<IChip> _chips;
        protected List<IGroup> _groups;
        protected List<IDevicePage> _pages;
        protected eGroupType _groupType;

        /// <summary>
        /// Fallback answer for AllOnline and AllFound when this group has no direct chips; only
        /// SetOnline writes it, and it is false until then.
        /// </summary>
        private bool _hierarchyOnline;

        private bool _cachedWritesNeedUpdate = true;

        /// <summary>
        /// The Hierarchy setter pushes this to every nested chip and AddChip gives it to each new
        /// chip, so a chip ends up with the current hierarchy whichever of the two happens first.
        /// </summary>
        private IProjectHierarchy _projectHierarchy;

        private string _name;

        #endregion

        #region Constructor
        /// <summary>
        /// The constructor is protected, so instances come from derived types; the lists start
        /// empty and Name starts as an empty string rather than null.
        /// </summary>
        protected GroupBase(eGroupType groupType)
        {
            _chips = new List<IChip>();
            _groups = new List<IGroup>();
            _pages = new List<IDevicePage>();

            _name = "";
            _groupType = groupType;
        }
        #endregion

        #region IGroup implementation

        /// <summary>
        /// Yields direct subgroups first, then the direct chips that pass the filter, then the
        /// direct pages; nested contents are left for the subgroups to yield. A chip passes only if
        /// ShouldShow is set, it is not a test bench, and polling or the offline preference is on;
        /// for example, a chip with polling off appears only while DisplayOfflineDevices is true.
        /// </summary>
        public override IEnumerable<ILeaf> ChildLeaves
        {
            get
            {
                foreach (var c in _groups)
                {
                    yield return c;
                }

                foreach (var c in _chips)
                {
                    if (c.ShouldShow 
                        && !c.IsTestBench 
                        && (c.EnablePolling || AppPreferences.Instance.DisplayOfflineDevices))
                    {
                        yield return c;
                    }
                }

                foreach (var p in _pages)
                {
                    yield return p;
                }
            }
        }

        /// <summary>
        /// A snapshot of ChildLeaves is built on every read, so the filter and preference are
        /// evaluated again each time, and an array already returned does not change when the lists
        /// do.
        /// </summary>
        public ILeaf[] Children
        {
            get
            {
                var theList = new List<ILeaf>();
                theList.AddRange(ChildLeaves);
                return theList.ToArray();
            }
        }

        public virtual List<IChip> Chips
        {
            get { return _chips; }
        }

        public virtual List<IGroup> Groups
        {
            get { return _groups; }
        }

        public virtual List<IDevicePage> Pages
        {
            get { return _pages; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// AnyOnline, AnyFound and AnyDirty scan visible chips across all nested subgroups and stop
        /// at the first match; with no visible chips they return false.
        /// </summary>
        public bool AnyOnline
        {
            get
            {
                foreach (var c in allUserVisibleChips)
                {
                    if (c.Online)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool AnyFound
        {
            get
            {
                foreach (var c in allUserVisibleChips)
                {
                    if (c.Found)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool AnyDirty
        {
            get
            {
                foreach (var c in allUserVisibleChips)
                {
                    if (c.Dirty)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Counts found chips over the visible subtree; unlike AnyFound it visits every chip
        /// instead of stopping at the first match.
        /// </summary>
        public int NumChipsFound
        {
            get 
            {
                var num = 0;
                foreach (var c in allUserVisibleChips)
                {
                    if (c.Found)
                    {
                        num++;
                    }
                }
                return num;
            }
        }

        /// <summary>
        /// Sums each visible chip's own rail count across the whole subtree; for example, chips
        /// with 2 and 3 rails give 5.
        /// </summary>
        public int NumRailsFound
        {
            get
            {
                int num = 0;
                foreach (var c in allUserVisibleChips)
                {
                    num += c.NumRailsFound;
                }
                return num;
            }
        }

        public IDevicePage FirstDevicePage
        {
            get
            {
                List<IChip> listOfChips = new List<IChip>();
                listOfChips.AddRange(allUserVisibleChips);

                if (listOfChips.Count == 0)
                {
                    return null;
                }

                //just set it to whatever the device type is, since the number of pages is shared by all
                //devices of the same device type in the project
                eMfrType myType = listOfChips[0].DeviceType;
                // Only the first visible chip is looked at; if the preference reports zero pages
                // for its device type, null is returned instead of indexing that chip's
                // DevicePages.
                if(AppPreferences.Instance.GetDeviceNumPages(myType) > 0)
                    return listOfChips[0].DevicePages[0];

                return null;

            }
        }

        /// <summary>
        /// Uses the public AllUserVisibleChips, so unlike most visible-chip queries here it also
        /// skips test-bench chips.
        /// </summary>
        public IEnumerable<IDevicePage> AllUserVisibleDevicePages
        {
            get
            {
                foreach (var chip in AllUserVisibleChips)
                {
                    foreach (var page in chip.DevicePages)
                    {
                        yield return page;
                    }
                }
            }
        }

        /// <summary>
        /// Unfiltered: yields the nested groups' pages depth-first, then the pages of every direct
        /// chip whatever its visibility, then this group's own pages. Every entry of _groups must
        /// be a GroupBase, or the cast in the loop throws InvalidCastException.
        /// </summary>
        public IEnumerable<IDevicePage> AllDevicePages
        {
            get
            {
                foreach (GroupBase group in _groups)
                {
                    foreach (var page in group.AllDevicePages)
                    {
                        yield return page;
                    }
                }

                foreach (var chip in _chips)
                {
                    foreach (var page in chip.DevicePages)
                    {
                        yield return page;
                    }
                }

                foreach (var page in _pages)
                {
                    yield return page;
                }
            }
        }

        /// <summary>
        /// Counts by materialising AllDevicePages, so every read walks the whole subtree.
        /// </summary>
        public int NumTotalDevicePages
        {
            get
            {
                List<IDevicePage> listOfPages = new List<IDevicePage>();
                listOfPages.AddRange(this.AllDevicePages);
                return listOfPages.Count;
            }
        }

        public override IProjectHierarchy Hierarchy
        {
            get{ return _projectHierarchy; }
            set
            {
                _projectHierarchy = value;
                // allChips recurses, so chips in nested subgroups receive the new hierarchy too.
                foreach (var c in allChips)
                {
                    c.Hierarchy = value;//chips need to know their hierarchy so they can get the asyncCallback and stuff for popping plots
                }
            }
        }

        /// <summary>
        /// Falls back to _hierarchyOnline only when this group has no direct chips, even if its
        /// subgroups have some. Otherwise every visible chip in the subtree must be online, and a
        /// group whose chips are all hidden returns true.
        /// </summary>
        public bool AllOnline
        {
            get
            {
                if (_chips == null || _chips.Count == 0)
                {
                    return _hierarchyOnline;
                }
                foreach (var c in allUserVisibleChips)
                {
                    if (!c.Online)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// The visible set includes chips shown only through the offline preference, so one such
        /// chip with polling off makes this false. A group with no direct chips returns true.
        /// </summary>
        public bool AllEnabledPolling
        {
            get
            {
                if (_chips == null || _chips.Count == 0)
                {
                    return true;
                }
                foreach (var c in allUserVisibleChips)
                {
                    if (!c.EnablePolling)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// A group with no direct chips returns true here too, so it counts as polling-enabled.
        /// </summary>
        public bool AnyEnablePolling
        {
            get
            {
                if (_chips == null || _chips.Count == 0)
                {
                    return true;
                }
                foreach (var c in allUserVisibleChips)
                {
                    if (c.EnablePolling)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Checks ShouldShow over the unfiltered chips, because the visible set would already have
        /// dropped the chips this asks about.
        /// </summary>
        public bool AnyShouldShow
        {
            get
            {
                if (_chips == null || _chips.Count == 0)
                {
                    return true;
                }
                foreach (var c in allChips)
                {
                    if (c.ShouldShow)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the same empty-group fallback as AllOnline.
        /// </summary>
        public bool AllFound
        {
            get
            {
                if (_chips == null || _chips.Count == 0)
                {
                    return _hierarchyOnline;
                }
                foreach (var c in allUserVisibleChips)
                {
                    if (!c.Found)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// AllStatusKnown and AllOutputsOn have no empty-group branch, so a group with no visible
        /// chips reports true.
        /// </summary>
        public bool AllStatusKnown
        {
            get
            {
                foreach (var c in allUserVisibleChips)
                {
                    if (!c.StatusIsKnown)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool AnyFaults
        {
            get
            {
                foreach (var c in allUserVisibleChips)
                {
                    if (c.AnyFaults)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool AllOutputsOn
        {
            get
            {
                foreach (var c in allUserVisibleChips)
                {
                    if (!c.AllOutputsOn)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool CachedWritesNeedUpdate
        {
            get { return _cachedWritesNeedUpdate; }
        }

        public bool AnyWarns
        {
            get
            {
                foreach (var chip in allUserVisibleChips)
                {
                    if (chip.AnyWarns)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #region gets that are things that should be included in a group
        /// <summary>
        /// Enumerator for all the chips to be shown in a group. used for passive polling. Most things with gets should use this
        /// </summary>
        public IEnumerable<IChip> AllUserVisibleChips
        {
            get
            {
                // Applies the full filter over the unfiltered recursion, so test-bench chips are
                // excluded at every depth and not only among the direct chips.
                foreach (var chip in allChips)
                {
                    if (chip.IsTestBench || !chip.ShouldShow ||
                        !(chip.EnablePolling || AppPreferences.Instance.DisplayOfflineDevices))
                    {
                        continue;
                    }
                    yield return chip;
                }
            }
        }

        /// <summary>
        /// Enumerator for all of the chips included in a group. This one isn't used in as many places.
        /// </summary>
        public IEnumerable<IChip> AllChips
        {
            get
            {
                // Public pass-through of allChips; it is deferred, so each enumeration walks the
                // lists as they are at that moment.
                foreach (var chip in allChips)
                {
                    yield return chip;
                }
            }
        }
        #endregion

        #region Raw chip enumerators
        /// <summary>
        /// dumps recurisvely all the chips
        /// </summary>
        protected IEnumerable<IChip> allChips
        {
            get
            {
                // Depth-first: the chips of each subgroup and its descendants come before those of
                // the next subgroup, and this group's direct chips come last. For example, group G
                // with subgroup S holding s1 and s2, plus direct chip g1, yields s1, s2, g1.
                foreach (GroupBase group in _groups)
                {
                    foreach (var chip in group.allChips)
                    {
                        yield return chip;
                    }
                }
                foreach (var chip in _chips)
                {
                    yield return chip;
                }
            }
        }

        /// <summary>
        /// dumps all the chips that are shown
        /// </summary>
        protected IEnumerable<IChip> allUserVisibleChips
        {
            get
            {
                // Filters by ShouldShow and by polling or the offline preference, but not by
                // IsTestBench; most status properties in this class enumerate this.
                foreach (GroupBase group in _groups)
                {
                    foreach (var chip in group.allUserVisibleChips)
                    {
                        yield return chip;
                    }
                }
                foreach (var chip in _chips)
                {
                    if (chip.ShouldShow && (chip.EnablePolling || AppPreferences.Instance.DisplayOfflineDevices))
                    {
                        yield return chip;
                    }
                }
            }
        }
        #endregion
        public IChip FirstChip
        {
            get
            {
                // Returns the first visible chip in depth-first order, so a subgroup's chip comes
                // before this group's direct chips; returns null when no chip is visible.
                foreach (var c in allUserVisibleChips)
                {
                    return c;
                }
                return null;
            }
        }

        public eGroupType GroupType
        {
            get { return _groupType; }
        }

        public List<IGroup> AllGroupsRecursive
        {
            get 
            {
                var outputs = new List<IGroup>();
                // Pre-order: each direct subgroup is followed by all of its descendants, and this
                // group is not included. For example, subgroups A (containing A1) and B give [A,
                // A1, B].
                foreach (var g in _groups)
                {
                    outputs.Add(g); 
                    outputs.AddRange(g.AllGroupsRecursive);
                }
                return outputs;
            }
        }

        #endregion

        #region Additional interface
        public bool IsModuleGroup => GroupType == eGroupType.ModuleGroup;
        #endregion

        #region Overloads from TaggedLeaf

        public override string ToString()
        {
            // For example, Name "Rail" with type ModuleGroup gives "Rail.ModuleGroup".
            return String.Format("{0}.{1}", Name, GroupType);
        }

        public override void AcceptVisitor(IVisitor visitor)
        {
            // Double dispatch: the visitor gets its group-specific callback with this instance.
            visitor.ProcessGroup(this);
        }

        public override void Delete()
        {
            // Always throws, so a group cannot be removed through the leaf's own Delete.
            throw new Exception("Use ProjectHierarchy.RemoveGroup() instead");
        }

        #endregion
        
        #region Polling
        public void SetOnline(bool value)
        {
            // AllOnline and AllFound report this stored flag for groups without direct chips. Each
            // chip in the subtree gets the same Online value and has its status and last-written
            // cache invalidated, so both are worked out again afterwards.
            _hierarchyOnline = value;
            foreach (var c in allChips)
            {
                c.Online = value;
                c.InvalidateStatus();
                c.InvalidateLastWrittenCache();
                //I don't think we need to mark the cache writes as needed at this level since it should already get marked from the page level... but since this is here and could enable polling
                c.MarkUpdateCacheWritesAsNeeded();
            }
        }

        public void InvalidateStatus()
        {
            foreach (var c in allChips)
            {
                c.InvalidateStatus();
            }
        }

        public void InvalidateLastWrittenCache()
        {
            foreach (var c in allChips)
            {
                c.InvalidateLastWrittenCache();
            }
        }
        #endregion

        #region Chip Collection handling (restructure alert!)
        public bool ContainsChipDirectly(IChip chipToFind)
        {
            // Searches nested subgroups as well, through allChips, and compares with Equals.
            foreach (var chip in allChips)
            {
                if (chip.Equals(chipToFind))
                {
                    return true;
                }
            }
            return false;
        }

        public void recursiveRemoveChipFromGroup(IChip chipToRemove, IGroup referenceGroup)
        {
            //recursively crawl the group tree
            foreach (GroupBase referenceSubGroup in referenceGroup.Groups)
            {
                // Subgroups are handled before the group itself, and the cast requires every
                // subgroup to be a GroupBase. A chip listed in several groups is taken out of each
                // and set offline each time, and List.Remove drops only the first duplicate within
                // one list.
                recursiveRemoveChipFromGroup(chipToRemove, referenceSubGroup);
            }

            if (referenceGroup.Chips.Contains(chipToRemove))
            {
                chipToRemove.Online = false;
                referenceGroup.Chips.Remove(chipToRemove);
            }
        }

        public void RemoveChip(IChip chipToRemove)
        {
            // The walk starts at this group, so only this subtree is searched.
            recursiveRemoveChipFromGroup(chipToRemove, this);
        }

        public void Clear()
        {
            // Only the three child lists are emptied; the name, hierarchy, online flag and the
            // removed chips' own state stay as they are.
            _chips.Clear();
            _groups.Clear();
            _pages.Clear();
        }

        public void AddChip(IChip chip)
        {
            _chips.Add(chip);
            chip.Hierarchy = _projectHierarchy;//tell the chip what the hierarchy is so it can access things like the AsyncCallback stuff for popping plots
        }

        #endregion

        public bool Equals(GroupBase other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // The lists are compared with object.Equals, which for List<T> means reference
            // equality, so two groups with equal contents but separate list instances are not
            // equal.
            return Equals(other._chips, _chips) 
                && Equals(other._groups, _groups) 
                && Equals(other._pages, _pages) 
                && Equals(other._groupType, _groupType) 
                && Equals(other._name, _name);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The runtime type must be exactly GroupBase, so an argument of a derived type returns
            // false here unless it is the same reference.
            if (obj.GetType() != typeof(GroupBase))
            {
                return false;
            }
            return Equals((GroupBase)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the list references, the group type and the name using the multiplier
                // 397. Name is settable, so renaming a group changes its hash, and a group must
                // not be renamed while it is held in a hash-based collection.
                var result = (_chips != null ? _chips.GetHashCode() : 0);
                result = (result*397) ^ (_groups != null ? _groups.GetHashCode() : 0);
                result = (result*397) ^ (_pages != null ? _pages.GetHashCode() : 0);
                result = (result*397) ^ _groupType.GetHashCode();
                result = (result*397) ^ (_name != null ? _name.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// Does the group-level pseudo commands...
        /// </summary>
        public virtual void UpdateGroupLevelPseudoCommands(List<ParamData> paramData, bool updatePlotHistory, double? timeValue)
        {
        }

        protected float updatePlotHistory(List<ParamData> paramData, double? timeValue, float value,
            IPageRef pageRef, FieldValuePair fvp)
        {
            var result = value;

            // The identifier is keyed by the page reference, the field's name and the command's
            // Global flag; its fully qualified name selects the history series in the shared data
            // manager.
            var propertyIdentifier = GroupPropertyBag.PropertyIdentifiers.Get(pageRef, fvp.FieldInformation.Name,
                    fvp.PmbusCommand.Global);

            if (timeValue.HasValue)
            {
                // The timestamped overload is used when a time is given. Whatever AddOne returns
                // replaces the input value, both in the ParamData entry added to the caller's list
                // and in the return value.
                result = CltParameterDataManager<String>.Instance.AddOne(propertyIdentifier.FullyQualifiedName,
                    timeValue.Value, value, fvp.IsAveragable);
            }
            else
            {
                result = CltParameterDataManager<String>.Instance.AddOne(propertyIdentifier.FullyQualifiedName,
                    value, fvp.IsAveragable);
            }

            paramData.Add(new ParamData(propertyIdentifier, result));

            return result;
        }
    }
}
