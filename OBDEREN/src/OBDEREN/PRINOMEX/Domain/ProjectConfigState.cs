/*
 * Keeps the configuration values of every device page in a PMBus project and builds the
 * PagePropertyBag objects that expose them. A master list of CustomFieldInfo descriptors comes
 * from reflecting over CltPmbusCommand fields, filtered by attributes, the custom command table
 * and the device type in AppPreferences.Instance. Each page's bag is then built from that list in
 * two passes, with Global pairs shared per chip. Values arrive from V3 ProjectConfig files, from a
 * stream carrying only mCurrentFieldValues, or from hardware reads, and leave through hardware
 * writes, CRCs and file comparisons. Several methods write AppPreferences, and the type set there
 * decides which commands a build includes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Checksum;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX;
using PRINOMEX.Domain.Protocols;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Serialization goes through GetObjectData and the protected constructor, which write and read
    /// only mCurrentFieldValues. Every other field, marked NonSerialized or not, comes back at its
    /// initial value after a round trip and has to be rebuilt from the restored values.
    /// </summary>
    [Serializable]
    public class ProjectConfigState : IProjectConfigState, ISerializable
    {
        #region Member Variables

        /// <summary>
        /// Stays null until buildMasterFieldList runs, so MasterFieldValueList and
        /// mBuildPropertyBag see null on a fresh object. Each rebuild replaces the list object
        /// instead of clearing it.
        /// </summary>
        [NonSerialized] private List<CustomFieldInfo> _masterFieldList = null;
        /// <summary>
        /// Maps a reflected field name to its descriptor for the list built last. It is filled with
        /// Add, which is reached once per name because field names inside CltPmbusCommand are
        /// distinct.
        /// </summary>
        [NonSerialized] private Dictionary<string, CustomFieldInfo> _masterFieldLookup;
        /// <summary>
        /// Maps a command code to the first writable descriptor with that code. Momentary and
        /// read-only descriptors, and those without a real command, are left out, and a later
        /// descriptor with a code already used is skipped.
        /// </summary>
        [NonSerialized] private Dictionary<ushort, CustomFieldInfo> _masterFieldCmdLookup;
        /// <summary>
        /// One bag per page, filled by AddNew and ChangeChipType and emptied by clearDeviceBags.
        /// GetBag indexes it directly, so asking for a page without a bag throws
        /// KeyNotFoundException.
        /// </summary>
        [NonSerialized] private Dictionary<IPageRef, PagePropertyBag> mAllDeviceBags = new Dictionary<IPageRef, PagePropertyBag>();
        /// <summary>
        /// Momentary pairs by field name. Each bag build overwrites the entry, so it holds the pair
        /// of the bag built last.
        /// </summary>
        [NonSerialized] private Dictionary<string, FieldValuePair> mAllMomentaries = new Dictionary<string, FieldValuePair>();
        /// <summary>
        /// Filled by buildMasterFieldList with read-only, non-status descriptors. Like the status
        /// and read-write lists, it is appended to on every build and only emptied when
        /// initPrivateFields creates new lists.
        /// </summary>
        [NonSerialized] private List<FieldInfo> mAllReadOnlyCommands = new List<FieldInfo>();
        [NonSerialized] private List<FieldInfo> mAllReadWriteCommands = new List<FieldInfo>();
        [NonSerialized] private List<FieldInfo> mAllStatusCommands = new List<FieldInfo>();
        /// <summary>
        /// Every pair built by mBuildPropertyBag, keyed by field name. First-pass commands keep the
        /// pair of the first bag built, while second-pass commands are overwritten by the latest
        /// bag.
        /// </summary>
        [NonSerialized] private Dictionary<string, FieldValuePair> mAllUserCommands = new Dictionary<string, FieldValuePair>();
        /// <summary>
        /// The one piece of state that survives serialization: for each page, the field values
        /// keyed by field name. A page's inner dictionary is the one mBuildPropertyBag registered,
        /// or one restored from a stream or made by the copy constructor.
        /// </summary>
        private Dictionary<IPageRef, Dictionary<string, FieldValuePair>> mCurrentFieldValues = new Dictionary<IPageRef, Dictionary<string, FieldValuePair>>();
        /// <summary>
        /// Set and cleared silently by MarkDirty and MarkAllClean. mResetDirty and bag_Dirty raise
        /// BagDirtyChanged only when they change its value.
        /// </summary>
        [NonSerialized] private bool mDirty;
        /// <summary>
        /// The pairs of Global commands, keyed by chip id, so every page of a chip gets the same
        /// FieldValuePair for a Global command. mBuildPropertyBag clears a chip's entry when it
        /// rebuilds the master list or builds page 0.
        /// </summary>
        [NonSerialized] public Dictionary<Guid, Dictionary<string, FieldValuePair>> mGlobalFieldValues = new Dictionary<Guid, Dictionary<string, FieldValuePair>>();
        /// <summary>
        /// Has to be set through PmbusProject before ReadAllFromDevices or WriteAllToDevices, which
        /// lock on its ProjectLock and walk its physical chips.
        /// </summary>
        [NonSerialized] private IPmbusProject mPmbusProject;
        /// <summary>
        /// Null means the project has no multiphase configuration. HasMultiphaseConfig and
        /// IsMultiphaseConsistent test exactly this.
        /// </summary>
        private MultiPhaseConfigState _multiphaseConfigState = null;
        /// <summary>
        /// For each prompt type, a copy of the master list taken the first time
        /// BuildMasterFieldList runs for that type. Later builds for the same type leave the stored
        /// copy as it is.
        /// </summary>
        public Dictionary<eGUIPromptMfrType, List<CustomFieldInfo>> _mfrCommands = new Dictionary<eGUIPromptMfrType, List<CustomFieldInfo>>();
        /// <summary>
        /// The manufacturer and revision the current master list was built for.
        /// BuildMasterFieldList and mBuildPropertyBag compare against it to decide whether the list
        /// has to be rebuilt.
        /// </summary>
        private IMfrAndRev _masterFieldListMfrAndRevType;
        /// <summary>
        /// Null means no device sets, and DeviceInSelectedSet then counts every chip as selected.
        /// </summary>
        private IDeviceSetsConfigState _deviceSetsConfigState = null;
        private IWizardConfigurationConfigState _wizardConfigurationConfigState;
        /// <summary>
        /// Set after mBuildPropertyBag's one-time Obderen3887 build, so that build runs once per
        /// object.
        /// </summary>
        private bool _build87;

        #endregion
        
        #region Constructors

        /// <summary>
        /// Only the lookups are created here. The master list stays null until a
        /// BuildMasterFieldList call, and all other collections come from field initializers.
        /// </summary>
        public ProjectConfigState()
        {
            _masterFieldLookup = new Dictionary<string, CustomFieldInfo>();
            _masterFieldCmdLookup = new Dictionary<ushort, CustomFieldInfo>();
        }

        /// <summary>
        /// Listed in the order that they are declared in by the CltPmbusCommand class 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ProjectConfigState(SerializationInfo info, StreamingContext context)
        {
            // Field initializers also run for this constructor, so the bag and command collections
            // start empty. Only the saved field values come back, and bags have to be built from
            // them, for example with RebuildBags.
            _masterFieldLookup = new Dictionary<string, CustomFieldInfo>();
            _masterFieldCmdLookup = new Dictionary<ushort, CustomFieldInfo>();
            // The key must match the one used in GetObjectData. The as cast gives null if the
            // stored object has another type.
            mCurrentFieldValues = info.GetValue("mCurrentFieldValues", typeof(Dictionary<IPageRef, Dictionary<string, FieldValuePair>>)) as Dictionary<IPageRef, Dictionary<string, FieldValuePair>>;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="reference"></param>
        protected ProjectConfigState(IProjectConfigState reference)
        {
            _masterFieldLookup = new Dictionary<string, CustomFieldInfo>();
            _masterFieldCmdLookup = new Dictionary<ushort, CustomFieldInfo>();
            // New outer and inner dictionaries are made, so adding or removing pages or fields on
            // the copy leaves the reference's dictionaries as they are; the FieldValuePair entries
            // are added as they stand. Example: a reference with pages 0 and 1 holding 40 fields
            // each gives a copy with two new inner dictionaries of 40 entries.
            mCurrentFieldValues = new Dictionary<IPageRef, Dictionary<string, FieldValuePair>>();
            foreach (KeyValuePair<IPageRef, Dictionary<string, FieldValuePair>> k in reference.AllFieldValues)
            {
                Dictionary<string, FieldValuePair> fieldValues = new Dictionary<string, FieldValuePair>();
                foreach(KeyValuePair<string, FieldValuePair> kvp in k.Value)
                {
                    fieldValues.Add(kvp.Key, kvp.Value);
                }
                mCurrentFieldValues.Add(k.Key, fieldValues);
            }
            
        }

        #endregion

        #region ISerializable Implementation

        /// <summary>
        /// Serialization function required by ISerializable
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Writes only the page values; the serialization constructor reads them back under the
            // same key.
            info.AddValue("mCurrentFieldValues", mCurrentFieldValues);
        }


        #endregion

        #region ProjectConfigState Members

        /// <summary>
        /// List of default field values for the master list of
        /// device commands to use for for a new device.  Clone 
        /// from this list to modigy with user defined custom 
        /// field attributes
        /// </summary>
        public List<CustomFieldInfo> MasterFieldValueList
        {
            // Null until a build has run, so callers that clone from it need BuildMasterFieldList
            // first.
            get
            {
                return _masterFieldList;
            }
        }

        /// <summary>
        /// A lazy sequence of five prompt types in fixed order; each enumeration starts again from
        /// the first.
        /// </summary>
        private IEnumerable<eGUIPromptMfrType> GuiPromptTypes
        {
            get
            {
                yield return eGUIPromptMfrType.Obderen2978_Rev2_0;
                yield return eGUIPromptMfrType.Fenvanix_Rev2_0;
                yield return eGUIPromptMfrType.Ltm4676;
                yield return eGUIPromptMfrType.Obderen3883_Rev2_0;
                yield return eGUIPromptMfrType.Obderen2974;
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the event's generated backing field. Subscribers
        /// are not written by GetObjectData in any case.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler BagDirtyChanged;

        public void LoadProjectFromStreamLiteweight(System.IO.Stream streamToPush)
        {
            // Hands the stream to the IEventPublisher obtained from ObjectFactory; nothing in this
            // object changes here.
            ObjectFactory.GetInstance<IEventPublisher>().LoadProjectFromStream(streamToPush);
        }

        public void MarkDirty()
        {
            // Sets the flag without raising BagDirtyChanged, unlike bag_Dirty.
            mDirty = true;
        }


        /// <summary>
        /// This is a very important static method.
        /// It is used to construct a new ProjectConfigState
        /// from another instance.  It will internally
        /// use the copy constructor for now
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static IProjectConfigState CreateFrom(IProjectConfigState reference)
        {
            // The copy holds only field values. Its bags, master list and multiphase, device set
            // and wizard states stay empty or null until rebuilt.
            return new ProjectConfigState(reference);
        }


        /// <summary>
        /// Loads a second configuration from the stream and compares it with the live project.
        /// Structure is checked by seven-bit address over AllUnumberChips. Values are compared per
        /// user-visible chip, global values first and then each page.
        /// </summary>
        public CompareResult CompareConfigAgainstStream( System.IO.Stream s )
        {
            ProjectConfig otherConfig = ObjectFactory.GetInstance<IProjectRepository>().LoadProjectFromStream(s);
            var projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>> allCompareDifferences = new Dictionary<IChip,List<PagePropertyBag.FieldValueCompare>>();

            // Starts true and is only ever cleared below.
            bool sameStructure = true;

            // The hierarchy lock is held for both loops and released when the using block ends,
            // before the result is built.
            using (projectHierarchy.DisposableLock)
            {
                List<IChip> missingChipsInOtherRegFile = new List<IChip>();

                foreach (IChip c in projectHierarchy.AllUnumberChips)
                {
                    // Only the seven-bit address is checked here, while getChipRegValues and
                    // getPageRegValues also match the mux channel.
                    if(!otherConfig.HasChip(c.Address.SevenBitAddress))
                    {
                        missingChipsInOtherRegFile.Add(c);
                    }
                }

                // A single missing chip makes SameStructure false; value comparison still runs for
                // all user-visible chips.
                if (missingChipsInOtherRegFile.Count > 0)
                {
                    string errMsg = "";
                    foreach (IChip badChip in missingChipsInOtherRegFile)
                    {
                        errMsg += badChip.Name + ", ";
                    }

                    // The hardware doesn't match the structure of the project
                    sameStructure = false;
                }


                foreach (IChip c in projectHierarchy.AllUserVisibleChips)
                {


                    List<PagePropertyBag.FieldValueCompare> errors = new List<PagePropertyBag.FieldValueCompare>();
                    // When the other file has no chip with the same address and mux channel, an
                    // empty array is passed. The outcome then depends on what VerifyGlobalValues
                    // reports for no values.
                    errors.AddRange(c.VerifyGlobalValues(getChipRegValues(otherConfig, c)));

                    foreach (IDevicePage devicePage in c.DevicePages)
                    {
                        List<PagePropertyBag.FieldValueCompare> pageErrors = devicePage.VerifyPagedValues(getPageRegValues(otherConfig, devicePage));
                        errors.AddRange(pageErrors);
                    }
                    // The chip is disconnected after all its pages are verified, before the next
                    // chip is looked at.
                    c.Disconnect();

                    // Chips without differences get no entry, so the dictionary's count equals the
                    // number of chips that differ.
                    if (errors.Count > 0)
                    {
                        allCompareDifferences.Add(c, errors);
                    }
                }

            
            }
            // Match is true only when no chip had a difference. Example: three user-visible chips
            // where one has two page differences give Match false and one entry. A chip missing
            // from the file but with no differences gives Match true and SameStructure false.
            CompareResult cr = new CompareResult(allCompareDifferences.Count == 0, sameStructure);
            cr.SetErrors(allCompareDifferences);
            return cr;
        }


        /// <summary>
        /// Holds the outcome of CompareConfigAgainstStream. The constructor starts with an empty
        /// difference dictionary, which SetErrors replaces.
        /// </summary>
        public class CompareResult {
            private bool _match;
            private bool _sameStructure;
            private Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>> _allCompareDifferences;
            public bool SameStructure { get { return _sameStructure; } }
            public CompareResult(bool match, bool sameStructure) {
                _allCompareDifferences = new Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>>();
                _match = match;
                _sameStructure = sameStructure;
            }
            public bool Match { get { return _match; } }
            public Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>> AllCompareDifferences { get { return _allCompareDifferences; } }
            /// <summary>
            /// Stores the given dictionary object itself, so later changes made by the caller show
            /// through AllCompareDifferences.
            /// </summary>
            public void SetErrors(Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>> errors) {
                _allCompareDifferences = errors;
            }
            
            
        }

        /// <summary>
        /// Finds the saved registers of one page. The chip config must match both the seven-bit
        /// address and the mux channel, then the page number must match. The first match wins, and
        /// with no match an empty array is returned. Example: page 1 of the chip at address 0x40
        /// returns the RegValues of PageConfig 1 under the ChipConfig with 0x40 and the same mux
        /// channel.
        /// </summary>
        private RegValue[] getPageRegValues(ProjectConfig pc, IDevicePage page)
        {
            foreach (ChipConfig cConfig in pc.ChipConfigs)
            {
                // If a matching chip config has no page with that number, the loop goes on, so a
                // later config with the same address and mux channel can still supply the page.
                if (cConfig.SevenBitAddress == page.Chip.Address.SevenBitAddress && cConfig.MuxChan == page.Chip.MuxChan)
                {
                    foreach (PageConfig pConfig in cConfig.PageConfigs)
                    {
                        if (pConfig.PageNum == page.PageRef.PageNum)
                        {
                            return pConfig.RegValues;
                        }
                    }
                }
            }
            return new RegValue[0];
        }

        /// <summary>
        /// Same address and mux channel match as getPageRegValues, returning the chip's global
        /// registers, or an empty array when no chip config matches.
        /// </summary>
        private RegValue[] getChipRegValues(ProjectConfig pc, IChip chip)
        {
            foreach (ChipConfig cConfig in pc.ChipConfigs)
            {
                if (cConfig.SevenBitAddress == chip.Address.SevenBitAddress && cConfig.MuxChan == chip.MuxChan)
                {
                    return cConfig.GlobalConfig.RegValues;
                }
            }
            return new RegValue[0];
        }

        /// <summary>
        /// Rebuilds all PropertyBags from the Registry.
        /// </summary>
        public void RebuildBags()
        {
            // Walks the saved values page by page, creating a bag only where none exists and then
            // copying the saved values into it. mBuildPropertyBag adds to mCurrentFieldValues only
            // when the page is missing, and here it is present, so the dictionary being enumerated
            // is not modified.
            foreach (var loadedBag in mCurrentFieldValues)
            {
                IPageRef pageRef = loadedBag.Key;

                // create a bag if we don't have one for this page yet
                if (!this.HasBagFor(pageRef))
                {
                    // The default chip type is used for pages with no saved values, or whose first
                    // value is null.
                    IChipInfo actual = AppPreferences.Instance.DefaultChipInfo;

                    if (loadedBag.Value.Count > 0)
                    {
                        // Takes the first entry in the dictionary's enumeration order and reads
                        // the chip info from that value's WorkingModes, so all fields of a page
                        // are treated as sharing one chip type.
                        var fvp = loadedBag.Value.GetEnumerator();
                        fvp.MoveNext();
                        if (fvp.Current.Value != null)
                        {
                            actual = fvp.Current.Value.WorkingModes.GetChipInfo;
                        }
                      

                    }
                    // Building the bag also rebuilds the master list if it was made for another
                    // manufacturer and revision. The bag starts from fresh defaults, which the
                    // saved values then overwrite.
                    AddNew(pageRef, actual);
                }

                // for a new device, add it back again based on the saved config
                GetBag(pageRef).CopyAllValuesFrom(loadedBag.Value, false);
            }
        }


        /// <summary>
        /// Force fire bag dirty changed event so that the 
        /// Actuals page can rebuild.
        /// </summary>
        public void FireBagDirtyChanged()
        {
            // Raises the event whatever the dirty flag is, so listeners are told even when nothing
            // changed.
            if (this.BagDirtyChanged != null)
                this.BagDirtyChanged(this, new EventArgs());
        }

        /// <summary>
        /// This is the main function ued to build the MasterFieldList.
        /// It uses reflection to obtain a list of all PmbusCommand fields
        /// and then processes the commands into a list used for the 
        /// DeviceConfigDialog
        /// </summary>
        public void BuildMasterFieldList(eGUIPromptMfrType mfrType)
        {
            // setDevice writes the prompt type's manufacturer and revisions into AppPreferences
            // first, because buildMasterFieldList reads the device type from there.
            setDevice(mfrType);

            // The list is rebuilt only when the type it was last built for maps to a different
            // prompt type. Example: two calls in a row with Ltm4676 build once. A later call with
            // Obderen3887 builds again and replaces _masterFieldList.
            if (_masterFieldListMfrAndRevType == null || mfrAndRevToGuiPromptMfrType(_masterFieldListMfrAndRevType) != mfrType)
            {
                buildMasterFieldList();
            }

            if (!_mfrCommands.ContainsKey(mfrType))
            {
                // The new List holds the same CustomFieldInfo objects as the master list, so edits
                // to a descriptor show in both. A later rebuild leaves this copy pointing at the
                // old descriptors.
                List<CustomFieldInfo> list = new List<CustomFieldInfo>(_masterFieldList);
                _mfrCommands.Add(mfrType, list);
            }

        }

        /// <summary>
        /// This is the main function ued to build the MasterFieldList.
        /// It uses reflection to obtain a list of all PmbusCommand fields
        /// and then processes the commands into a list used for the 
        /// DeviceConfigDialog
        /// </summary>
        public void BuildMasterFieldList(IMfrAndRev mfrAndRev)
        {
            // An unknown manufacturer and revision maps to Obderen2977 in
            // mfrAndRevToGuiPromptMfrType, so the list is then built for that type.
            this.BuildMasterFieldList(mfrAndRevToGuiPromptMfrType(mfrAndRev));
        }

        /// <summary>
        /// Moves every Obderen2978 page to Obderen2977. The master list is built for the target
        /// type first, then each matching page gets a new bag and its conversion.
        /// </summary>
        public void Convert78To77()
        {
            var pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();

            ChipInfo sampleConverted = new ChipInfo(eMfrType.Obderen2977, eObderen2978Rev.Obderen2978Rev1_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);



            // ChangeChipType below rebuilds the list again only if its MfrAndRev differs from the
            // one recorded by this build.
            BuildMasterFieldList(eGUIPromptMfrType.Obderen2977);

            // Matching bags are gathered first because ChangeChipType assigns into mAllDeviceBags,
            // and the loop below would otherwise write to the dictionary it is enumerating.
            List<PagePropertyBag> filteredList = new List<PagePropertyBag>();
            foreach (var kvp in AllDeviceBags)
            {
                if (kvp.Value.ChipInfo.MfrType == eMfrType.Obderen2978)
                {
                    filteredList.Add(kvp.Value);
                }
            }

            foreach (PagePropertyBag bag in filteredList)
            {
                // forceReplace is true, so the page's saved value dictionary is replaced by the
                // new bag's fresh defaults.
                this.ChangeChipType(bag.PageRef, sampleConverted);
                // Called on the bag gathered before the rebuild; mAllDeviceBags now holds the new
                // bag for this page.
                bag.Convert78To77();
            }
        }

        /// <summary>
        /// Collects Fenvanix bags and lets each convert itself. The bags stay in mAllDeviceBags,
        /// with no ChangeChipType call.
        /// </summary>
        public void ConvertFenvanixToObderen3887()
        {
            var pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            // Sets the preferences to Obderen3887 and builds the matching master list before any
            // bag converts.
            BuildMasterFieldList(eGUIPromptMfrType.Obderen3887);

            ChipInfo sampleConverted = new ChipInfo(eMfrType.Obderen3887, eObderen2978Rev.Obderen2978Rev1_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);
            List<PagePropertyBag> filteredList = new List<PagePropertyBag>();
            foreach (var kvp in AllDeviceBags)
            {
                if (kvp.Value.ChipInfo.MfrType == eMfrType.Fenvanix)
                {
                    filteredList.Add(kvp.Value);
                }
            }
            foreach (PagePropertyBag bag in filteredList)
            {
                bag.ConvertFenvanixToObderen3887();
            }
        }

        /// <summary>
        /// Same pattern as the Fenvanix conversion: it selects Obderen3886 bags and converts them
        /// in place.
        /// </summary>
        public void ConvertObderen3886ToObderen3886_1()
        {
            var pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            BuildMasterFieldList(eGUIPromptMfrType.Obderen3886);

            ChipInfo sampleConverted = new ChipInfo(eMfrType.Obderen3886, eObderen2978Rev.Obderen2978Rev1_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);

            List<PagePropertyBag> filteredList = new List<PagePropertyBag>();

            foreach (var kvp in AllDeviceBags)
            {
                if (kvp.Value.ChipInfo.MfrType == eMfrType.Obderen3886)
                {
                    filteredList.Add(kvp.Value);
                }
            }

            foreach (PagePropertyBag bag in filteredList)
            {
                bag.ConvertObderen3886ToObderen3886_1();
            }
        }

        public void CreateDeviceSetsConfigState()
        {
            // Replaces any existing device sets state, so HasAnyDeviceSets is true afterwards as
            // long as CreateNew returns an object.
            _deviceSetsConfigState = DeviceSetsConfigState.CreateNew();
        }

        /// <summary>
        /// Determine if a chip is part of a set or not.  If there are no
        /// sets or no set is currently selected, then the chip should be
        /// considered to be part of the set.
        /// </summary>
        /// <param name="chip"></param>
        /// <returns></returns>
        public bool DeviceInSelectedSet(IChip chip)
        {
            // Example: with no device sets state, or sets with none selected, every chip returns
            // true. With a selected set of two chips, only those two return true.
            if (!HasAnyDeviceSets || DeviceSetsConfig.SelectedDeviceSet == null)
            {
                return true;
            }

            // Contains uses the member list's own equality, so the chip must be found among the
            // set's MemberChips.
            return (DeviceSetsConfig.SelectedDeviceSet.MemberChips.Contains(chip));
        }

        /// <summary>
        /// Like Convert78To77, but it can limit itself to one chip. With convertAll false, only
        /// Obderen3882Pre pages whose physical chip is selectedChip change type.
        /// </summary>
        public void Convert82PreTo82(IChip selectedChip, bool convertAll)
        {
            var pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            IPhysicalPageRegistry physPageRegistry = ObjectFactory.GetInstance<IPhysicalPageRegistry>();
            BuildMasterFieldList(eGUIPromptMfrType.Obderen3882);

            ChipInfo sampleConverted = new ChipInfo(eMfrType.Obderen3882, eObderen2978Rev.Obderen2978Rev1_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);
            List<PagePropertyBag> filteredList = new List<PagePropertyBag>();
            foreach (var kvp in AllDeviceBags)
            {
                if (kvp.Value.ChipInfo.MfrType == eMfrType.Obderen3882Pre)
                {
                    // The chip is looked up through the physical page registry for each bag, so
                    // each Obderen3882Pre bag needs a registered physical page.
                    IChip chipTest = physPageRegistry.GetPage(kvp.Value.PageRef).Chip;

                    // Both operands are interface typed, so == compares references and the same
                    // chip object must be passed in. Example: with convertAll false and two
                    // Obderen3882Pre chips, only the selected chip's pages are gathered.
                    if (convertAll || chipTest == selectedChip)
                    {
                        filteredList.Add(kvp.Value);
                    }
                }


            }

            foreach (PagePropertyBag bag in filteredList)
            {
                // Gives the page a freshly built Obderen3882 bag before the conversion below,
                // replacing its saved values with defaults.
                this.ChangeChipType(bag.PageRef, sampleConverted);
                bag.Convert82PreTo82();
            
            }
        }

        /// <summary>
        /// Builds the Ltm4676A list, then collects Ltm4676 bags and converts each one in place
        /// without ChangeChipType.
        /// </summary>
        public void ConvertLtm4676ToLtm4676A()
        {
            var pageRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            BuildMasterFieldList(eGUIPromptMfrType.Ltm4676A);

            ChipInfo sampleConverted = new ChipInfo(eMfrType.Ltm4676A, eObderen2978Rev.Obderen2978Rev1_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);
            List<PagePropertyBag> filteredList = new List<PagePropertyBag>();
            foreach (var kvp in AllDeviceBags)
            {
                if (kvp.Value.ChipInfo.MfrType == eMfrType.Ltm4676)
                {
                    filteredList.Add(kvp.Value);
                }
            }
            foreach (PagePropertyBag bag in filteredList)
            {
                bag.ConvertLtm4676ToLtm4676A();
            }
        }




        /// <summary>
        /// Get a dictionary of eGUIPromptMfrType-to-string representations of the commands.
        /// </summary>
        /// <returns></returns>
        public Dictionary<eGUIPromptMfrType, List<CustomFieldInfo>> GetAllMfrDeviceCommandsList()
        {

            // Builds the list for every prompt type in enum order. Each step runs setDevice, so
            // AppPreferences is left on the last enum value, and each type whose mapping differs
            // from the list in hand causes a full rebuild.
            foreach (eGUIPromptMfrType guiPromptMfrType in Enum.GetValues(typeof(eGUIPromptMfrType)))
            {
                BuildMasterFieldList(guiPromptMfrType);
            }

            // Returns the live dictionary. Entries added earlier are kept, so after this call it
            // holds one snapshot per prompt type.
            return _mfrCommands;
        }

        /// <summary>
        /// Creates a temporary copy of the given field value pair.
        /// </summary>
        /// <returns>FieldValuePair</returns>
        public static FieldValuePair CreateTempCopy(FieldValuePair fvp)
        {
            // Makes a new pair for the same descriptor and bag but does not register it with
            // BindingRuleManager, unlike the pairs mBuildPropertyBag creates. The source's current
            // value is not copied here.
            return createFieldValue(fvp.WorkingModes as PagePropertyBag, fvp.CustomFieldInfo, fvp.CurrentValue.PropBag.PageRef);
        }

        /// <summary>
        /// Checks to see if the Master Field Info contains a CustomFieldInfo
        /// with the given name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool HasMasterFieldInfo(string name)
        {
            // Answers only for the master list built last, so the same name can be present after
            // one build and missing after another.
            return _masterFieldLookup.ContainsKey(name);
        }

        private void initPrivateFields()
        {
            // Without forcing, collections are recreated only when mAllDeviceBags is null, and
            // then the bags are rebuilt from saved values.
            this.initPrivateFields(false, true);
        }

        private void initPrivateFields(bool forceInit, bool rebuildBags)
        {
            // The block runs when mAllDeviceBags is null or forceInit is true. Example:
            // initPrivateFields(true, false) always empties every cache and leaves the bags empty.
            // initPrivateFields(false, true) on an object whose bag dictionary exists does
            // nothing.
            if (!(mAllDeviceBags != null && !forceInit))
            {

                mAllDeviceBags = new Dictionary<IPageRef, PagePropertyBag>();
                // The shared Global pairs are dropped too, so pages built afterwards get new
                // Global pairs.
                mGlobalFieldValues = new Dictionary<Guid, Dictionary<string, FieldValuePair>>();
                mAllMomentaries = new Dictionary<string, FieldValuePair>();
                mAllReadOnlyCommands = new List<FieldInfo>();
                mAllReadWriteCommands = new List<FieldInfo>();
                mAllStatusCommands = new List<FieldInfo>();
                mAllUserCommands = new Dictionary<string, FieldValuePair>();

                if (rebuildBags)
                {
                    // Recreates a bag for every page found in mCurrentFieldValues.
                    RebuildBags();
                }
            }
        }

        private void mResetDirty()
        {
            // The event fires only on a change from dirty to clean; calling this on a clean object
            // raises nothing.
            bool oldDirty = mDirty;
            mDirty = false;

            if(mDirty != oldDirty)
            {
                FireBagDirtyChanged();
            }
        }

        /// <summary>
        /// Each call marks the object dirty, but BagDirtyChanged fires only on a clean-to-dirty
        /// change. Example: two calls in a row give one event, and after mResetDirty the next call
        /// gives another.
        /// </summary>
        private void bag_Dirty(object sender, EventArgs e)
        {
            bool oldDirty = mDirty;
            mDirty = true;

            if(oldDirty != mDirty)
            {
                if(this.BagDirtyChanged != null)
                    this.BagDirtyChanged(this, new EventArgs());
            }
        }

        private void setDevice(eGUIPromptMfrType mfrType)
        {
            // Builds a description from the prompt type alone; the empty strings, Public and Other
            // only fill the constructor. Its manufacturer type and two revisions are copied into
            // the preferences.
            AppPreferences.MfrDescription mfrDescription = new AppPreferences.MfrDescription(mfrType, "", "",
                eReleaseStatus.Public, "", eDeviceClass.Other);
            // The Obderen2974 revision preference keeps its previous value, and
            // buildMasterFieldList passes it into the ChipInfo it builds.
            AppPreferences.Instance.SingleSupportedMfrType = mfrDescription.MfrType;
            AppPreferences.Instance.SingleSupportedObderen2978Rev = mfrDescription.SingleSupportedObderen2978Rev;
            AppPreferences.Instance.SingleSupportedFenvanixRev = mfrDescription.SingleSupportedFenvanixRev;
        }

        private eGUIPromptMfrType mfrAndRevToGuiPromptMfrType(IMfrAndRev mfrAndRev)
        {

            // The map is rebuilt on every call. Two prompt types that map to an equal MfrAndRev
            // would make Add throw. An unknown MfrAndRev falls back to Obderen2977.
            Dictionary<IMfrAndRev, eGUIPromptMfrType> translator = new Dictionary<IMfrAndRev, eGUIPromptMfrType>();

            foreach (eGUIPromptMfrType guiPromptType in Enum.GetValues(typeof(eGUIPromptMfrType)))
            {
                translator.Add(AppPreferences.MfrDescription.guiPromptToMfrAndRev(guiPromptType), guiPromptType);
            }

            // ContainsKey relies on the Equals and GetHashCode of the IMfrAndRev implementation,
            // so a value built elsewhere matches only if that type compares by content.
            if (translator.ContainsKey(mfrAndRev))
            {
                return translator[mfrAndRev];
            }
            else
            {
                return eGUIPromptMfrType.Obderen2977;
            }
        }

        /// <summary>
        /// Uses reflection to determine the list of 
        /// defined PMBus commands
        /// </summary>
        protected List<FieldInfo> reflectCommands
        {
            // The list is made on first read and kept for the life of the object. It holds the
            // public fields of CltPmbusCommand that carry PmBusUserCommandAttribute, inherited
            // ones included, in the order GetFields returns them.
            get
            {
                if (_reflectedCommands == null)
                {
                    _reflectedCommands = new List<FieldInfo>();
                    foreach (FieldInfo finfo in typeof(CltPmbusCommand).GetFields())
                    {
                        //skip the fields that are not defined as PmBusUserCommands
                        //we develop binding rules for these commands to indicated
                        //command linkages
                        if ((finfo.GetCustomAttributes(typeof(PmBusUserCommandAttribute), true)).Length == 0) continue;

                        // Every field kept here carries the attribute, so buildMasterFieldList
                        // sees userCommand true for all of them.
                        _reflectedCommands.Add(finfo);

                    }
                }
                return _reflectedCommands;
            }
        }

        /// <summary>
        /// Cache behind reflectCommands; null until its first read.
        /// </summary>
        private List<FieldInfo> _reflectedCommands;

        /// <summary>
        /// Builds a list of CustomeFieldInfo objects that are used in the
        /// DeviceConfigDialog to look and act like PropertySpecs.  The 
        /// native command objects from the domain are used to generate
        /// a list of CustomFieldInfo objects that are cloned and overriden 
        /// by the DeviceConfigDialog
        /// </summary>
        private void buildMasterFieldList()
        {
            // The device type comes from the preferences, not from an argument, so setDevice or a
            // direct write to AppPreferences has to come first.
            IMfrAndRev mfrAndRev = AppPreferences.Instance.SingleSupportedMfrAndRev;
            _masterFieldListMfrAndRevType = mfrAndRev;
            ChipInfo chipInfo = new ChipInfo(mfrAndRev.MfrType, AppPreferences.Instance.SingleSupportedObderen2978Rev, AppPreferences.Instance.SingleSupportedFenvanixRev, AppPreferences.Instance.SingleSupportedObderen2974Rev);
            // A throw-away bag with no page; its only use is to ask the custom command table for
            // per-device defaults.
            PagePropertyBag temppropbag = new PagePropertyBag(null, chipInfo);

            // New collections replace the old ones, so _mfrCommands snapshots and bags built
            // earlier keep the previous descriptor objects.
            _masterFieldList = new List<CustomFieldInfo>();
            _masterFieldLookup = new Dictionary<string, CustomFieldInfo>();
            _masterFieldCmdLookup = new Dictionary<ushort, CustomFieldInfo>();
            foreach (FieldInfo finfo in reflectCommands)
            {

                bool userCommand;
                // commented starts equal to userCommand and decides whether the field enters the
                // list. The filters below can only clear it, except where the custom command table
                // sets it.
                bool commented = userCommand = ((PmBusUserCommandAttribute[])finfo.GetCustomAttributes(typeof(PmBusUserCommandAttribute), true)).Length > 0;
                bool eepromOnly = (((EEPromOnly[])finfo.GetCustomAttributes(typeof(EEPromOnly), true)).Length > 0);
                PmBusMfrAttribute[] mfrAttrs = (PmBusMfrAttribute[])finfo.GetCustomAttributes(typeof(PmBusMfrAttribute), true);
                PmbusMfrObderen2978AvailableAtRevAttribute[] revAttrs = (PmbusMfrObderen2978AvailableAtRevAttribute[])finfo.GetCustomAttributes(typeof(PmbusMfrObderen2978AvailableAtRevAttribute), true);
                PmbusMfrFenvanixAvailableAtRevAttribute[] rev3880Attrs = (PmbusMfrFenvanixAvailableAtRevAttribute[])finfo.GetCustomAttributes(typeof(PmbusMfrFenvanixAvailableAtRevAttribute), true);



                if (userCommand)
                {
                    // if no attributes, the command is not visible for this device.
                    // Otherwise it is only visible if it is defined for the selected
                    // manufacturer type.
                    if (!AppPreferences.Instance.IsStandardPmbusDevice)
                    {
                        // In device-specific mode, a command without manufacturer attributes is
                        // dropped, and one with attributes stays only if an attribute names the
                        // current manufacturer. Example: attributes for Ltm4676 and Obderen3887
                        // keep the command when the list is built for Obderen3887 and drop it for
                        // Obderen2977.
                        if( mfrAttrs.Length == 0)
                        {
                            commented = false; 
                        }
                        else
                        {
                            // try to find if this is defined for this mfgMode
                            bool found = false;
                            foreach (PmBusMfrAttribute attr in mfrAttrs)
                            {
                                if (mfrAndRev.MfrType == attr.MfrType)
                                {
                                    found = true;
                                }
                                else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.XmlDefinedDevice)
                                {
                                    // For XML-defined devices, the attribute's enum name is
                                    // compared as text with the chip name from the XML definition,
                                    // so a match needs identical spelling and case.
                                    if (attr.MfrType.ToString().Equals(AppPreferences.Instance.SelectedMfrDescription.XmlChipDef.MfrChipName))
                                    {
                                        found = true;
                                    }
                                }


                            }
                            if (!found)
                            {
                                commented = false;
                            }
                        }
                    }
                    //standard pmbus devices do not generate device specific commands
                    else
                    {
                        // For a standard device, commands without manufacturer attributes stay,
                        // and those with attributes need one matching SingleSupportedMfrType.
                        if (mfrAttrs.Length > 0)
                        {
                            bool found = false;
                            foreach (var attr in mfrAttrs)
                            {
                                if (attr.MfrType == AppPreferences.Instance.SingleSupportedMfrType)
                                {
                                    found = true;
                                }
                            }
                            if (!found)
                            {
                                commented = false;
                            }
                        }
                    }

                    // A dropped command comes back when the custom command table lists it,
                    // whatever its manufacturer attributes say.
                    if (commented == false)
                    {
                        if (AppPreferences.Instance.CustomCommands != null)
                        {
                            if (AppPreferences.Instance.CustomCommands.Commands.Contains((CltPmbusCommand)(finfo.GetValue(null))))
                            {
                                commented = true;
                            }
                        }
                    }
                }

                // Keeps a command only if one of its attributes' revisions equals the selected
                // Obderen2978 revision exactly; a later revision does not count. Example:
                // attributes for Rev1_0 only, with Rev2_0 selected, drop the command.
                if (commented == true && revAttrs.Length > 0)
                {
                    bool found = false;
                    foreach (var attr in revAttrs)
                    {
                        if (attr.AvailableOnOrAfterRev == AppPreferences.Instance.SingleSupportedObderen2978Rev)
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        commented = false;
                    }
                }

                // The same exact-equality test for the Fenvanix revision, applied after the
                // Obderen2978 test.
                if (commented == true && rev3880Attrs.Length > 0)
                {
                    bool found = false;
                    foreach (var attr in rev3880Attrs)
                    {
                        if (attr.AvailableOnOrAfterRev == AppPreferences.Instance.SingleSupportedFenvanixRev)
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        commented = false;
                    }
                }

                // A descriptor is created for every reflected field, but it is filled and stored
                // only when commented is still true.
                CustomFieldInfo cField = new CustomFieldInfo();
                cField.FieldInfo = finfo;
                cField.Category = null;

                //////////////////////////////////////
                // Lookups defined for PmBusCommand descriptors
                // these lookups are done to allow user defined Custom Commands to be
                // applied to ALL devices in the system, simply define the custom command attribues
                // with the proper name for the PmBusCommand descriptor, it is then looped up in the
                // CustomCommandTableFile class
                // use these lookups are needed if you write any PMBUS binding rules to allow 
                // the binding rule to access all of the CustomCommand specific fields
                //////////////////////////////////////

                cField.Cmd = finfo.GetValue(null) as CltPmbusCommand;

                // With a custom command table loaded, membership in it alone decides inclusion and
                // overrides every filter above. Since userCommand is true for all reflected
                // fields, the manufacturer and revision filters matter only when no table is
                // loaded.
                if (userCommand && AppPreferences.Instance.CustomCommands != null)
                {
                    commented = AppPreferences.Instance.CustomCommands.Commands.Contains(cField.Cmd);
                }

                // Set when the table supplies a description, so the field's own
                // DescriptionAttribute does not overwrite it below.
                bool added = false;
                List<System.Attribute> customizedAttributes = new List<System.Attribute>();

                if (commented)
                {
                    cField.IsEEPromOnly = eepromOnly;

                    cField.Cmd = finfo.GetValue(null) as CltPmbusCommand;
                    cField.UnitType = eUnitType.None;
                    // Records whether the field itself has a unit attribute; a table unit
                    // attribute below also sets it.
                    cField.HasUnitType = (finfo.GetCustomAttributes(typeof(PmBusUnitTypeAttribute), true)).Length > 0;

                    //If the Custom Command Definition table has a custom description, use it
                    if (AppPreferences.Instance.CustomCommands != null && AppPreferences.Instance.CustomCommands.CustomCommandAttributes.ContainsKey(cField.Cmd))
                    {
                        // The table's attributes go to the front of cField.Attributes. Recognised
                        // kinds also set properties. Any other kind goes to customizedAttributes,
                        // where the flag checks and the attribute merge below pick it up.
                        System.Attribute[] attPack = AppPreferences.Instance.CustomCommands.CustomCommandAttributes[cField.Cmd];
                        cField.Attributes.InsertRange(0, attPack);
                        foreach (System.Attribute attr in attPack)
                        {
                            if (attr is DescriptionAttribute)
                            {
                                DescriptionAttribute local = attr as DescriptionAttribute;
                                cField.Description = local.Description;
                                added = true;
                            }
                            else if (attr is CategoryAttribute)
                            {
                                cField.Category = (attr as CategoryAttribute).Category;
                            }
                            else if (attr is SecondCategoryAttribute)
                            {
                                cField.SecondCategory = (attr as SecondCategoryAttribute).SecondCategory;
                            }
                            else if (attr is FiltersIncludedInAttribute)
                            {
                                cField.FiltersIncludedIn = (attr as FiltersIncludedInAttribute).FiltersIncludedIn;
                            }
                            else if (attr is PmBusUnitTypeAttribute)
                            {
                                // Also writes the unit onto the command object read from the
                                // static field, so every holder of that command object sees the
                                // new unit.
                                cField.UnitType = cField.Cmd.UnitType = (attr as PmBusUnitTypeAttribute).UnitType;
                                cField.HasUnitType = true;
                            }
                            else if (attr is PmBusReadOnlyAttribute)
                            {
                                cField.IsReadOnly = true;
                            }
                            else
                            {
                                customizedAttributes.Add(attr);
                            }
                        }
                    }


                    ////////
                    // Default Value
                    PmbusDefaultValueAttribute[] defaultValAttrs = (PmbusDefaultValueAttribute[])finfo.GetCustomAttributes(typeof(PmbusDefaultValueAttribute), true);
                    if (defaultValAttrs != null && defaultValAttrs.Length > 0)
                    {
                        // Only the first default value attribute is used; without one,
                        // DefaultValue stays 0.
                        cField.DefaultValue = defaultValAttrs[0].DefaultValue;
                    }

                    ////////////////////////////////////////
                    //overriding the device revision

                    PmBusDataValue pmBusDataValue = AppPreferences.Instance.CustomCommands == null ? null :
                    AppPreferences.Instance.CustomCommands.GetDefaultValue(temppropbag, cField.Cmd);

                    if (pmBusDataValue != null)
                    {
                        // A table default overrides the attribute default. In an unchecked build
                        // the cast keeps the low 16 bits, so 0x12345 becomes 0x2345.
                        cField.DefaultValue = (ushort)pmBusDataValue.ValueAsInt32;
                    }



                    ////////////////////////////////////////
                    // For commands that can use the hardware clear functionality
                    // This will require changes to be a little more abstract
                    ICustomCommands cmds = AppPreferences.Instance.CustomCommands;
                    if (cmds != null)
                    {
                        // Clearable info and the display name come from the table only when one is
                        // loaded; otherwise they stay null, and the display name reads as the
                        // field name.
                        cField.ClearableInfo = cmds.GetClearableInfo(cField.Cmd);
                        // Check display name
                        string displayName = cmds.GetDisplayName(cField.Cmd);
                        // The getter falls back to the field name when nothing is stored. A table
                        // name equal to the field name is therefore not stored, and a null from
                        // the table stores null, which also reads as the field name.
                        if (displayName != cField.DisplayName)
                        {
                            cField.DisplayName = displayName;
                        }
                    }
                    /////////////////////////////////////////
                    //all of these custom attributes are processed after the initial attribute collection from the 
                    //Custom Command Tablefile
                    cField.IsMomentary = hasCustomAttributeOfType<PmBusMomentaryAttribute>(finfo, customizedAttributes);
                    // Each of these flags is true when the attribute is on the field itself or
                    // among the table attributes collected in customizedAttributes.
                    cField.IsStatus = hasCustomAttributeOfType<PmBusStatusAttribute>(finfo, customizedAttributes);
                    // Inverted: a descriptor has a real command unless it is marked with
                    // PmBusNoRealCommandAttribute.
                    cField.HasRealCommand = !hasCustomAttributeOfType<PmBusNoRealCommandAttribute>(finfo, customizedAttributes);
                    cField.DoNotVerify = hasCustomAttributeOfType<PmBusDoNotVerifyAttribute>(finfo, customizedAttributes);
                    cField.IsHiddenStatus = hasCustomAttributeOfType<PmBusHiddenStatusAttribute>(finfo, customizedAttributes);
                    // The OR keeps a read-only flag already set by a table attribute.
                    cField.IsReadOnly = cField.IsReadOnly || hasCustomAttributeOfType<PmBusReadOnlyAttribute>(finfo, customizedAttributes);

                    if (finfo.GetCustomAttributes(typeof(PmbusMfrObderen2978AvailableAtRevAttribute), true).Length > 0)
                    {
                        // Only the first revision attribute is recorded, although the filter above
                        // accepts any matching one. Without an attribute, Obderen2978Rev1_0 is
                        // recorded here and FenvanixRev2_0 below.
                        cField.FeatureAvailableInObderen2978AvailableAtRev = ((PmbusMfrObderen2978AvailableAtRevAttribute[])finfo.GetCustomAttributes(typeof(PmbusMfrObderen2978AvailableAtRevAttribute), true))[0].AvailableOnOrAfterRev;
                    }
                    else
                    {
                        cField.FeatureAvailableInObderen2978AvailableAtRev = eObderen2978Rev.Obderen2978Rev1_0;
                    }

                    if (finfo.GetCustomAttributes(typeof(PmbusMfrFenvanixAvailableAtRevAttribute), true).Length > 0)
                    {
                        cField.FeatureAvailableInFenvanixAvailableAtRev = ((PmbusMfrFenvanixAvailableAtRevAttribute[])finfo.GetCustomAttributes(typeof(PmbusMfrFenvanixAvailableAtRevAttribute), true))[0].AvailableOnOrAfterRev;
                    }
                    else
                    {
                        cField.FeatureAvailableInFenvanixAvailableAtRev = eFenvanixRev.FenvanixRev2_0;
                    }

                    if (cField.HasUnitType && finfo.GetCustomAttributes(typeof(PmBusUnitTypeAttribute), true).Length > 0)
                    {
                        // A unit on the field overrides one from the table, because this runs
                        // after the table loop.
                        cField.UnitType = (((PmBusUnitTypeAttribute[])finfo.GetCustomAttributes(typeof(PmBusUnitTypeAttribute), true))[0]).UnitType;
                    }

                    // Categories from the field are applied after the table's, so the last field
                    // attribute wins. The second category and filter loops below behave the same
                    // way.
                    foreach (CategoryAttribute attr in finfo.GetCustomAttributes(typeof(CategoryAttribute), true))
                    {
                        cField.Category = attr.Category;
                    }

                    foreach (SecondCategoryAttribute attr in finfo.GetCustomAttributes(typeof(SecondCategoryAttribute), true))
                    {
                        cField.SecondCategory = attr.SecondCategory;
                    }

                    foreach (FiltersIncludedInAttribute attr in finfo.GetCustomAttributes(typeof(FiltersIncludedInAttribute), true))
                    {
                        cField.FiltersIncludedIn = attr.FiltersIncludedIn;
                    }

                    if (!added)
                    {
                        // Without a table description the text starts empty; a
                        // DescriptionAttribute on the field may fill it below.
                        cField.Description = string.Empty;
                    }

                    // The fixed text replaces a table description, since the later attribute loop
                    // writes only when added is false. With no table description, a field
                    // DescriptionAttribute overwrites the fixed text. Example: a momentary command
                    // with its own description and no table entry ends with its own description.
                    if (cField.IsMomentary)
                    {
                        cField.Description = "(Momentary, write only, not settable)";
                    }
                    else if (cField.IsStatus)
                    {
                        cField.Description = "(Status bit, read only, not settable)";
                        // The status, read-only and read-write lists are exclusive, and momentary
                        // commands enter none of them.
                        mAllStatusCommands.Add(finfo);
                    }
                    else if (cField.IsReadOnly)
                    {
                        mAllReadOnlyCommands.Add(finfo);
                    }
                    else
                    {
                        mAllReadWriteCommands.Add(finfo);
                    }

                    //////////////////////////////////////////////////
                    // Pull new attributes from embedded Attributes across
                    // filter out default value and use new value (already parsed in custom commands 
                    // above
                    List<System.Attribute> overRideList = new List<Attribute>();

                    // Default value attributes are left out, so the DefaultValue chosen above,
                    // possibly from the table, is the only one.
                    foreach (System.Attribute attr in finfo.GetCustomAttributes(true))
                    {
                        if (attr is System.ComponentModel.DefaultValueAttribute) continue;
                        if (attr is PmbusDefaultValueAttribute) continue;
                        overRideList.Add(attr);
                    }

                    // Table attributes that set no property are merged after the field's own
                    // attributes.
                    overRideList.AddRange(customizedAttributes); // Can have a custom command dynamically hook up a method to an attribute

                    // Store the canonical description attribute
                    foreach (System.Attribute attr in overRideList)
                    {
                        if (attr is System.ComponentModel.DescriptionAttribute)
                        {
                            var descr = attr as System.ComponentModel.DescriptionAttribute;
                            // Description attributes are not stored in Attributes. Each one met
                            // replaces the text when the table gave none, so the last one wins.
                            if (!added)
                            {
                                cField.Description = descr.Description;
                            }
                            continue;
                        }
                        // addCustomFieldAttr skips an attribute whose kind is already present,
                        // unless the kind allows multiples. Table attributes were inserted at the
                        // front earlier, so for single-use kinds a table attribute beats the
                        // field's own.
                        addCustomFieldAttr(cField.Attributes, attr);
                    }
                    ///////////////////////////////////////////////

                    PmBusUnitTypeAttribute[] unitTypeAttrs = (PmBusUnitTypeAttribute[])finfo.GetCustomAttributes(typeof(PmBusUnitTypeAttribute), true);
                    if (unitTypeAttrs != null && unitTypeAttrs.Length > 0)
                    {
                        // Writes the field's unit onto the shared command object again, after any
                        // table unit was written there.
                        cField.Cmd.UnitType = unitTypeAttrs[0].UnitType;
                    }

                    _masterFieldList.Add(cField);
                    // Dictionary.Add would throw on a repeated name, which cannot occur because
                    // field names of one type are distinct.
                    _masterFieldLookup.Add(finfo.Name, cField);

                    // Only writable commands with a real command are indexed by code, and for
                    // duplicate codes the first descriptor in the list keeps the slot. Example:
                    // with two descriptors using code 0x21, the second can be found by name only.
                    if (!cField.IsMomentary && cField.HasRealCommand && !cField.IsReadOnly)
                    {
                        if (!_masterFieldCmdLookup.ContainsKey(cField.Cmd.Command))
                        {
                            _masterFieldCmdLookup.Add(cField.Cmd.Command, cField);
                        }
                    }

                    // Every included field is also registered by name with the custom command
                    // table when one is loaded.
                    if (AppPreferences.Instance.CustomCommands != null)
                    {
                        AppPreferences.Instance.CustomCommands.RegisterCustomFieldInfo(finfo.Name, cField);
                    }
                }
            }
        }

        private bool hasCustomAttributeOfType<T>(FieldInfo fieldInfo, List<Attribute> customizedAttributes)
            where T : System.Attribute
        {
            // Attributes on the field are checked first, inherited ones included. Then the table
            // attributes are checked, where is T also matches subclasses of T.
            if (fieldInfo.GetCustomAttributes(typeof(T), true).Length > 0) return true;
            foreach (Attribute attr in customizedAttributes)
            {
                if (attr is T) return true;
            }
            return false;
        }

        private void addCustomFieldAttr(List<Attribute> attributes, Attribute attr)
        {
            // The attribute class's own AttributeUsage decides whether several of one kind may be
            // kept; without one, AllowMultiple is taken as false.
            AttributeUsageAttribute usageAttr = 
                (AttributeUsageAttribute)Attribute.GetCustomAttribute(attr.GetType(), typeof(AttributeUsageAttribute));
            bool AllowMultiple = (usageAttr != null) && usageAttr.AllowMultiple;

            // Validator attributes are kept single whatever their declared usage.
            if (attr is VisualHint.SmartPropertyGrid.PropertyValidatorAttribute)
                AllowMultiple = false;
            bool added = false;
            if (!AllowMultiple)
            {
                foreach (Attribute a in attributes)
                {
                    // A new attribute is skipped when an entry of the same class or of a base
                    // class is already present. Example: with a CategoryAttribute in the list, a
                    // second CategoryAttribute is skipped. An entry of a derived class does not
                    // block an attribute of its base class.
                    if (a.GetType().IsAssignableFrom(attr.GetType()))
                    {
                        added = true;
                        break;
                    }
                }
            }
            if (!added)
            {
                attributes.Add(attr);
            }
        }

        /// <summary>
        /// Builds a new PagePropertyBag from the current value of the registry.
        /// Does NOT register PagePropertyBags with that PagePropertyRegistry.
        /// </summary>
        /// <returns></returns>
        private PagePropertyBag mBuildPropertyBag(IPageRef pageRef, IChipInfo chipType, bool forceReplace)
        {

            // Binding rules stay suspended for the whole build and resume when the using block
            // disposes, also when an exception leaves it.
            using (BindingRuleManager.Instance.UsingSuspendRules)
            {
                PagePropertyBag propBag = new PagePropertyBag(pageRef, chipType);
                // Global pairs are shared per chip id, so pages of the same chip meet in one
                // dictionary.
                Guid chipId = pageRef.ChipId;
                Dictionary<string, FieldValuePair> globalFields;
                if (mGlobalFieldValues.ContainsKey(chipId))
                {
                    globalFields = mGlobalFieldValues[chipId];
                }
                else
                {
                    globalFields = new Dictionary<string, FieldValuePair>();
                    mGlobalFieldValues.Add(chipId, globalFields);
                }

                // Detect whether we are using new masterfieldlist
                bool needsMasterFieldListUpdate = false;

                // The master list is rebuilt when none exists or when it was built for a different
                // manufacturer and revision than chipType. The rebuild itself reads the type from
                // AppPreferences, so callers have to set the preferences to match chipType first.
                if (_masterFieldList == null || _masterFieldListMfrAndRevType == null)
                {
                    needsMasterFieldListUpdate = true;
                }
                else if (!(_masterFieldListMfrAndRevType.Equals(chipType.MfrAndRev)))
                {
                    needsMasterFieldListUpdate = true;
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Mfr {0} already defined in MasterFie9ldlist", chipType.MfrAndRev.MfrType));
                }

                if (needsMasterFieldListUpdate)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("BuildMasterFieldList called for mfrType: {0}", chipType.MfrAndRev.MfrType));
                    // The first time any bag needs a new master list, the list is built once for
                    // Obderen3887. SingleSupportedMfrType is saved and restored around that build
                    // so the preferences point back at the requested type. _build87 keeps this
                    // from happening again for the life of the object.
                    if (!_build87)
                    {
                        eMfrType mfrType = AppPreferences.Instance.SingleSupportedMfrType;
                        this.BuildMasterFieldList(new MfrAndRev(eMfrType.Obderen3887, null));
                        // Only the manufacturer type is restored; the revision preferences written
                        // by setDevice during that build keep their new values.
                        AppPreferences.Instance.SingleSupportedMfrType = mfrType;
                        _build87 = true;
                    }

                    // Runs after the one-time build, so the final list follows the restored
                    // preferences.
                    buildMasterFieldList();
                }

                if (!mGlobalFieldValues.ContainsKey(chipId))
                {
                    globalFields = new Dictionary<string, FieldValuePair>();
                    mGlobalFieldValues.Add(chipId, globalFields);
                }
                else
                {
                    globalFields = mGlobalFieldValues[chipId];
                }

                // Clearing on page 0 gives each chip fresh Global pairs, which later pages then
                // reuse. Example: when pages 0 and 1 of one chip are built, page 0 clears and adds
                // a new pair for each Global command, and page 1 finds and shares them. If page 1
                // forces a list rebuild, it clears again, and page 0 keeps the old pairs.
                if (needsMasterFieldListUpdate || pageRef.PageNum == 0)
                {
                    globalFields.Clear();
                }


                // The new dictionary is stored only when the page has no saved values or
                // forceReplace is set. Otherwise the saved dictionary stays in
                // mCurrentFieldValues, and this one only feeds the bag's Rebuild.
                Dictionary<string, FieldValuePair> mCurrentPageFieldValues = new Dictionary<string, FieldValuePair>();
                if (!mCurrentFieldValues.ContainsKey(pageRef))
                {
                    mCurrentFieldValues.Add(pageRef, mCurrentPageFieldValues);
                }
                else if (forceReplace)
                {
                    mCurrentFieldValues[pageRef] = mCurrentPageFieldValues;
                }

                // First pass: linked commands that other commands depend on
                foreach (CustomFieldInfo fieldInfo in _masterFieldList)
                {

                    // These names are handled before all others, so the bag's vout, config, PWM
                    // mode and current scale values are registered before the remaining commands
                    // are built. Their pairs go only into the page dictionary, never into
                    // globalFields or mAllMomentaries.
                    if (fieldInfo.FieldInfo.Name == CltPmbusCommand.VOUT_MODE.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.VOUT_MODE_LT8665S.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_ADC_CONTROL_LT717X.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.VOUT_COMMAND.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.IOUT_CAL_GAIN.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN.Name||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_LT717X.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name ||
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name ||       
                        fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Name)
                    {


                        // Each pair is created and registered with BindingRuleManager before its
                        // starting value is set.
                        FieldValuePair outResult = buildFieldValuePair(propBag, fieldInfo, pageRef);

                        // Only the first bag built puts a first-pass command here, so later bags
                        // read their LT717X and PWM mode defaults from that first pair.
                        if (!mAllUserCommands.ContainsKey(fieldInfo.FieldInfo.Name))
                        {
                            mAllUserCommands.Add(fieldInfo.FieldInfo.Name, outResult);
                        }
                        if (fieldInfo.FieldInfo.Name == CltPmbusCommand.VOUT_COMMAND.Name)
                        { // set this to use the VOUT deafult value
                            // VOUT_COMMAND and its variant start at the descriptor's default and
                            // are handed to the bag with AddVoutValue.
                            outResult.CopyFrom(outResult.DefaultValue);
                            propBag.AddVoutValue(outResult); // IMPORTANT
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815.Name)
                        { // set this to use the VOUT deafult value
                            outResult.CopyFrom(outResult.DefaultValue);
                            propBag.AddVoutValue(outResult); // IMPORTANT
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.VOUT_MODE.Name)
                        {
                            // VOUT_MODE does not use its stored default; it is set to linear mode
                            // with the bag's own exponent, and the LT8665S variant below works the
                            // same way.
                            outResult.CopyFrom(PmBusDataValue.CreateVOutMode(eVoutMode.Linear, propBag.VoutModeExponent));
                            propBag.AddVoutMode(outResult); // IMPORTANT
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.VOUT_MODE_LT8665S.Name)
                        {
                            outResult.CopyFrom(PmBusDataValue.CreateVOutModeLt8665S(true, eVoutMode.Linear, propBag.VoutModeExponent));
                            propBag.AddVoutMode(outResult); // IMPORTANT
                        }


                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name || fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Name || fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name || fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name)
                        {
                            // Configuration registers of these four types start from their own
                            // default. The LT717X and PWM mode branches below take the default of
                            // the pair stored under the same name in mAllUserCommands.
                            outResult.CopyFrom(outResult.DefaultValue);
                            propBag.AddMfrConfig(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrConfig(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_ADC_CONTROL_LT717X.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrConfig(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeFenvanix(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3886(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_LT717X.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeLt717x(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen7182(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen7880(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3889(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3888(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3882_1(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3884(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3887(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeLtm4676(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3882(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3882_1(outResult);
                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Name)
                        {
                            outResult.CopyFrom(mAllUserCommands[fieldInfo.FieldInfo.Name].DefaultValue);
                            propBag.AddMfrPwmModeObderen3883(outResult);
                        }

                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN.Name)
                        {
                            outResult.CopyFrom(outResult.DefaultValue);
                            propBag.AddIOutScaleValue(outResult); // IMPORTANT

                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Name)
                        {
                            outResult.CopyFrom(outResult.DefaultValue);
                            propBag.AddIOutScaleValue(outResult); // IMPORTANT

                        }
                        else if (fieldInfo.FieldInfo.Name == CltPmbusCommand.IOUT_CAL_GAIN.Name)
                        {
                            outResult.CopyFrom(outResult.DefaultValue);
                            propBag.AddIOutScaleValue(outResult); // IMPORTANT
                        }
                        // Every first-pass name lands in the page dictionary whatever branch it
                        // took; a name reaching this line twice would make Add throw.
                        mCurrentPageFieldValues.Add(fieldInfo.FieldInfo.Name, outResult);

                    }
                    
                }


                // Second pass: all remaining commands
                foreach (CustomFieldInfo fieldInfo in _masterFieldList)
                {
                    
                    // This list must be the exact complement of the first pass. A name kept in the
                    // first pass but missing here would be added to the page twice and make Add
                    // throw. A name excluded here but missing from the first pass would never be
                    // built.
                    if (fieldInfo.FieldInfo.Name != CltPmbusCommand.VOUT_MODE.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.VOUT_MODE_LT8665S.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Name &&       
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name &&    
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_CHAN_CONFIG_LT717X.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_ADC_CONTROL_LT717X.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.VOUT_COMMAND.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.IOUT_CAL_GAIN.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Name  &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_LT717X.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name &&
                         fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name &&
                        fieldInfo.FieldInfo.Name != CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Name)
                    {


                        FieldValuePair outResult = buildFieldValuePair(propBag, fieldInfo, pageRef);

                        if (!mAllUserCommands.ContainsKey(fieldInfo.FieldInfo.Name))
                        {
                            mAllUserCommands.Add(fieldInfo.FieldInfo.Name, outResult);
                        }
                        // Overwrites the entry, so it refers to the pair built last.
                        mAllUserCommands[fieldInfo.FieldInfo.Name] = outResult;
                        // Momentary pairs are not placed in the page dictionary. They live only in
                        // mAllMomentaries, which keeps the pair of the bag built last.
                        if (fieldInfo.IsMomentary)
                        {
                            if (!mAllMomentaries.ContainsKey(fieldInfo.FieldInfo.Name))
                            {
                                mAllMomentaries.Add(fieldInfo.FieldInfo.Name, outResult);
                            }
                            mAllMomentaries[fieldInfo.FieldInfo.Name] = outResult;
                        }
                        else if (fieldInfo.Cmd.Global)
                        {
                            // For a Global command, the first pair built for the chip is kept and
                            // the page dictionary gets that shared pair. The new outResult is
                            // still stored in mAllUserCommands.
                            if (!globalFields.ContainsKey(fieldInfo.FieldInfo.Name))
                            {
                                globalFields.Add(fieldInfo.FieldInfo.Name, outResult);
                            }
                            mCurrentPageFieldValues.Add(fieldInfo.FieldInfo.Name, globalFields[fieldInfo.FieldInfo.Name]);
                        }
                        else
                        {
                            mCurrentPageFieldValues.Add(fieldInfo.FieldInfo.Name, outResult);
                        }
                        // Only the freshly built pair is reset to its default. When a Global pair
                        // was reused, the page's shared pair keeps its value.
                        if (!outResult.IsMomentary)
                        {
                            outResult.CopyFrom(outResult.DefaultValue);
                        }

                    }
                }

                // Once all of the individual rules are in place,
                // we can rebuild the bag for all values.
                propBag.Rebuild(mCurrentPageFieldValues, true, (ChipModel)null);
                // The bag is rebuilt from the dictionary made here, not from saved values, so a
                // caller that wants saved values, like RebuildBags, copies them in afterwards.
                return propBag;
            }     
        }

        /// <summary>
        /// Creates a FieldValuePair object for the given custom field info
        /// and connects it to its wrapper.
        /// </summary>
        /// <param name="bag"></param>
        /// <param name="fieldInfo"></param>
        /// <param name="pageRef"></param>
        /// <returns></returns>
        private static FieldValuePair createFieldValue(PagePropertyBag bag, CustomFieldInfo fieldInfo, IPageRef pageRef)
        {
            // ToArray copies the descriptor's attributes, so later changes to
            // CustomFieldInfo.Attributes do not reach this pair.
            FieldValuePair fvp = new FieldValuePair(bag, fieldInfo.FieldInfo, fieldInfo.Cmd,
                fieldInfo.IsReadOnly, fieldInfo.IsMomentary, fieldInfo.Category, fieldInfo.UnitType, fieldInfo.Attributes.ToArray(),
                fieldInfo.DefaultValue, fieldInfo);
            // Links the pair's wrapper back to the pair before it is handed out.
            fvp.Wrapper.SetFieldValuePair(fvp);
            return fvp;
        }

        /// <summary>
        /// Creates a FieldValuePair object and registers it with the binding rule manager.
        /// </summary>
        /// <param name="bag"></param>
        /// <param name="fieldInfo"></param>
        /// <param name="pageRef"></param>
        /// <returns></returns>
        private static FieldValuePair buildFieldValuePair(PagePropertyBag bag, CustomFieldInfo fieldInfo, IPageRef pageRef)
        {
            // Register if need be...
            FieldValuePair fvp = createFieldValue(bag, fieldInfo, pageRef);
            // Registration makes the pair known to the binding rules; pairs from CreateTempCopy
            // skip this step.
            BindingRuleManager.Instance.RegisterFVP(fvp);
            return fvp;
        }


        #endregion

        #region IProjectConfigState Members


        /// <summary>
        /// The live dictionary, so callers that add or remove entries change this object.
        /// </summary>
        public Dictionary<IPageRef, PagePropertyBag> AllDeviceBags
        {
            get { return mAllDeviceBags; }

        }

        public bool Dirty
        {
            get { return mDirty; }
        }

        /// <summary>
        /// Removes the bags and saved values of pages the hierarchy no longer has. The page
        /// references of all chips are collected first and compared with Contains, which uses the
        /// IPageRef implementation's Equals.
        /// </summary>
        public void PruneUnusedConfigs(IProjectHierarchy hierarchy)
        {
            List<IPageRef> usedRefs = new List<IPageRef>();
            List<IPageRef> toRemove;
            foreach (IChip chip in hierarchy.AllChips)
            {
                foreach (IDevicePage page in chip.DevicePages)
                {
                    usedRefs.Add(page.PageRef);
                }
            }

            toRemove = new List<IPageRef>();
            // Keys are collected first and removed in a separate loop, so neither dictionary is
            // changed while it is being enumerated. Example: with bags for pages A0, A1 and B0 and
            // only chip A left, B0 is removed from both dictionaries.
            foreach (KeyValuePair<IPageRef, PagePropertyBag> kvp in mAllDeviceBags)
            {
                if (!usedRefs.Contains(kvp.Key))
                {
                    toRemove.Add(kvp.Key);
                }
            }

            foreach (IPageRef p in toRemove)
            {
                this.RemoveBag(p);
            }

            toRemove.Clear();
            // Saved values are pruned separately, since a page can have saved values without a
            // bag.
            foreach (KeyValuePair<IPageRef, Dictionary<string, FieldValuePair>> kvp in mCurrentFieldValues)
            {
                if (!usedRefs.Contains(kvp.Key))
                {
                    toRemove.Add(kvp.Key);
                }
            }

            foreach (IPageRef p in toRemove)
            {
                mCurrentFieldValues.Remove(p);
            }
        }

        /// <summary>
        /// The current field values of every page, keyed by page.
        /// </summary>
        public Dictionary<IPageRef, Dictionary<string, FieldValuePair>> AllFieldValues
        {
            get { return mCurrentFieldValues; }
        }


        public Dictionary<string, FieldValuePair> AllMomentaries
        {
            get { return mAllMomentaries; }
        }



        /// <summary>
        /// Read all of the current field values from the board.
        /// Generally, we can only read PMBUS data and that's
        /// all we do.
        /// </summary>
        public void ReadAllFromDevices()
        {
            // Holds the project lock and suspends binding rules for the whole read, so rules do
            // not fire while values arrive.
            lock (mPmbusProject.ProjectLock)
            {
                using (BindingRuleManager.Instance.UsingSuspendRules)
                {
                    foreach (IChip chip in mPmbusProject.PhysicalChips.Chips)
                    {
                        // Chips with communication turned off are skipped and keep their values.
                        if (chip.EnableCommunication == false) continue;

                        // The first page's entry in mCurrentFieldValues must exist, or the indexer
                        // throws.
                        IDevicePage preview = chip.DevicePages[0];
                        Dictionary<string, FieldValuePair>.ValueCollection chipLevelFields = mCurrentFieldValues[preview.PageRef].Values;

                        // Every Connect is paired with the Disconnect in finally, so a failed read
                        // still disconnects the chip before the exception leaves.
                        chip.Connect();
                        try
                        {
                                              
                            using (new CltQuietDevice(preview))    //Speed hack for sandbus
                            {
                                foreach (FieldValuePair fvp in chipLevelFields)
                                {
                                    if (fvp.IsMomentary) continue;
                                    if (fvp.PmbusCommand.Global)
                                    {
                                        // Global reads go through the first page only, once per
                                        // chip, and the per-page loop below skips them.
                                        fvp.CurrentValue = preview.ReadCommandValue(fvp.PmbusCommand);
                                    }
                                }
                            }

                            foreach (IDevicePage page in chip.DevicePages)
                            {
                                // set the mux, select the page
                                if (page.Chip.GetChipInfo.SupportsPage)
                                {
                                    // The PAGE write selects each page before its reads; chips
                                    // without page support skip it.
                                    page.PAGE = page.Address.Page;
                                }

                                using (new CltQuietDevice(preview))    //Speed hack for sandbus
                                {
                                    foreach (FieldValuePair fvp in mCurrentFieldValues[page.PageRef].Values)
                                    {
                                        if (fvp.IsMomentary) continue;
                                        if (fvp.PmbusCommand.Global) continue;
                                        // Each non-momentary, non-global value of the page is
                                        // replaced by what the device returns.
                                        fvp.CurrentValue = page.ReadCommandValue(fvp.PmbusCommand);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            chip.Disconnect();
                        }
                    }
                }
            }
            // Reached only when no read threw. It clears the dirty flag and raises BagDirtyChanged
            // if the flag was set.
            mResetDirty();
        }

        /// <summary>
        /// Write all of the current field values to the board.
        /// We only care about PMBUS data right now, so that's
        /// all we do
        /// </summary>
        public void WriteAllToDevices()
        {
            // Values are taken from mPmbusProject.ConfigState, which need not be this object, and
            // only pairs marked Changed are written.
            lock (mPmbusProject.ProjectLock)
            {
                foreach (IPmbusChip chip in mPmbusProject.PhysicalChips.Chips)
                {
                    using (chip.UsingTemporaryMuxConnection)
                    {
                        // A ping decides whether the chip is written at all; chips that do not
                        // respond are skipped without an error.
                        chip.Ping();
                        if (chip.SystemResponded)
                        {
                            IDevicePage globalPage = chip.DevicePages[0];

                            foreach (FieldValuePair fvp in mPmbusProject.ConfigState.AllFieldValues[globalPage.PageRef].Values)
                            {
                                // Global values go out once through the first page; the page loop
                                // below writes only paged values.
                                if (fvp.Changed == false || fvp.PmbusCommand.Global == false) continue;
                                globalPage.WriteCommandValue(fvp.PmbusCommand, fvp.CurrentValue);
                            }

                            foreach (IDevicePage page in chip.DevicePages)
                            {
                                foreach (FieldValuePair fvp in mPmbusProject.ConfigState.AllFieldValues[page.PageRef].Values)
                                {
                                    if (fvp.Changed == false || fvp.PmbusCommand.Global == true) continue;
                                    page.WriteCommandValue(fvp.PmbusCommand, fvp.CurrentValue);
                                }
                            }
                        }
                    }

                    // Runs after each chip, responding or not, so the flag is clean after the
                    // first chip even if a later write throws.
                    mResetDirty();
                }
            }
        }

        public Dictionary<string, FieldValuePair> AllUserCommands
        {
            get
            {
                return mAllUserCommands;
            }
        }

        public IPmbusProject PmbusProject
        {
            get { return mPmbusProject; }
            set { mPmbusProject = value; }
        }

        /// <summary>
        /// Get all property bags associated with the system, 1-1 with ChipInfo items.
        /// </summary>
        /// <returns></returns>
        public List<PagePropertyBag> GetSystemBags(Guid chipId)
        {
            // Makes sure the collections exist, then returns every bag whose page belongs to
            // chipId, in dictionary order. The CRC methods take element 0, which throws when the
            // chip has no bags.
            initPrivateFields();
            List<PagePropertyBag> outList = new List<PagePropertyBag>();
            foreach (KeyValuePair<IPageRef, PagePropertyBag> pair in mAllDeviceBags)
            {
                if (pair.Value.PageRef.ChipId == chipId) outList.Add(pair.Value);
            }

            return outList;
        }
        #endregion

        public void CopyFrom(global::PRINOMEX.Persistence.IPersistedProject p)
        {
            // Empties every cache without rebuilding bags, because the values are written into the
            // registry's bags instead.
            initPrivateFields(true, false);

            Dictionary<IPageRef, Dictionary<string, FieldValuePair>> pageRefs = p.ConfigState.AllFieldValues;
            clearDeviceBags();

            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            foreach (KeyValuePair<IPageRef, Dictionary<string, FieldValuePair>> kvp in pageRefs)
            {
                // Bags come from the registry per page and receive the persisted values;
                // MarkAllClean then keeps the loaded values from counting as changes.
                PagePropertyBag bag = registry.GetPageBag(kvp.Key);
                bag.CopyAllValuesFrom(kvp.Value);
                bag.MarkAllClean();
            }
        }



        public void SetupForNewProject()
        {
            // Clears saved values and bags, then replaces all caches with new empty ones. The
            // master list and the multiphase, device set and wizard states are left untouched.
            ClearAll();
            initPrivateFields(true, false);
        }


        /// <summary>
        /// Clears the bags only; saved values in mCurrentFieldValues are kept.
        /// </summary>
        private void clearDeviceBags()
        {
            mAllDeviceBags.Clear();
        }


        public IDeviceSetsConfigState DeviceSetsConfig
        {
            get { return _deviceSetsConfigState; }
        }

        /// <summary>
        /// Calculate whether the multiconfig is consistent
        /// </summary>
        /// <param name="hierarchy"></param>
        /// <returns></returns>
        public bool IsMultiphaseConsistent(IProjectHierarchy hierarchy)
        {
            // In the case that we don't have a multiphase configuration
            // but there are addresses programmed for devices, then we are
            // automatically considered to be inconsistent
            if (!HasMultiphaseConfig && HasAnyRailAddresses)
            {
                return false;
            }

            // With a multiphase config, every configured rail needs the same set of pages on the
            // hardware side, and every programmed page address needs a configured rail that
            // contains the page.
            bool isConsistent = true;

            if (HasMultiphaseConfig)
            {
                Dictionary<IDevicePage, SegmentRailAddress> physicalChannelRailAddresses = new Dictionary<IDevicePage, SegmentRailAddress>();
                Dictionary<SegmentRailAddress, List<IDevicePage>> physicalRailGroups = new Dictionary<SegmentRailAddress, List<IDevicePage>>();
                Dictionary<SegmentRailAddress, MultiphaseRailGroup> segmentToRail = new Dictionary<SegmentRailAddress, MultiphaseRailGroup>();

                // Compile a list of all the per-chip channel connections in consideration of the mux channel
                foreach (IChip chip in hierarchy.AllChips)
                {
                    foreach (IDevicePage page in chip.DevicePages)
                    {
                        // Every page of the hierarchy must have a bag, or GetBag throws.
                        PagePropertyBag pageBag = GetBag(page.PageRef);
                        if (pageBag.HasFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name))
                        {
                            byte railAddress = pageBag.GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
                            // The key combines mux path and rail address, so the same rail address
                            // behind two mux channels forms two separate rails.
                            SegmentRailAddress segmentRailAddress = new SegmentRailAddress(page.Chip.MuxChan, railAddress);
                            // Add throws if a page appears twice in the hierarchy.
                            physicalChannelRailAddresses.Add(page, segmentRailAddress);

                            if (!physicalRailGroups.ContainsKey(segmentRailAddress))
                            {
                                physicalRailGroups.Add(segmentRailAddress, new List<IDevicePage>());
                            }

                            physicalRailGroups[segmentRailAddress].Add(page);
                        }
                    }
                }

                // Here is where in consideration of the mux channel, we lookup the rail address.
                foreach (MultiphaseRailGroup railGroup in MultiphaseConfigState.RailGroups)
                {
                    // We create this temporary address to look up any rails that don't have members.  We should only be worried about rails that are not programmed.
                    byte railAddress = railGroup.SevenBitRailAddress;
                    SegmentRailAddress tempAddress = new SegmentRailAddress(String.Empty, railAddress);

                    if (railGroup.UniqueMemberChips != null && railGroup.UniqueMemberChips.Count > 0)
                    {
                        // Rails with members are keyed by the mux channel of their first unique
                        // member chip; rails without members use an empty mux path.
                        tempAddress = new SegmentRailAddress(railGroup.UniqueMemberChips[0].MuxChan, railAddress);
                    }

                    if (!segmentToRail.ContainsKey(tempAddress))
                    {
                        segmentToRail.Add(tempAddress, railGroup);
                    }

                    // A configured rail with no page carrying its address makes the whole
                    // configuration inconsistent.
                    if (!physicalRailGroups.ContainsKey(tempAddress))
                    {
                        isConsistent = false;
                        break;
                    }

                    // Each configured member channel must carry the rail's address on the hardware
                    // side; the next loop checks the other direction.
                    foreach (IDevicePage page in railGroup.MemberChannels)
                    {
                        if (!physicalRailGroups[tempAddress].Contains(page))
                        {
                            isConsistent = false;
                            break;
                        }
                    }

                    // make sure there are no extra channels on physically programmed rails
                    foreach (IDevicePage page in physicalRailGroups[tempAddress])
                    {
                        if (!railGroup.MemberChannels.Contains(page))
                        {
                            isConsistent = false;
                            break;
                        }
                    }

                    if (!isConsistent) break;
                }

                // Second check: every page with a programmed rail address must belong to a
                // configured rail at that address and mux path, unless it is the only page with
                // that address. Example: a lone page at 0x20 with no configured rail passes, while
                // two such pages fail.
                if (isConsistent)
                {
                    foreach (IChip chip in hierarchy.AllChips)
                    {
                        foreach (IDevicePage page in chip.DevicePages)
                        {
                            PagePropertyBag pageBag = GetBag(page.PageRef);
                            if (pageBag.HasFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name))
                            {
                                byte railAddress = pageBag.GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
                                SegmentRailAddress segmentRailAddress = new SegmentRailAddress(chip.MuxChan, railAddress);
                                // 128 marks an unprogrammed rail address
                                if (railAddress != 128)
                                {
                                    if (!segmentToRail.ContainsKey(segmentRailAddress))
                                    {
                                        if (physicalRailGroups.ContainsKey(segmentRailAddress) && physicalRailGroups[segmentRailAddress].Count == 1)
                                        {
                                            // this is okay if there is only the self channel
                                            continue;
                                        }
                                        isConsistent = false;
                                        break;
                                    }

                                    // A page that carries a configured rail's address but is not
                                    // among that rail's member channels fails the check.
                                    if (!segmentToRail[segmentRailAddress].MemberChannels.Contains(page))
                                    {
                                        isConsistent = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // Example: with no multiphase config, the result is false when HasAnyRailAddresses is
            // true and true otherwise.
            return isConsistent;
        }

        /// <summary>
        /// Add V3 ProjectConfig. At the same time, assign unique name to each chip when chip name has already existed in the current multi-chip project.
        /// </summary>
        /// <param name="p"></param>
        public void AddFrom(ProjectConfig p, int uOffset)
        {
            // Fetches the hierarchy registered for this file, then removes that registration.
            ConfigFileProjectHierarchy hierarchy = ConfigFileProjectHierarchyRegistry.Instance[p];
            ConfigFileProjectHierarchyRegistry.Instance.RemoveConfig(p);

            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            int chipIndex = 0;

            foreach (IChipStructurePersistence chip in ((IPersistedProjectHierarchy)hierarchy).AllChips)
            {
                // Set per chip before that chip's bags are fetched; the master list build in
                // mBuildPropertyBag reads the device type from these preferences.
                AppPreferences.Instance.SingleSupportedMfrType = chip.MfrType;

                IPageRef pRef = new PageRef(chip.ChipId, 0);
                List<PagePropertyBag> allBags = new List<PagePropertyBag>();

                // At least one bag is fetched even for a chip with no pages, since Math.Max(1, 0)
                // gives one iteration.
                for (int i = 0; i < Math.Max(1, chip.DevicePages.Length); ++i)
                {
                    PageRef ref2 = new PageRef(chip.ChipId, i);
                    PagePropertyBag ppb = registry.GetPageBag(ref2);
                    allBags.Add(ppb);
                }

                // Global registers are written through the page 0 bag.
                PagePropertyBag valuesBag = registry.GetPageBag(new PageRef(chip.ChipId, 0));

                List<int> unkownCmds = new List<int>();

                //Global fields
                if (p.ChipConfigs[chipIndex].GlobalConfig.RegValues != null)
                {
                    // Chip configs are matched to hierarchy chips by position, so the file's
                    // ChipConfigs order has to follow AllChips.
                    foreach (RegValue reg in p.ChipConfigs[chipIndex].GlobalConfig.RegValues)
                    {
                        // A register the bag does not know is recorded once in unkownCmds and
                        // otherwise ignored. Byte-array registers are always written as strings
                        // here.
                        if (valuesBag.HasFieldValue(reg.CmdId))
                        {
                            if (reg.IsByteArray)
                            {
                                valuesBag.GetFieldValue((int)reg.CmdId).CurrentValue.StringValue = reg.StringValue;
                            }
                            else
                            {
                                valuesBag.GetFieldValue((int)reg.CmdId).CurrentValue.SetInternalValue(reg.Value);
                            }
                        }
                        else if (!unkownCmds.Contains((int)reg.CmdId)) unkownCmds.Add((int)reg.CmdId);
                    }
                }

                //Page specific fields.
                int index = 0;
                if (p.ChipConfigs[chipIndex].PageConfigs.Length != 0)
                {
                    foreach (PageConfig pageConfig in p.ChipConfigs[chipIndex].PageConfigs)
                    {
                        // Page configs are matched to bags by position, so a file with more page
                        // configs than the chip has bags throws when allBags[index] runs past the
                        // end.
                        foreach (RegValue reg in p.ChipConfigs[chipIndex].PageConfigs[index].RegValues)
                        {
                            if (allBags[index].HasFieldValue(reg.CmdId))
                            {
                                if (reg.IsByteArray)
                                {
                                    allBags[index].GetFieldValue((int)reg.CmdId).CurrentValue.StringValue = reg.StringValue;
                                }
                                else
                                {
                                    allBags[index].GetFieldValue((int)reg.CmdId).CurrentValue.SetInternalValue(reg.Value);
                                }
                            }
                            else if (!unkownCmds.Contains((int)reg.CmdId)) unkownCmds.Add((int)reg.CmdId);
                        }

                        index++;
                    }
                }

                chipIndex++;

                // Marking clean keeps the imported values from counting as unsaved changes.
                foreach (PagePropertyBag bag in allBags)
                {
                    bag.MarkAllClean();
                }

                if (unkownCmds.Count > 0)
                {
                    List<string> unkownCmd = new List<string>();
                    foreach (int k in unkownCmds)
                    {
                        // Formats with at least two hex digits: 0x5 becomes "05", and 0x1D5 stays
                        // "1D5".
                        unkownCmd.Add(string.Format("{0:X2}", k));
                    }
                    // Shows one modal message per chip that had unknown registers, listing them
                    // separated by commas.
                    MessageBox.Show(string.Format("Registers {0} are invalid for this chip mode.", string.Join(", ", unkownCmd.ToArray())));
                }
            }

            // The file's multiphase setup is merged into the existing one with uOffset rather than
            // replacing it.
            this.addMultiPhaseConfig(p, uOffset);
        }

        /// <summary>
        /// Call this method to refresh the multi-phase config from the various external
        /// sources that define the phase grouping required by the multiphase dialog.
        /// </summary>
        public void InferMultiphaseConfigState(bool modifyExistingNames)
        {
            // Replaces the multiphase state with one inferred from the hierarchy and this object.
            // Wizard settings and binding rules are applied only when it has at least one rail
            // group.
            _multiphaseConfigState = MultiPhaseConfigState.InferStateFromConfig(ObjectFactory.GetInstance<IProjectHierarchy>(), this, modifyExistingNames);
            if (_multiphaseConfigState != null && _multiphaseConfigState.RailGroups.Count > 0)
            {
                _multiphaseConfigState.CopyWizardSettingsToConfigState(this);
                _multiphaseConfigState.RebuildBindingRules();
            }
        }

        /// <summary>
        /// Copy V3 ProjectConfig.
        /// </summary>
        /// <param name="p">The incoming configuration state</param>
        /// <param name="syncStateFromMultiphaseConfig">Whether we should use the configuration itself to update the state</param>
        public void CopyFrom(ProjectConfig p, bool syncStateFromMultiphaseConfig)
        {
            // Unlike AddFrom, this replaces the whole configuration. Caches and bags are emptied
            // first, and the multiphase, device set and wizard states are replaced at the end.
            initPrivateFields(true, false);
            clearDeviceBags();

            ConfigFileProjectHierarchy hierarchy = ConfigFileProjectHierarchyRegistry.Instance[p];
            ConfigFileProjectHierarchyRegistry.Instance.RemoveConfig(p);

            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            IPhysicalPageRegistry physPageRegistry = ObjectFactory.GetInstance<IPhysicalPageRegistry>();

            int chipIndex = 0;

            foreach (IChipStructurePersistence chip in ((IPersistedProjectHierarchy)hierarchy).AllChips)
            {
                AppPreferences.Instance.SingleSupportedMfrType = chip.MfrType;

                IPageRef pRef = new PageRef(chip.ChipId, 0);
                List<PagePropertyBag> allBags = new List<PagePropertyBag>() ;
                
                for (int i = 0; i < Math.Max(1, chip.DevicePages.Length); ++i)
                {
                    PageRef ref2 = new PageRef(chip.ChipId, i);
                    PagePropertyBag ppb = registry.GetPageBag(ref2);
                    allBags.Add(ppb);
                }

                PagePropertyBag valuesBag = registry.GetPageBag( new PageRef(chip.ChipId, 0) );
                // The physical chip is looked up from the page 0 bag; a chip defined by a chip
                // model gets the bag connected before values are written.
                IChip ic = physPageRegistry.GetPage(valuesBag.PageRef).Chip;

                if (ic is ChipModelDefinedChip)
                {
                    (ic as ChipModelDefinedChip).ConnectBag(valuesBag);
                }

                List<int> unkownCmds = new List<int>();

                //Global fields
                if (p.ChipConfigs[chipIndex].GlobalConfig.RegValues != null)
                {
                    foreach(RegValue reg in p.ChipConfigs[chipIndex].GlobalConfig.RegValues) {
                        if (valuesBag.HasFieldValue(reg.CmdId))
                        {
                            if (reg.IsByteArray)
                            {
                                // Byte-array registers go into StringValue for string-typed values
                                // and into ByteBlockValue otherwise; AddFrom does not make this
                                // distinction.
                                if (valuesBag.GetFieldValue((int)reg.CmdId).CurrentValue.DataType == PmBusDataValue.eDataType.String)
                                {
                                    valuesBag.GetFieldValue((int)reg.CmdId).CurrentValue.StringValue = reg.StringValue;
                                }
                                else
                                {
                                    valuesBag.GetFieldValue((int)reg.CmdId).CurrentValue.ByteBlockValue = reg.ByteArray;
                                }
                            }
                            else
                            {
                                valuesBag.GetFieldValue((int)reg.CmdId).CurrentValue.SetInternalValue(reg.Value);
                            }
                        }
                        else if(!unkownCmds.Contains((int)reg.CmdId)) unkownCmds.Add((int)reg.CmdId);
                    }
                }

                //Page specific fields.
                int index = 0;
                if (p.ChipConfigs[chipIndex].PageConfigs.Length != 0)
                {
                    foreach (PageConfig pageConfig in p.ChipConfigs[chipIndex].PageConfigs)
                    {
                        foreach (RegValue reg in p.ChipConfigs[chipIndex].PageConfigs[index].RegValues)
                        {
                            if (allBags[index].HasFieldValue(reg.CmdId))
                            {
                                if (reg.IsByteArray)
                                {
                                    if (allBags[index].GetFieldValue((int)reg.CmdId).CurrentValue.DataType == PmBusDataValue.eDataType.String)
                                    {
                                        allBags[index].GetFieldValue((int)reg.CmdId).CurrentValue.StringValue = reg.StringValue;
                                    }
                                    else
                                    {
                                        allBags[index].GetFieldValue((int)reg.CmdId).CurrentValue.ByteBlockValue = reg.ByteArray;
                                    }
                                }
                                else
                                {
                                    allBags[index].GetFieldValue((int)reg.CmdId).CurrentValue.SetInternalValue(reg.Value);
                                }
                            }
                            else if(!unkownCmds.Contains((int)reg.CmdId)) unkownCmds.Add((int)reg.CmdId);
                        }

                        index++;
                    }
                }

                chipIndex++;

                foreach (PagePropertyBag bag in allBags)
                {
                    bag.MarkAllClean();
                }

                if (unkownCmds.Count > 0)
                {
                    List<string> unkownCmd = new List<string>();
                    foreach (int k in unkownCmds)
                    {
                        unkownCmd.Add(string.Format("{0:X2}", k));
                    }
                    MessageBox.Show(string.Format("Registers {0} are invalid for this chip mode.", string.Join(", ", unkownCmd.ToArray())));
                }
            }


            // The multiphase state is copied first. With syncStateFromMultiphaseConfig true, its
            // wizard settings are then pushed into this object's values.
            copyMultiPhaseConfig(p, syncStateFromMultiphaseConfig);
            copyDeviceSetsConfig(p);
            copyWizardConfigurationConfig(p);
        }

        private void copyMultiPhaseConfig(ProjectConfig config, bool syncStateFromMultiphaseConfig)
        {
            // A file without multiphase data removes any current multiphase state.
            if (!config.HasMultiphaseConfig)
            {
                _multiphaseConfigState = null;
                return;
            }

            _multiphaseConfigState = new MultiPhaseConfigState();
            _multiphaseConfigState.CopyFromV3Config(config);

            if (syncStateFromMultiphaseConfig)
            {
                _multiphaseConfigState.CopyWizardSettingsToConfigState(this);
            }

        }

        private void copyDeviceSetsConfig(ProjectConfig config)
        {
            // Device sets follow the same rule: if the file has none, the state becomes null.
            if (!config.HasDeviceSetsConfig)
            {
                _deviceSetsConfigState = null;
                return;
            }

            _deviceSetsConfigState = new DeviceSetsConfigState();
            _deviceSetsConfigState.CopyFromV3Config(config);
        }

        private void copyWizardConfigurationConfig(ProjectConfig config)
        {
            // Wizard state follows the same rule: it is replaced when present and set to null
            // otherwise.
            if (config.HasWizardConfiguration)
            {
                _wizardConfigurationConfigState = new WizardConfigurationConfigState();
                _wizardConfigurationConfigState.CopyFromV3Config(config);
            }
            else
            {
                _wizardConfigurationConfigState = null;
            }
        }

        private void addMultiPhaseConfig(ProjectConfig config, int uOffset)
        {
            if (config.HasMultiphaseConfig)
            {
                // Unlike copyMultiPhaseConfig, existing state is kept and extended, and a file
                // without multiphase data changes nothing.
                if (_multiphaseConfigState == null)
                {
                    _multiphaseConfigState = new MultiPhaseConfigState();
                }
                _multiphaseConfigState.AddFromV3Config(config.MultiPhaseConfigV3, uOffset, config, false);
                _multiphaseConfigState.CopyWizardSettingsToConfigState(this);
            }
        }

        public void ClearAll()
        {
            // The master list, the command caches and the shared Global pairs stay as they are.
            mCurrentFieldValues.Clear();
            clearDeviceBags();
        }

        public bool HasBagFor(IPageRef pageRef)
        {
            return mAllDeviceBags.ContainsKey(pageRef);
        }

        public void RemoveBag(IPageRef pageRef)
        {
            mAllDeviceBags.Remove(pageRef);
        }

        public void AddNew(IPageRef pageRef)
        {
            // Builds the bag for the default chip type from the preferences.
            AddNew(pageRef, AppPreferences.Instance.DefaultChipInfo);

        }

        public void AddNew(IPageRef pageRef, IChipInfo chipInfo)
        {
            PagePropertyBag bag = mBuildPropertyBag(pageRef, chipInfo, false);

            // Add throws when the page already has a bag; ChangeChipType replaces one instead.
            mAllDeviceBags.Add(pageRef, bag);
        }

        public void ChangeChipType(IPageRef pageRef, IChipInfo newChipType)
        {
            // The indexer adds or replaces, and forceReplace resets the page's saved values to the
            // new bag's defaults.
            mAllDeviceBags[pageRef] = mBuildPropertyBag(pageRef, newChipType, true);
        }

        public void CreateMultiphaseConfigState()
        {
            _multiphaseConfigState = MultiPhaseConfigState.CreateNew();
        }

        public PagePropertyBag GetBag(IPageRef pageRef)
        {
            // Throws KeyNotFoundException for a page without a bag.
            return mAllDeviceBags[pageRef];
        }

        public CustomFieldInfo GetMasterFieldInfo( string name ){
			// Throws for a name not in the list built last; HasMasterFieldInfo can test first.
			return _masterFieldLookup[name];
		}

        public CustomFieldInfo GetMasterFieldInfo(byte cmdId)
        {
            // The byte widens to the ushort key, so only codes 0 to 255 can be found, and only
            // writable commands with a real command are indexed.
            return _masterFieldCmdLookup[cmdId];
        }

        public void CopyAllToCurrent()
        {
            foreach (var kvp in mAllDeviceBags)
            {
                // Copies in the opposite direction to RebuildBags: each bag's current values go
                // into the saved dictionaries. Every bag needs a saved dictionary, and every
                // property name needs an entry in it, or the indexers throw.
                Dictionary<string, FieldValuePair> currentVals = mCurrentFieldValues[kvp.Key];
                foreach (PropertySpec spec in kvp.Value.Properties)
                {
                    currentVals[spec.Name].CopyFrom(kvp.Value.GetFieldValue(spec.Name).CurrentValue);
                }
            }
        }

        public void RebuildAllProps(bool markClean)
        {
            // Suspends binding rules while each bag rebuilds and resumes them when done.
            using (BindingRuleManager.Instance.UsingSuspendRules)
            {
                foreach (PagePropertyBag scopedBag in mAllDeviceBags.Values)
                {
                    scopedBag.Rebuild(markClean);
                }
            }

        }

        public void MarkAllClean()
        {
            foreach (PagePropertyBag scopedBag in mAllDeviceBags.Values)
            {
                scopedBag.MarkAllClean();
            }
            // Clears the flag without raising BagDirtyChanged, unlike mResetDirty.
            mDirty = false;
        }


        /// <summary>
        /// The CRC covers the writable values of the chip's first system bag in their sorted order,
        /// so a different order changes the result; isLTCrc picks which inclusion flag a value must
        /// have.
        /// </summary>
        public uint ComputeChipUserConfigIdCrc(IChipStructurePersistence chip, bool isLTCrc)
        {
            // Crc32 from SharpZipLib computes the standard CRC-32. Its Value is a long that fits
            // in 32 bits, so the cast keeps it intact.
            Crc32 crc = new Crc32();
            foreach (FieldValuePair fvp in this.GetSystemBags(chip.ChipId)[0].SortedCurrentWritableValues)
            {
                if ((isLTCrc) && (fvp.IsIncludedInUserConfigLTCrc))
                {
                    appendRegisterCrc(crc, chip, fvp, true, isLTCrc);
                }
                else if ((!isLTCrc) && (fvp.IsIncludedInUserConfigCrc))
                {
                    appendRegisterCrc(crc, chip, fvp, true, isLTCrc);
                }
            }
            return (uint)crc.Value;
        }

        /// <summary>
        /// The same calculation for a live chip; the two overloads differ only in how pages are
        /// enumerated.
        /// </summary>
        public uint ComputeChipUserConfigIdCrc(IChip chip, bool isLTCrc)
        {
            Crc32 crc = new Crc32();
            foreach (FieldValuePair fvp in this.GetSystemBags(chip.ChipId)[0].SortedCurrentWritableValues)
            {
                if ((isLTCrc) && (fvp.IsIncludedInUserConfigLTCrc))
                {
                    appendRegisterCrc(crc, chip, fvp, true, isLTCrc);
                }
                else if ((!isLTCrc) && (fvp.IsIncludedInUserConfigCrc))
                {
                    appendRegisterCrc(crc, chip, fvp, true, isLTCrc);
                }
            }
            return (uint)crc.Value;
            }

        /// <summary>
        /// Covers every EEPROM-stored writable value. isUserConfig is false, so the spare register
        /// zeroing never applies.
        /// </summary>
        public uint ComputeChipCrc(IChipStructurePersistence chip)
        {
            Crc32 crc = new Crc32();
            foreach (FieldValuePair fvp in this.GetSystemBags(chip.ChipId)[0].SortedCurrentWritableValues)
            {
                if (fvp.IsStoredInEEPROM)
                {
                    appendRegisterCrc(crc, chip, fvp, false, false);
                }
            }
            return (uint)crc.Value;
        }

        public IMultiphaseConfigState MultiphaseConfigState
        {
            get { return _multiphaseConfigState; }
        }

        public bool HasMultiphaseConfig
        {
            get { return _multiphaseConfigState != null; }
        }

        /// <summary>
        /// Asks MultiPhaseConfigState with the current hierarchy on each read, so the answer
        /// follows the values at the moment of the call.
        /// </summary>
        public bool HasAnyRailAddresses
        {
            get
            {
                return MultiPhaseConfigState.HasAnyRailAddresses(ObjectFactory.GetInstance<IProjectHierarchy>(), this);
            }
        }

        public bool HasAnyDeviceSets
        {
            get { return _deviceSetsConfigState != null; }
        }

        public bool HasWizardConfiguration
        {
            get { return _wizardConfigurationConfigState != null; }
        }

        public IWizardConfigurationConfigState WizardConfigurationConfig
        {
            get { return _wizardConfigurationConfigState; }
        }

        public uint ComputeChipCrc(IChip chip) {
            Crc32 crc = new Crc32();
            foreach (FieldValuePair fvp in this.GetSystemBags(chip.ChipId)[0].SortedCurrentWritableValues) {
                if (fvp.IsStoredInEEPROM) {
                    appendRegisterCrc(crc, chip, fvp, false, false);
                }
            }
            return (uint) crc.Value;
        }

        private StringBuilder sb = new StringBuilder();
        /// <summary>
        /// A Global register adds one entry, and a paged one adds one entry per page of the chip,
        /// each with that page's own value. Example: a chip with two pages and one paged 2-byte
        /// register contributes two 3-byte buffers.
        /// </summary>
        private void appendRegisterCrc( Crc32 crc, IChip chip, FieldValuePair fvp, bool isUserConfig, bool isLTCrc ) {
            // If this is a common register, only check once, not for all devices
            if ( fvp.PmbusCommand.Global ) {
                appendRegisterToCrc(crc, fvp, isUserConfig, isLTCrc);
                return;
            }

            // Not a common register, check each one
            foreach (IDevicePage page in chip.DevicePages) {
                // Only the name of fvp is used for paged registers; the value comes from each
                // page's bag, which must exist.
                FieldValuePair fvpInner = GetBag(page.PageRef).GetFieldValue(fvp.FieldInformation.Name);
                appendRegisterToCrc(crc, fvpInner, isUserConfig, isLTCrc);
            }
        }

        /// <summary>
        /// Same as the IChip overload, for persisted chip structures.
        /// </summary>
        private void appendRegisterCrc(Crc32 crc, IChipStructurePersistence chip, FieldValuePair fvp, bool isUserConfig, bool isLTCrc)
        {
            // If this is a common register, only check once, not for all devices
            if (fvp.PmbusCommand.Global)
            {
                appendRegisterToCrc(crc, fvp, isUserConfig, isLTCrc);
                return;
            }

            // Not a common register, check each one
            foreach (IPageStructurePersistence page in chip.DevicePages)
            {
                FieldValuePair fvpInner = GetBag(page.PageRef).GetFieldValue(fvp.FieldInformation.Name);
                appendRegisterToCrc(crc, fvpInner, isUserConfig, isLTCrc);
            }
        }

        private void appendRegisterToCrc(Crc32 crc, FieldValuePair fvp, bool isUserConfig, bool isLTCrc)
        {
            // The buffer holds one or two command bytes, then the data bytes low byte first.
            // Example: command byte 0x21 with word value 0x1234 gives 21 34 12; an extended
            // command puts CommandHigh and then CommandLow first.
            int writeLen = fvp.PmbusCommand.IsExtended ? 2 : 1;
            // Data bytes beyond the second are left zero, since only one- and two-byte values are
            // written below.
            byte[] buffer = new byte[fvp.PmbusCommand.NumDataBytes + writeLen];

            if (fvp.PmbusCommand.IsExtended)
            {
                buffer[0] = fvp.PmbusCommand.CommandHigh;
                buffer[1] = fvp.PmbusCommand.CommandLow;
            }
            else
            {
                buffer[0] = fvp.PmbusCommand.CommandByte;
            }

            int dataOffset = writeLen;
            string extraStr = String.Empty;

            if (!fvp.PmbusCommand.Global)
            {
                extraStr = String.Format("(page {0})", fvp.WorkingModes.PageRef.PageNum);
            }

            bool zeroedSpare = false;
            // For LT user-config CRCs on 2978-equivalent devices, MFR_SPARE3 on pages 6 and 7
            // contributes two zero bytes instead of its value.
            if (isLTCrc && isUserConfig && fvp.WorkingModes.Is2978Equivalent)
            {
                if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE3_OBDEREN2978))
                {
                    if (fvp.WorkingModes.PageRef.PageNum == 6 || fvp.WorkingModes.PageRef.PageNum == 7)
                    {
                        buffer[dataOffset] = 0;
                        buffer[dataOffset + 1] = 0;
                        zeroedSpare = true;
                    }
                }
            }

            // A value with any other byte count is left as zeros.
            if (!zeroedSpare)
            {
                if (fvp.PmbusCommand.NumDataBytes == 1)
                {
                    buffer[dataOffset] = fvp.CurrentValue.ByteValue;
                }
                else if (fvp.PmbusCommand.NumDataBytes == 2)
                {
                    buffer[dataOffset] = fvp.CurrentValue.WordValue.LowByte;
                    buffer[dataOffset + 1] = fvp.CurrentValue.WordValue.HighByte;
                }
            }
            crc.Update(buffer);

            // Builds a text line per register: the name padded to 70 columns, each byte as 0xNN,
            // blank padding for buffers under three bytes, then the running CRC. The builder is
            // shared and cleared first.
            sb.Remove(0, sb.Length);

            sb.AppendFormat("{0,-70}: ", fvp.FieldInformation.Name);
            int index = 0;
            for (; index < buffer.Length; index++)
            {
                sb.AppendFormat("0x{0:X2}, ", buffer[index]);
            }
            // Example: a 2-byte buffer gets one 8-space pad, and a 1-byte buffer gets two.
            for (; index < 3; index++)
            {
                sb.Append("        ");
            }

            sb.AppendFormat("0x{0:X8}", crc.Value);
        }

        /// <summary>
        /// One static logger shared by all instances.
        /// </summary>
        public static ProjectConfigState.Log _log = new ProjectConfigState.Log("MainLog");

        /// <summary>
        /// A Utility SegmentRailAddres class to help define the physical location of a segment assigned to a rail 
        /// </summary>
        public class SegmentRailAddress {
            /// <summary>
            /// May be null; a null path hashes as 0.
            /// </summary>
            private string _muxPath;
            private byte _railAddress;
            /// <summary>
            /// Immutable pair used as a dictionary key in IsMultiphaseConsistent.
            /// </summary>
            public SegmentRailAddress(string muxPath, byte railAddress) {
                _muxPath = muxPath;
                _railAddress = railAddress;
            }

            public string MuxPath { get { return _muxPath; } }
            public byte RailAddress { get { return _railAddress; } }

            public bool Equals( SegmentRailAddress other ) {
                if ( ReferenceEquals( other, null ) ) return false;
                if ( ReferenceEquals( this, other ) ) return true;
                // Mux paths are compared with object.Equals, which compares strings by content,
                // and null equals only null.
                return Equals( other._muxPath, _muxPath ) && other._railAddress == _railAddress;
            }

            public override bool Equals( object obj ) {
                if ( obj == null ) return false;
                if ( ReferenceEquals( this, obj ) ) return true;
                // Requires an exact type match, so an instance of a derived class never equals
                // this one.
                if ( obj.GetType() != typeof( SegmentRailAddress ) ) return false;
                return Equals( (SegmentRailAddress) obj );
            }

            public override int GetHashCode() {
                // Multiplies by 397 and combines the fields with XOR. Equal objects give equal
                // hashes, as dictionary keys require.
                return ( ( _muxPath != null ? _muxPath.GetHashCode() : 0 ) * 397 ) ^ _railAddress.GetHashCode();
            }

            public static bool operator ==( SegmentRailAddress left, SegmentRailAddress right ) {
                // object.Equals handles null on either side, then calls the override.
                return Equals( left, right );
            }

            public static bool operator !=( SegmentRailAddress left, SegmentRailAddress right ) {
                return !Equals( left, right );
            }
        }

        /// <summary>
        /// Logger utility to help with debug logging.
        /// </summary>
        public class Log {
            /// <summary>
            /// Lines that ToString lists.
            /// </summary>
            private Queue<string> _actions;
            private string _logName;
            public Log( string logName ) {
                _actions = new Queue<string>();
                _logName = logName;
            }

            public void AddStack( object o, string s ) {
            }

            public void AddStack( string s ) {
            }
		
            public void Add( string logLine ) {
            }


            /// <summary>
            /// Output gives the count, then each line numbered from 0 in queue order, each followed
            /// by CRLF.
            /// </summary>
            public override string ToString() {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat( "Stack Contains {0} elements\r\n", _actions.Count );

                int i = 0;

                foreach ( string s in _actions ) {
                    sb.AppendFormat( "{0}: {1}\r\n", i, s );
                    i++;
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Descriptor built by buildMasterFieldList for one reflected command. The same instance is
        /// shared by the master list, both lookups and the _mfrCommands copies, while each
        /// FieldValuePair receives a copy of its attributes.
        /// </summary>
        public class CustomFieldInfo {
            private List<Attribute> _attributes;
            private string _category;

            public bool DoNotVerify {
                get { return _doNotVerify; }
                set { _doNotVerify = value; }
            }

            public bool HasRealCommand {
                get { return _hasRealCommand; }
                set { _hasRealCommand = value; }
            }

            public bool IsHiddenStatus {
                get { return _isHiddenStatus; }
                set { _isHiddenStatus = value; }
            }

            private CltPmbusCommand _cmd;
            private bool _isEEPromOnly;

            private ushort _defaultValue;

            private string _description;

            private eObderen2978Rev _featureAvailableInObderen2978AtRev;
            private eFenvanixRev _featureAvailableInFenvanixAtRev;



            private FieldInfo _fieldInfo;
            /// <summary>
            /// Defaults to true, so only PmBusNoRealCommandAttribute turns it off.
            /// </summary>
            private bool _hasRealCommand = true;
            private bool _hasUnitType;
            private bool _isMomentary;
            private bool _isReadOnly;
            private bool _isStatus;
            private bool _isHiddenStatus = false;
            private bool _doNotVerify;
            private eUnitType _unitType;





            /// <summary>
            /// Returns the live list; buildMasterFieldList inserts and adds into it directly.
            /// </summary>
            public List<Attribute> Attributes { get { return _attributes; } }

            public FieldInfo FieldInfo { get { return _fieldInfo; } set { _fieldInfo = value; } }
            public string Description { get { return _description; } set { _description = value; } }
            public string Category { get { return _category; } set { _category = value; } }
            private List<string> _secondCategory = new List<string>();
            public List<string> SecondCategory { get { return _secondCategory; } set { _secondCategory = value; } }
            /// <summary>
            /// The backing list is also public, so it can be changed without going through the
            /// property.
            /// </summary>
            public List<string> _filtersIncludedIn = new List<string>();
            public List<string> FiltersIncludedIn { get { return _filtersIncludedIn; } set { _filtersIncludedIn = value; } }
            public bool IsMomentary { get { return _isMomentary; } set { _isMomentary = value; } }
            public bool IsStatus { get { return _isStatus; } set { _isStatus = value; } }
            public bool IsReadOnly { get { return _isReadOnly; } set { _isReadOnly = value; } }
            public bool HasUnitType { get { return _hasUnitType; } set { _hasUnitType = value; } }
            public eUnitType UnitType { get { return _unitType; } set { _unitType = value; } }
            public CltPmbusCommand Cmd { get { return _cmd; } set { _cmd = value; } }
            public bool IsEEPromOnly { get { return _isEEPromOnly; } set { _isEEPromOnly = value; } }
            public ushort DefaultValue { get { return _defaultValue; } set { _defaultValue = value; } }
            public eObderen2978Rev FeatureAvailableInObderen2978AvailableAtRev { get { return _featureAvailableInObderen2978AtRev; } set { _featureAvailableInObderen2978AtRev = value; } }
            public eFenvanixRev FeatureAvailableInFenvanixAvailableAtRev { get { return _featureAvailableInFenvanixAtRev; } set { _featureAvailableInFenvanixAtRev = value; } }

            /// <summary>
            /// Short name used by DeviceCommandTable
            /// </summary>
            public string ShortName
            {
                // Falls back to the field name; with neither set, reading it throws
                // NullReferenceException.
                get
                {
                    if (_shortName == null)
                        return FieldInfo.Name;
                    else
                        return _shortName;
                }
                set
                {
                    _shortName = value;
                }
            }
            private string _shortName;

            public CustomFieldInfo() {
                _attributes = new List<Attribute>();
            }

            public FieldValuePair.IClearableInfo ClearableInfo
            {
                get { return _clearableInfo; }
                set { _clearableInfo = value; }
            }

            private FieldValuePair.IClearableInfo _clearableInfo = null;

            public string DisplayName
            {
                // Same fallback to the field name as ShortName.
                get
                {
                    if (_displayName == null)
                    {
                        return FieldInfo.Name;
                    }
                    else
                    {
                        return _displayName;
                    }
                }
                set
                {
                    _displayName = value;
                }
            }
            private string _displayName = null;
        }
    }
}
