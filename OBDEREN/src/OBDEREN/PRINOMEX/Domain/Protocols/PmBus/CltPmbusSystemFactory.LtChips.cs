/*
 * Binds several PMBus chip types to register-model-driven property grids. Each chip class lazily
 * creates a chip model matched to the manufacturer type in a PagePropertyBag, plus a
 * ChipPropertyGridViewBuilder over that model, and ConnectToPropBag wires the model to the bag.
 * PopulatePropGrid looks up the chip's bag in the registry and connects to it. It then has
 * getSortedCategories bucket the builder's registers under the tab, filter and telemetry settings,
 * and rebuilds the grid with one root category per bucket and one row per register bound to the
 * chip model. Store and restore run synchronously, and the reboot and peak-clearing overrides that
 * do anything send a single PMBus byte command.
 */
using OBDEREN.PRINOMEX.PropertyStuff;

using System;
using System.Collections.Generic;

using VisualHint.SmartPropertyGrid;
using Linear.Common.Interfaces;
using Linear.Common;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    public partial class CltPmbusSystemFactory
    {
        #region [Rgn] LT4201Chip Implementation 

        public partial class CLT4201Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Clears peaks with a single SendByte of MFR_CLEAR_PEAKS_OBDEREN to this chip's bus
            /// address.
            /// </summary>
            public override void CLEAR_PEAKS()
            {
                mTransport.SendByte(Address, CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);
            }

            /// <summary>
            /// Buckets the view builder's registers into CategoryList entries keyed by category
            /// name and ordered by SubCategoryComparer. A register passes only if its status flag
            /// matches showTelemetryOnly and, when a real filter is set, that filter is in its
            /// FiltersIncludedIn. With no real category, each passing register goes under its
            /// single GetRegCategory name. With a real category, it goes under each of its
            /// GetRegCategories whose tab name equals the category. If nothing passes, the
            /// dictionary comes back empty.
            /// </summary>
            protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
            {
                SortedDictionary<string, CategoryList> sortedCategories = new SortedDictionary<string, CategoryList>(new SubCategoryComparer()); ;

                // A category that is null, empty or starts with "All" means no tab selection, so
                // grouping falls back to each register's own category; a value such as "Faults"
                // sets this true.
                bool inCategoryCategory = (!string.IsNullOrEmpty(category) && !category.StartsWith("All"));
                // Null, empty, or starting with "All" or "Show" disables filtering; any other
                // value must appear in a register's FiltersIncludedIn for the register to be
                // listed.
                bool inFilter = (!string.IsNullOrEmpty(filter) && !filter.StartsWith("All") && !filter.StartsWith("Show"));
                foreach (RegisterModelBase pair in this._viewBuilder.Properties)
                {
                    //This will be hit if the property Fvp attribute is not defined...
                    if (showTelemetryOnly && !pair.Fvp.IsStatus)
                    {
                        continue;
                    }
                    // With the check above, this splits registers into two disjoint sets:
                    // telemetry mode lists only status registers, normal mode only non-status
                    // ones, never both.
                    if (!showTelemetryOnly && pair.Fvp.IsStatus)
                    {
                        continue;
                    }

                    // Stays false when no filter applies, so every register that survives the
                    // status split is listed.
                    bool hideReg = false;

                    if (inFilter)
                    {
                        hideReg = !pair.Fvp.FiltersIncludedIn.Contains(filter);

                    }

                    // Beware that tabs are composed of categories.  Anyway, determine the category of the current register here...
                    string regCat = this._chipModel.GetRegCategory(pair);

                    // Hide stuff not in filter or not in category
                    if (!hideReg)
                    {
                        if (!inCategoryCategory) // no category IS the selector chosen...
                        {
                            // In this branch each register lands in exactly one bucket, created on
                            // first use and appended to in the builder's Properties order.
                            if (!sortedCategories.ContainsKey(regCat))
                            {
                                sortedCategories.Add(regCat, new CategoryList(regCat));
                            }
                            sortedCategories[regCat].RegisterList.Add(pair);
                        }
                        else // category is the selected tab
                        {
                            // A register can carry several categories; only those that TabNames
                            // maps to the selected tab are used, each making or extending its own
                            // bucket, so a register with two such categories is listed twice.
                            foreach (string cat in this._chipModel.GetRegCategories(pair))
                            {
                                if (TabNames.GetTabNameForCategory(cat).Equals(category)) // pair's category is a subcategory of our selected category, so add it to the list.
                                {
                                    if (!sortedCategories.ContainsKey(cat))
                                    {
                                        sortedCategories.Add(cat, new CategoryList(cat));
                                    }
                                    sortedCategories[cat].RegisterList.Add(pair);
                                }
                            }
                        }
                    }
                }

                // Only the bucket keys are ordered; registers inside a bucket keep the builder's
                // enumeration order.
                return sortedCategories;
            }

            /// <summary>
            /// Rebuilds the grid from scratch for the given tab, filter and telemetry mode. When
            /// the registry has no bag for GlobalPage.PageRef it returns at once and leaves the
            /// grid as it was; otherwise it connects this chip to its own bag before reading any
            /// registers.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if( !ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef) )
                {
                    return;
                }
                
                // The bag is looked up per chip instance, so each chip connects to its own bag
                // rather than the page-level one checked above.
                PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

                SortedDictionary<string, CategoryList> sortedCategories = getSortedCategories(category, filter, showTelemetryOnly);

                // BeginUpdate and EndUpdate bracket the whole rebuild; Clear and the null
                // SelectedObject drop the previous rows before new ones are appended.
                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                // One counter numbers both category rows and register rows, so ids never repeat:
                // buckets with two and one registers get 1 (category), 2, 3, then 4 (category), 5.
                int categoryIndex = 1; // like an id
                
                // First add all other properties this way...
                foreach (string key in sortedCategories.Keys)
                {
                    PropertyEnumerator propEnum = grid.AppendRootCategory(categoryIndex++, key);
                    sortedCategories[key].CategoryPropertyEnum = propEnum;

                    foreach (RegisterModelBase pair in sortedCategories[key].RegisterList)
                    {
                        // The row is bound to the chip model, with the register name serving as
                        // both the displayed label and the bound property name on _chipModel.
                        PropertyEnumerator subPropEnum = grid.AppendProperty(propEnum, categoryIndex++, pair.RegName, this._chipModel, pair.RegName, "PMB");
                        // Status registers are added disabled and the rest enabled. Because of the
                        // earlier status split, telemetry mode yields only disabled rows and
                        // normal mode only enabled ones.
                        grid.EnableProperty(subPropEnum, !(pair.Fvp != null && pair.Fvp.IsStatus));
                    }
                }

                grid.EndUpdate();
            }


            /// <summary>
            /// Creates the model and view builder lazily. Once _chipModel exists, bag is not read
            /// again, so the first bag fixes the model type. Only eMfrType.LT4201 is accepted; any
            /// other type throws NotImplementedException before a builder is made. The builder
            /// wraps the model, so the model must be created first.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (this._chipModel == null)
                {
                    if (bag.ChipInfo.MfrAndRev.MfrType == eMfrType.LT4201)
                    {
                        this._chipModel = new LT4201ChipModel();
                    }
                    else
                    {
                        throw new NotImplementedException("CombinedUserData_CDUBKMMVSRC: Could not match ChipModel from SdkMfr data.");
                    }
                }
                if (this._viewBuilder == null)
                {
                    this._viewBuilder = new ChipPropertyGridViewBuilder(this._chipModel);
                }
            }
        }

        #endregion

        

        #region [Rgn] Lt3074Chip Implementation 

        /// <summary>
        /// Chip wrapper whose register model is Lt3074ChipModel. Store and restore finish inside
        /// the begin calls, reboot sends MFR_RESET_FENVANIX, and peak and fault-log clearing send
        /// nothing.
        /// </summary>
        [Serializable]
        public class CLt3074Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Created by createModelAndBuilder over _chipModel; getSortedCategories enumerates its
            /// Properties.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            /// <summary>
            /// Typed view of _chipModel; it is null until createModelAndBuilder has run, or when
            /// the model is of another type.
            /// </summary>
            public Lt3074ChipModel Model
            {
                get
                {
                    return this._chipModel as Lt3074ChipModel;
                }
            }

            /// <summary>
            /// persist may be null, as BuildFromPropBag passes it; it goes unchanged to the base.
            /// </summary>
            public CLt3074Chip(IChipStructurePersistence persist) : base(persist) 
            {
            }

            /// <summary>
            /// Makes a chip with no persistence and builds its model and builder from bag, throwing
            /// NotImplementedException unless the type is Lt3074. The model is not connected to bag
            /// here; that waits for ConnectToPropBag, for example during PopulatePropGrid.
            /// </summary>
            public static CLt3074Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CLt3074Chip newChip = new CLt3074Chip(null);

                newChip.createModelAndBuilder(bag);

                return newChip;
            }

            /// <summary>
            /// Ensures the model and builder exist, then connects the model; repeated calls reuse
            /// the same model and builder and only reconnect.
            /// </summary>
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                this._chipModel.ConnectToPropBag(bag);
            }

            #region Custom Methods

            /// <summary>
            /// Runs the full store synchronously, so WAIT_STORE_USER_ALL_COMPLETE has nothing left
            /// to wait for.
            /// </summary>
            public override void BEGIN_STORE_USER_ALL()
            {
                STORE_USER_ALL();
            }
            /// <summary>
            /// Likewise runs the whole restore before returning.
            /// </summary>
            public override void BEGIN_RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL();
            }
            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
                //All the delays are built into the memory transfer cycles...so crickets... 
            }
            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
                //All the delays are built into the memory transfer cycles...so crickets... 
            }
            public override void CLEAR_FAULT_LOG()
            {
                //Null Implemented for compatibility
            }

            /// <summary>
            /// Reboots by sending the single-byte MFR_RESET_FENVANIX command to this chip's
            /// address.
            /// </summary>
            public override void RebootChip()
            {
                mTransport.SendByte(this.Address, CltPmbusCommand.MFR_RESET_FENVANIX);
            }
            
            public override void CLEAR_PEAKS()
            {
                // no op
            }

            #endregion


            /// <summary>
            /// Same bucketing as the LT4201 class: status split, optional filter membership, then
            /// one bucket per register's own category or one per matching subcategory of the
            /// selected tab.
            /// </summary>
            protected SortedDictionary<string, CategoryList> getSortedCategories(string category,  string filter, bool showTelemetryOnly)
            {
                SortedDictionary<string, CategoryList> sortedCategories = new SortedDictionary<string, CategoryList>(new SubCategoryComparer()); ;

                // False for null, empty or "All..." categories, which selects grouping by each
                // register's own category.
                bool inCategoryCategory = (!string.IsNullOrEmpty(category) && !category.StartsWith("All"));
                // Any filter starting with "All" or "Show" lists everything that passes the status
                // split.
                bool inFilter = (!string.IsNullOrEmpty(filter) && !filter.StartsWith("All") && !filter.StartsWith("Show"));
                foreach (RegisterModelBase pair in this._viewBuilder.Properties)
                {
                    //This will be hit if the property Fvp attribute is not defined...
                    if (showTelemetryOnly && !pair.Fvp.IsStatus)
                    {
                        continue;
                    }
                    // Normal mode drops status registers, so editable and telemetry views never
                    // mix.
                    if (!showTelemetryOnly && pair.Fvp.IsStatus)
                    {
                        continue;
                    }

                    bool hideReg = false;

                    if (inFilter)
                    {
                        // This is an exact membership test, so a register is hidden unless this
                        // very filter string is in its FiltersIncludedIn.
                        hideReg = !pair.Fvp.FiltersIncludedIn.Contains(filter);

                    }

                    // Beware that tabs are composed of categories.  Anyway, determine the category of the current register here...
                    string regCat = this._chipModel.GetRegCategory(pair);
                    
                    // Hide stuff not in filter or not in category
                    if (!hideReg)
                    {
                        if (!inCategoryCategory) // no category IS the selector chosen...
                        {
                            // Buckets are created on demand, so only categories that actually hold
                            // a listed register reach the grid.
                            if (!sortedCategories.ContainsKey(regCat))
                            {
                                sortedCategories.Add(regCat, new CategoryList(regCat));
                            }
                            sortedCategories[regCat].RegisterList.Add(pair);
                        }
                        else // category is the selected tab
                        {
                            // A register may be added to more than one bucket when several of its
                            // categories belong to the selected tab.
                            foreach (string cat in this._chipModel.GetRegCategories(pair))
                            {
                                if (TabNames.GetTabNameForCategory(cat).Equals(category)) // pair's category is a subcategory of our selected category, so add it to the list.
                                {
                                    if (!sortedCategories.ContainsKey(cat))
                                    {
                                        sortedCategories.Add(cat, new CategoryList(cat));
                                    }
                                    sortedCategories[cat].RegisterList.Add(pair);
                                }
                            }
                        }
                    }
                }

                return sortedCategories;
            }

            /// <summary>
            /// Returns with the grid untouched when no page bag exists. Otherwise it calls
            /// ConnectToPropBag first, which creates the _viewBuilder that getSortedCategories
            /// enumerates.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }

                PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

                SortedDictionary<string, CategoryList> sortedCategories = getSortedCategories(category, filter, showTelemetryOnly);
                
                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                // Ids run on across categories and rows: a single bucket of three registers gives
                // 1 to the category and 2 to 4 to the rows.
                int categoryIndex = 1; // like an id 
                
                // First add all other properties this way...
                foreach (string key in sortedCategories.Keys)
                {
                    PropertyEnumerator propEnum = grid.AppendRootCategory(categoryIndex++, key);
                    sortedCategories[key].CategoryPropertyEnum = propEnum;

                    foreach (RegisterModelBase pair in sortedCategories[key].RegisterList)
                    {
                        // The row edits the property named pair.RegName on _chipModel, which is
                        // also the label shown.
                        PropertyEnumerator subPropEnum = grid.AppendProperty(propEnum, categoryIndex++, pair.RegName, this._chipModel, pair.RegName, "PMB");
                        // Rows are enabled unless the register has an Fvp marked as status.
                        grid.EnableProperty(subPropEnum, !(pair.Fvp != null && pair.Fvp.IsStatus));
                    }
                }

                grid.EndUpdate();
            }


            /// <summary>
            /// Lazy and idempotent. Only eMfrType.Lt3074 yields a model; any other type throws
            /// NotImplementedException and leaves _viewBuilder unset.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (this._chipModel == null)
                {
                    if (bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Lt3074)
                    {
                        this._chipModel = new Lt3074ChipModel();
                    }
                    else
                    {
                        throw new NotImplementedException("CombinedUserData_CDUBKMMVSRC: Could not match ChipModel from SdkMfr data.");
                    }
                }
                if (this._viewBuilder == null)
                {
                    this._viewBuilder = new ChipPropertyGridViewBuilder(this._chipModel);
                }
            }
        }

        #endregion


        #region [Rgn] Base Lt718XChip Implementation 

        /// <summary>
        /// Shared base for the 718x chip classes. Subclasses supply createModelAndBuilder with
        /// their model type. This class supplies connection, synchronous store and restore, reboot,
        /// and grid population with extra Faults and Status tab rules and per-category register
        /// sorting.
        /// </summary>
        [Serializable]
        public abstract class CLt718xChip : ChipModelDefinedChip
        {
            /// <summary>
            /// Built by the subclass's createModelAndBuilder; it must exist before
            /// getSortedCategories runs.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            /// <summary>
            /// Protected because only subclasses, which pick the model type, can be constructed.
            /// </summary>
            protected CLt718xChip(IChipStructurePersistence persist) : base(persist) 
            {
            }

            /// <summary>
            /// Relies on the subclass override of createModelAndBuilder to pick the model before
            /// connecting it to bag.
            /// </summary>
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                this._chipModel.ConnectToPropBag(bag);
            }

            /// <summary>
            /// Store and restore run to completion here, which is why the WAIT overrides below are
            /// empty.
            /// </summary>
            public override void BEGIN_STORE_USER_ALL()
            {
                STORE_USER_ALL();
            }
            public override void BEGIN_RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL();
            }
            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
                //All the delays are built into the memory transfer cycles...so crickets... 
            }
            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
                //All the delays are built into the memory transfer cycles...so crickets... 
            }
            public override void CLEAR_FAULT_LOG()
            {
                //Null Implemented for compatibility
            }

            public override void RebootChip()
            {
                // Sends the single-byte MFR_RESET_FENVANIX command to this chip's address.
                mTransport.SendByte(this.Address, CltPmbusCommand.MFR_RESET_FENVANIX);
            }

            public override void CLEAR_PEAKS()
            {
                // no op
            }


            /// <summary>
            /// Adds two tab rules to the common bucketing. In normal mode, the exact tab "Faults"
            /// lists only global commands and the exact tab "Status" lists only non-global ones;
            /// every other tab, and telemetry mode, sees both.
            /// </summary>
            protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
            {
                SortedDictionary<string, CategoryList> sortedCategories = new SortedDictionary<string, CategoryList>(new SubCategoryComparer()); ;

                bool inCategoryCategory = (!string.IsNullOrEmpty(category) && !category.StartsWith("All"));
                bool inFilter = (!string.IsNullOrEmpty(filter) && !filter.StartsWith("All") && !filter.StartsWith("Show"));
                foreach (RegisterModelBase pair in this._viewBuilder.Properties)
                {
                    //This will be hit if the property Fvp attribute is not defined...
                    if (showTelemetryOnly && !pair.Fvp.IsStatus)
                    {
                        continue;
                    }
                    if (!showTelemetryOnly && pair.Fvp.IsStatus)
                    {
                        continue;
                    }

                    //Keep non-global commands out of the Faults tab and global commands out of the Status tab
                    if (!showTelemetryOnly && "Faults".Equals(category) && !pair.Fvp.PmbusCommand.Global)
                    {
                        // Reached for a non-global command when the tab is exactly "Faults"
                        // (case-sensitive); "faults" or "All" do not trigger it.
                        continue;
                    }
                    if (!showTelemetryOnly && "Status".Equals(category) && pair.Fvp.PmbusCommand.Global)
                    {
                        // Global commands stay out of the "Status" tab, so a command appears under
                        // at most one of these two tabs.
                        continue;
                    }
                    bool hideReg = false;

                    if (inFilter)
                    {
                        // The filter test runs after the tab rules, so a register must pass both
                        // to be listed.
                        hideReg = !pair.Fvp.FiltersIncludedIn.Contains(filter);

                    }

                    // Beware that tabs are composed of categories.  Anyway, determine the category of the current register here...
                    string regCat = this._chipModel.GetRegCategory(pair);

                    // Hide stuff not in filter or not in category
                    if (!hideReg)
                    {
                        if (!inCategoryCategory) // no category IS the selector chosen...
                        {
                            // In this branch each register is placed once, under its own category.
                            if (!sortedCategories.ContainsKey(regCat))
                            {
                                sortedCategories.Add(regCat, new CategoryList(regCat));
                            }
                            sortedCategories[regCat].RegisterList.Add(pair);
                        }
                        else // category is the selected tab
                        {
                            // In this branch a register appears once per matching subcategory of
                            // the selected tab.
                            foreach (string cat in this._chipModel.GetRegCategories(pair))
                            {
                                if (TabNames.GetTabNameForCategory(cat).Equals(category)) // pair's category is a subcategory of our selected category, so add it to the list.
                                {
                                    if (!sortedCategories.ContainsKey(cat))
                                    {
                                        sortedCategories.Add(cat, new CategoryList(cat));
                                    }
                                    sortedCategories[cat].RegisterList.Add(pair);
                                }
                            }
                        }
                    }
                }

                return sortedCategories;
            }

            /// <summary>
            /// Like the other chip classes, it returns early without a page bag and otherwise
            /// connects, buckets and rebuilds the grid. In addition, it sorts each bucket's
            /// registers before adding rows.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }

                PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

                SortedDictionary<string, CategoryList> sortedCategories = getSortedCategories(category, filter, showTelemetryOnly);
                // One comparer instance is reused for every bucket.
                IComparer<RegisterModelBase> comparer = new RegModelComparer();
                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                // Category and register rows share this counter, so ids are unique across the
                // rebuilt grid.
                int categoryIndex = 1; // like an id 


                // First add all other properties this way...
                foreach (string key in sortedCategories.Keys)
                {
                    PropertyEnumerator propEnum = grid.AppendRootCategory(categoryIndex++, key);
                    sortedCategories[key].CategoryPropertyEnum = propEnum;
                    // Sorts the CategoryList in place with RegModelComparer, so row order and row
                    // ids follow that comparer rather than the builder's enumeration order.
                    sortedCategories[key].RegisterList.Sort(comparer);

                    foreach (RegisterModelBase pair in sortedCategories[key].RegisterList)
                    {
                        PropertyEnumerator subPropEnum = grid.AppendProperty(propEnum, categoryIndex++, pair.RegName, this._chipModel, pair.RegName, "PMB");
                        // Status registers become disabled rows; in normal mode none are present,
                        // so every row is enabled.
                        grid.EnableProperty(subPropEnum, !(pair.Fvp != null && pair.Fvp.IsStatus));
                    }
                }

                grid.EndUpdate();
                
            }

        }

        #endregion

        #region [Rgn] Lt7184SChip Implementation 

        /// <summary>
        /// 718x chip bound to Lt7184SChipModel; it only adds model creation and construction, and
        /// takes the grid and command behaviour from CLt718xChip.
        /// </summary>
        public class CLt7184sChip : CLt718xChip
        {
            public Lt7184SChipModel Model
            {
                get
                {
                    // Null until createModelAndBuilder has run.
                    return this._chipModel as Lt7184SChipModel;
                }
            }

            public CLt7184sChip(IChipStructurePersistence persist) : base(persist) 
            {
            }

            /// <summary>
            /// Builds model and builder without connecting to bag, and throws
            /// NotImplementedException for an unsupported manufacturer type.
            /// </summary>
            public static CLt7184sChip BuildFromPropBag(PagePropertyBag bag)
            {
                CLt7184sChip newChip = new CLt7184sChip(null);

                newChip.createModelAndBuilder(bag);

                return newChip;
            }
            
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (this._chipModel == null)
                {
                    // Both Lt7184S and Ltm4714 map to the same Lt7184SChipModel; any other
                    // manufacturer type throws before a builder exists.
                    if (bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Lt7184S || bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Ltm4714)
                    {
                        this._chipModel = new Lt7184SChipModel();
                    }
                    else
                    {
                        throw new NotImplementedException("CombinedUserData_CDUBKMMVSRC: Could not match ChipModel from SdkMfr data.");
                    }
                }
                if (this._viewBuilder == null)
                {
                    this._viewBuilder = new ChipPropertyGridViewBuilder(this._chipModel);
                }
            }
        }

        #endregion
        /// <summary>
        /// 718x chip bound to Lt7182SChipModel, otherwise behaving as CLt718xChip.
        /// </summary>
        public class CLt7182sChip : CLt718xChip
        {
            public Lt7182SChipModel Model
            {
                get
                {
                    return this._chipModel as Lt7182SChipModel;
                }
            }

            public CLt7182sChip(IChipStructurePersistence persist) : base(persist)
            {
            }

            /// <summary>
            /// Creates the chip with no persistence, so only model and builder are set up;
            /// connection to bag happens later in ConnectToPropBag.
            /// </summary>
            public static CLt7182sChip BuildFromPropBag(PagePropertyBag bag)
            {
                CLt7182sChip newChip = new CLt7182sChip(null);

                newChip.createModelAndBuilder(bag);

                return newChip;
            }

            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (this._chipModel == null)
                {
                    // Only eMfrType.Lt7182S is accepted; a bag of another type throws
                    // NotImplementedException.
                    if (bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Lt7182S)
                    {
                        this._chipModel = new Lt7182SChipModel();
                    }
                    else
                    {
                        throw new NotImplementedException("CombinedUserData_CDUBKMMVSRC: Could not match ChipModel from SdkMfr data.");
                    }
                }
                if (this._viewBuilder == null)
                {
                    this._viewBuilder = new ChipPropertyGridViewBuilder(this._chipModel);
                }
            }
        }

        #region [Rgn] Ltm3360Chip Implementation 

        [Serializable]
        public partial class CLtm3360Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Created over _chipModel by createModelAndBuilder; getSortedCategories reads its
            /// Properties.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            /// <summary>
            /// Null until createModelAndBuilder has run, or when the model is not an
            /// Ltm3360ChipModel.
            /// </summary>
            public Ltm3360ChipModel Model
            {
                get
                {
                    return this._chipModel as Ltm3360ChipModel;
                }
            }

            /// <summary>
            /// With no persistence, as in BuildFromPropBag, HS_RSense1Value starts at 10 * 1000.0 =
            /// 10000.0; with persistence this constructor leaves it unchanged.
            /// </summary>
            public CLtm3360Chip(IChipStructurePersistence persist) : base(persist) 
            {
                if( persist == null )
                {
                    HS_RSense1Value = 10 * 1000.0;
                }
            }

            /// <summary>
            /// Builds model and builder from bag and throws NotImplementedException when the type
            /// does not match; the bag is not connected here.
            /// </summary>
            public static CLtm3360Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CLtm3360Chip newChip = new CLtm3360Chip(null);

                newChip.createModelAndBuilder(bag);

                return newChip;
            }

            /// <summary>
            /// Creates model and builder if needed, then connects the model; later calls reconnect
            /// the existing model.
            /// </summary>
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                this._chipModel.ConnectToPropBag(bag);
            }

            #region Custom Methods

            /// <summary>
            /// Store and restore run synchronously, so the WAIT overrides below have nothing to do.
            /// </summary>
            public override void BEGIN_STORE_USER_ALL()
            {
                STORE_USER_ALL();
            }
            public override void BEGIN_RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL();
            }
            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
                //All the delays are built into the memory transfer cycles...so crickets... 
            }
            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
                //All the delays are built into the memory transfer cycles...so crickets... 
            }
            public override void CLEAR_FAULT_LOG()
            {
                //Null Implemented for compatibility
            }

            /// <summary>
            /// Sends no bus command for this chip.
            /// </summary>
            public override void RebootChip()
            {
            }

            public override void CLEAR_PEAKS()
            {
                // no op
            }

            #endregion


            /// <summary>
            /// Same bucketing as the LT4201 and Lt3074 classes, without the 718x Faults and Status
            /// rules or per-bucket sorting.
            /// </summary>
            protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
            {
                SortedDictionary<string, CategoryList> sortedCategories = new SortedDictionary<string, CategoryList>(new SubCategoryComparer()); ;

                // True only for a non-empty category not starting with "All", which switches to
                // tab-based grouping.
                bool inCategoryCategory = (!string.IsNullOrEmpty(category) && !category.StartsWith("All"));
                // A filter of "All..." or "Show..." leaves every register that passes the status
                // split visible.
                bool inFilter = (!string.IsNullOrEmpty(filter) && !filter.StartsWith("All") && !filter.StartsWith("Show"));
                foreach (RegisterModelBase pair in this._viewBuilder.Properties)
                {
                    //This will be hit if the property Fvp attribute is not defined...
                    if (showTelemetryOnly && !pair.Fvp.IsStatus)
                    {
                        continue;
                    }
                    // Normal mode skips status registers; telemetry mode above skips everything
                    // else.
                    if (!showTelemetryOnly && pair.Fvp.IsStatus)
                    {
                        continue;
                    }

                    bool hideReg = false;

                    if (inFilter)
                    {
                        // A register is hidden when this exact filter string is missing from its
                        // FiltersIncludedIn.
                        hideReg = !pair.Fvp.FiltersIncludedIn.Contains(filter);

                    }

                    // Beware that tabs are composed of categories.  Anyway, determine the category of the current register here...
                    string regCat = this._chipModel.GetRegCategory(pair);

                    // Hide stuff not in filter or not in category
                    if (!hideReg)
                    {
                        if (!inCategoryCategory) // no category IS the selector chosen...
                        {
                            // Buckets appear only for categories that hold at least one listed
                            // register.
                            if (!sortedCategories.ContainsKey(regCat))
                            {
                                sortedCategories.Add(regCat, new CategoryList(regCat));
                            }
                            sortedCategories[regCat].RegisterList.Add(pair);
                        }
                        else // category is the selected tab
                        {
                            foreach (string cat in this._chipModel.GetRegCategories(pair))
                            {
                                // Only categories that TabNames places on the selected tab receive
                                // the register, so one register may fill several buckets.
                                if (TabNames.GetTabNameForCategory(cat).Equals(category)) // pair's category is a subcategory of our selected category, so add it to the list.
                                {
                                    if (!sortedCategories.ContainsKey(cat))
                                    {
                                        sortedCategories.Add(cat, new CategoryList(cat));
                                    }
                                    sortedCategories[cat].RegisterList.Add(pair);
                                }
                            }
                        }
                    }
                }

                return sortedCategories;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                // Without a bag for GlobalPage.PageRef nothing is connected and the grid keeps its
                // current rows.
                if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }

                PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
                // Must run before getSortedCategories, because it creates the _viewBuilder that
                // method enumerates.
                ConnectToPropBag(bag);

                SortedDictionary<string, CategoryList> sortedCategories = getSortedCategories(category, filter, showTelemetryOnly);

                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                // Shared by categories and rows, so the ids run 1, 2, 3 and so on across the whole
                // grid.
                int categoryIndex = 1; // like an id 

                // First add all other properties this way...
                foreach (string key in sortedCategories.Keys)
                {
                    PropertyEnumerator propEnum = grid.AppendRootCategory(categoryIndex++, key);
                    sortedCategories[key].CategoryPropertyEnum = propEnum;

                    foreach (RegisterModelBase pair in sortedCategories[key].RegisterList)
                    {
                        // Binds the row to the property named pair.RegName on _chipModel, shown
                        // under the same name.
                        PropertyEnumerator subPropEnum = grid.AppendProperty(propEnum, categoryIndex++, pair.RegName, this._chipModel, pair.RegName, "PMB");
                        // Status registers are disabled; since telemetry mode lists only those,
                        // its rows are all read-only.
                        grid.EnableProperty(subPropEnum, !(pair.Fvp != null && pair.Fvp.IsStatus));
                    }
                }

                grid.EndUpdate();
            }
        }

        #endregion
    }
}
