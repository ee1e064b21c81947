/*
 * Nested chip classes in this partial factory each tie a chip type to a register model and a
 * property-grid view builder, and fill a SmartPropertyGrid with that model's registers. A chip is
 * made either from a persistence object or through BuildFromPropBag. The model and builder are
 * then created lazily from the manufacturer type in a property bag. PopulatePropGrid looks up the
 * chip's bag, connects the model to it, and groups the builder's registers into sorted categories
 * before rebuilding the grid. The ADM127x-family classes also send SMBus commands over the chip's
 * transport for reboot, clearing peaks and store or restore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using Linear.Common;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Drawing.Design;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusSystemFactory
    {
        public partial class CMax16545Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Fills the grid from the chip's page bag. The guard must run first: if the registry
            /// has no bag for the global page, the method returns and the grid is left untouched,
            /// not cleared.
            /// </summary>
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef)) return;

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

                // Connecting must come before getSortedCategories, because that call reads the
                // model and view builder that ConnectToPropBag creates when they are still null.
                ConnectToPropBag(bag);

                SortedDictionary<string, CategoryList> SortedCategoryList = getSortedCategories(category, filter, showTelemetryOnly);

                // BeginUpdate and EndUpdate bracket the whole rebuild. Clearing and dropping the
                // selected object first means no entries from an earlier chip or filter remain.
                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                // A single counter numbers root categories and properties alike, so every grid
                // entry gets a distinct id in the order it is appended. With categories A (two
                // registers) and B (one), A=1, its registers 2 and 3, B=4, its register 5.
                int index = 1;
                foreach (string catLabel in SortedCategoryList.Keys)
                {
                    // Categories come out in the order set by the dictionary's
                    // SubCategoryComparer, not in insertion order. Each CategoryList keeps its
                    // grid node so it can be found later.
                    PropertyEnumerator categoryProp = grid.AppendRootCategory(index++, catLabel);
                    SortedCategoryList[catLabel].CategoryPropertyEnum = categoryProp;
                    foreach (var item in SortedCategoryList[catLabel].RegisterList)
                    {
                        // Each row is bound to the chip model as the target object, using the
                        // register's name both as label and as member name. Editing a row
                        // therefore acts on the model.
                        PropertyEnumerator prop = grid.AppendProperty(categoryProp, index++, item.RegName, _chipModel, item.RegName, "");
                        // getSortedCategories keeps only registers whose IsStatus equals
                        // showTelemetryOnly. As a result, rows are editable in the normal view and
                        // all read-only in the telemetry view.
                        grid.EnableProperty(prop, !item.Fvp.IsStatus);
                    }
                }
                grid.EndUpdate();
            }

            /// <summary>
            /// Lazy set-up: the model is only created while it is null, so a later call with a bag
            /// of another manufacturer type does not replace it. An unlisted type throws
            /// NotImplementedException.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                {
                    switch (bag.ChipInfo.MfrAndRev.MfrType)
                    {
                        case eMfrType.Max16545:
                            _chipModel = new Max16545ChipModel();
                            break;
                        default:
                            throw new NotImplementedException("Unknown Chip Type");
                    }
                }

                // The builder is made from the model, so it has to come after the model step.
                // Reversing the order would pass a null model on the first call.
                if (_viewBuilder == null)
                {
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
                }
            }
        }

        [Serializable]
        public class CMax17616Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// View builder for this chip. It stays null until createModelAndBuilder runs, and
            /// getSortedCategories reads its Properties.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            public CMax17616Chip(IChipStructurePersistence persist)
                : base(persist)
            {
                // do nothing   
            }

            public Max17616ChipModel Model
            {
                // The as-cast yields null until a model has been created, or if the stored model
                // is of another type.
                get { return _chipModel as Max17616ChipModel; }
            }

            /// <summary>
            /// A chip made with no persistence object, whose model and builder are created from the
            /// bag's manufacturer type. The model is not connected to the bag here; that happens in
            /// ConnectToPropBag.
            /// </summary>
            public static CMax17616Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CMax17616Chip chip = new CMax17616Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            /// <summary>
            /// Makes sure the model and builder exist, then connects the model to the bag. This is
            /// safe to call again because set-up only fills null fields.
            /// </summary>
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }

            public override void BEGIN_STORE_USER_ALL()
            {
            }

            public override void BEGIN_RESTORE_USER_ALL()
            {
            }

            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
            }

            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
            }


            public override void CLEAR_FAULT_LOG()
            {
            }

            public override void RebootChip()
            {
            }

            public override void CLEAR_PEAKS()
            {
            }

            /// <summary>
            /// Groups the builder's registers into categories for display. A key is added the first
            /// time a category is seen, so each category appears once however many registers share
            /// it.
            /// </summary>
            protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
            {
                SortedDictionary<string, CategoryList> SortedCategoryList = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());
                // Category filtering is off for null, empty or "<"-prefixed values such as a
                // placeholder entry. The text filter is also off for values starting with
                // "Filter".
                bool catFilterOn = !string.IsNullOrEmpty(category) && !category.StartsWith("<");
                bool fltrQryFilterOn = !string.IsNullOrEmpty(filter) && !filter.StartsWith("<") && !filter.StartsWith("Filter");


                foreach (RegisterModelBase item in _viewBuilder.Properties)
                {
                    // The two checks together keep exactly the registers whose IsStatus equals
                    // showTelemetryOnly. A register is never in both views.
                    if (showTelemetryOnly && !item.Fvp.IsStatus) continue;
                    if (!showTelemetryOnly && item.Fvp.IsStatus) continue;

                    bool checkForInclude = false;

                    if (fltrQryFilterOn)
                    {
                        // When the text filter is on, a register is dropped unless its
                        // FiltersIncludedIn contains the filter string.
                        checkForInclude = !item.Fvp.FiltersIncludedIn.Contains(filter);
                    }

                    string realCategoryName = _chipModel.GetRegCategory(item);

                    if (checkForInclude == true) continue;
                    // Without a category filter, each register goes under the single category from
                    // GetRegCategory.
                    if (!catFilterOn)
                    {
                        if (!SortedCategoryList.ContainsKey(realCategoryName))
                            SortedCategoryList.Add(realCategoryName, new CategoryList(realCategoryName, null));

                        SortedCategoryList[realCategoryName].RegisterList.Add(item);
                    }
                    else
                    {
                        // With a category filter, a register can land in several categories. It is
                        // added under each of its categories whose tab name equals the selected
                        // category, and is skipped entirely if none match.
                        var cats = _chipModel.GetRegCategories(item);

                        foreach (string cat in cats)
                        {
                            if (!TabNames.GetTabNameForCategory(cat).Equals(category))
                                continue;

                            if (!SortedCategoryList.ContainsKey(cat))
                                SortedCategoryList.Add(cat, new CategoryList(cat, null));

                            SortedCategoryList[cat].RegisterList.Add(item);
                        }
                    }
                }

                return SortedCategoryList;
            }

            /// <summary>
            /// Same rebuild as above: check the global page bag, connect, group, then append
            /// categories and rows under one update bracket with a shared id counter.
            /// </summary>
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef)) return;

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

                ConnectToPropBag(bag);

                SortedDictionary<string, CategoryList> SortedCategoryList = getSortedCategories(category, filter, showTelemetryOnly);

                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                int index = 1;
                foreach (string catLabel in SortedCategoryList.Keys)
                {
                    PropertyEnumerator categoryProp = grid.AppendRootCategory(index++, catLabel);
                    SortedCategoryList[catLabel].CategoryPropertyEnum = categoryProp;
                    foreach (var item in SortedCategoryList[catLabel].RegisterList)
                    {
                        PropertyEnumerator prop = grid.AppendProperty(categoryProp, index++, item.RegName, _chipModel, item.RegName, "");
                        // Rows are enabled only for non-status registers, which in practice means
                        // only in the non-telemetry view.
                        grid.EnableProperty(prop, !item.Fvp.IsStatus);
                    }
                }
                grid.EndUpdate();
            }

            /// <summary>
            /// Both MAX17616 variants share one model class. Any other manufacturer type throws,
            /// and the model is only set while it is null.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                {
                    switch (bag.ChipInfo.MfrAndRev.MfrType)
                    {
                        case eMfrType.Max17616:
                        case eMfrType.Max17616A:
                            _chipModel = new Max17616ChipModel();
                            break;
                        default:
                            throw new NotImplementedException("Unknown Chip Type");
                    }
                }

                if (_viewBuilder == null)
                {
                    // Built after the model and from it; left as is on later calls.
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel); 
                }
            }
        }

        [Serializable]
        public class CAdm1278Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Grid view builder for this chip, created lazily together with the model.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            public CAdm1278Chip(IChipStructurePersistence persist)
                : base(persist)
            {
                // A default for HS_PowerRSenseValue applies only when there is no persistence
                // object, as in BuildFromPropBag. A persisted chip keeps whatever the base
                // constructor set.
                if (persist == null)
                {
                    HS_PowerRSenseValue = 0.000245;
                }
            }

            public Adm1278ChipModel Model
            {
                // Null until the model is created.
                get { return _chipModel as Adm1278ChipModel; }
            }

            /// <summary>
            /// Goes through the null-persistence constructor, so the default HS_PowerRSenseValue
            /// applies, then picks the model from the bag.
            /// </summary>
            public static CAdm1278Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CAdm1278Chip chip = new CAdm1278Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            /// <summary>
            /// Must run before getSortedCategories reads _viewBuilder; PopulatePropGrid calls it
            /// for that reason.
            /// </summary>
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }

            /// <summary>
            /// Starting a store calls STORE_USER_ALL directly, and the paired wait method below has
            /// an empty body.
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
            }

            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
            }

            public override void RebootChip()
            {
                // Sends the single byte 0xD9 to this chip's address through the SMBus transport.
                mTransport.SmBusTransport.SendByte(this.Address, 0xD9);
            }

            /// <summary>
            /// Writes a zero word to each of the five peak commands in the listed order, using the
            /// same SmBusWord for every write. No exception is caught here, so a failing write
            /// stops the remaining ones.
            /// </summary>
            public override void CLEAR_PEAKS()
            {
                SmBusWord ZERO_PK = new SmBusWord(0);

                CltPmbusCommand[] cmds = new CltPmbusCommand[]{
                        CltPmbusCommand.PEAK_IOUT_ADM127X, 
                        CltPmbusCommand.PEAK_VIN_ADM127X, 
                        CltPmbusCommand.PEAK_VOUT_ADM127X, 
                        CltPmbusCommand.PEAK_TEMP_ADM127X, 
                        CltPmbusCommand.PEAK_PIN_ADM127X
                };
                for (int i = 0; i < cmds.Length; ++i)
                {
                    mTransport.SmBusTransport.WriteWord(this.Address, cmds[i], ZERO_PK);
                }
            }

            /// <summary>
            /// Same grouping rules as in the other chip classes: the telemetry flag, the text
            /// filter, then one category or every matching tab category per register.
            /// </summary>
            protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
            {
                SortedDictionary<string, CategoryList> SortedCategoryList = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());
                bool catFilterOn = !string.IsNullOrEmpty(category) && !category.StartsWith("<");
                bool fltrQryFilterOn = !string.IsNullOrEmpty(filter) && !filter.StartsWith("<") && !filter.StartsWith("Filter");


                foreach (RegisterModelBase item in _viewBuilder.Properties)
                {
                    if (showTelemetryOnly && !item.Fvp.IsStatus) continue;
                    // Keeps only registers whose IsStatus matches the view, so a register shows in
                    // exactly one of the two views.
                    if (!showTelemetryOnly && item.Fvp.IsStatus) continue;

                    bool checkForInclude = false;

                    if (fltrQryFilterOn)
                    {
                        // Drop the register when the active filter is not in its
                        // FiltersIncludedIn.
                        checkForInclude = !item.Fvp.FiltersIncludedIn.Contains(filter);
                    }

                    string realCategoryName = _chipModel.GetRegCategory(item);

                    if (checkForInclude == true) continue;
                    if (!catFilterOn)
                    {
                        if (!SortedCategoryList.ContainsKey(realCategoryName))
                            SortedCategoryList.Add(realCategoryName, new CategoryList(realCategoryName, null));

                        SortedCategoryList[realCategoryName].RegisterList.Add(item);
                    }
                    else
                    {
                        // Category filter on: a register may go under several categories, each one
                        // whose tab name equals the selected category.
                        var cats = _chipModel.GetRegCategories(item);

                        foreach (string cat in cats)
                        {
                            if (!TabNames.GetTabNameForCategory(cat).Equals(category))
                                continue;

                            if (!SortedCategoryList.ContainsKey(cat))
                                SortedCategoryList.Add(cat, new CategoryList(cat, null));

                            SortedCategoryList[cat].RegisterList.Add(item);
                        }
                    }
                }

                return SortedCategoryList;
            }

            /// <summary>
            /// Returns early without clearing the grid if the global page has no bag. Otherwise it
            /// connects to the chip's bag and rebuilds the grid from the grouped registers.
            /// </summary>
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef)) return;

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

                ConnectToPropBag(bag);

                SortedDictionary<string, CategoryList> SortedCategoryList = getSortedCategories(category, filter, showTelemetryOnly);

                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                // One counter shared by categories and rows gives each grid entry a unique,
                // increasing id.
                int index = 1;
                foreach (string catLabel in SortedCategoryList.Keys)
                {
                    PropertyEnumerator categoryProp = grid.AppendRootCategory(index++, catLabel);
                    SortedCategoryList[catLabel].CategoryPropertyEnum = categoryProp;
                    foreach (var item in SortedCategoryList[catLabel].RegisterList)
                    {
                        PropertyEnumerator prop = grid.AppendProperty(categoryProp, index++, item.RegName, _chipModel, item.RegName, "");
                        grid.EnableProperty(prop, !item.Fvp.IsStatus);
                    }
                }
                grid.EndUpdate();
            }

            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                {
                    // ADM1278 and ADM1281 both map to Adm1278ChipModel. Any other type throws.
                    switch (bag.ChipInfo.MfrAndRev.MfrType)
                    {
                        case eMfrType.Adm1278:
                        case eMfrType.Adm1281:
                            _chipModel = new Adm1278ChipModel();
                            break;
                        default:
                            throw new NotImplementedException("Unknown Chip Type");
                    }
                }

                if (_viewBuilder == null)
                {
                    // Depends on the model created just above.
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
                }
            }
        }

        [Serializable]
        public class CAdm1272Chip : ChipModelDefinedChip
        {
            protected ChipPropertyGridViewBuilder _viewBuilder;

            /// <summary>
            /// As with the other ADM chips, the HS_PowerRSenseValue default is set only when no
            /// persistence object is given.
            /// </summary>
            public CAdm1272Chip(IChipStructurePersistence persist)
                : base(persist)
            {
                if (persist == null)
                {
                    HS_PowerRSenseValue = 0.000245;
                }
            }

            public Adm1272ChipModel Model
            {
                get { return _chipModel as Adm1272ChipModel; }
            }

            /// <summary>
            /// Creates the chip without persistence and chooses the model from the bag. Connecting
            /// to the bag is done separately.
            /// </summary>
            public static CAdm1272Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CAdm1272Chip chip = new CAdm1272Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            /// <summary>
            /// Creates the model and builder if they are missing, then connects the model to the
            /// bag. Later calls reuse the existing model.
            /// </summary>
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }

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
            }

            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
            }

            public override void RebootChip()
            {
                // Same reboot write as the other ADM chips: one byte, 0xD9, sent to this address.
                mTransport.SmBusTransport.SendByte(this.Address, 0xD9);
            }

            /// <summary>
            /// Zeroes five peak registers one after another with a shared zero word. An exception
            /// from any write ends the loop early.
            /// </summary>
            public override void CLEAR_PEAKS()
            {
                SmBusWord ZERO_PK = new SmBusWord(0);

                CltPmbusCommand[] cmds = new CltPmbusCommand[]{
                        CltPmbusCommand.PEAK_IOUT_ADM127X, 
                        CltPmbusCommand.PEAK_VIN_ADM127X, 
                        CltPmbusCommand.PEAK_VOUT_ADM127X, 
                        CltPmbusCommand.PEAK_TEMP_ADM127X, 
                        CltPmbusCommand.PEAK_PIN_ADM127X
                };
                for (int i = 0; i < cmds.Length; ++i)
                {
                    mTransport.SmBusTransport.WriteWord(this.Address, cmds[i], ZERO_PK);
                }
            }

            /// <summary>
            /// Grouping and filtering here follow the same steps as the other classes'
            /// getSortedCategories.
            /// </summary>
            protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
            {
                SortedDictionary<string, CategoryList> SortedCategoryList = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());
                bool catFilterOn = !string.IsNullOrEmpty(category) && !category.StartsWith("<");
                bool fltrQryFilterOn = !string.IsNullOrEmpty(filter) && !filter.StartsWith("<") && !filter.StartsWith("Filter");


                foreach (RegisterModelBase item in _viewBuilder.Properties)
                {
                    if (showTelemetryOnly && !item.Fvp.IsStatus) continue;
                    if (!showTelemetryOnly && item.Fvp.IsStatus) continue;

                    bool checkForInclude = false;

                    if (fltrQryFilterOn)
                    {
                        checkForInclude = !item.Fvp.FiltersIncludedIn.Contains(filter);
                    }

                    string realCategoryName = _chipModel.GetRegCategory(item);

                    // The filter decision comes after the category lookup, but a register marked
                    // for exclusion is still skipped before anything is added.
                    if (checkForInclude == true) continue;
                    if (!catFilterOn)
                    {
                        if (!SortedCategoryList.ContainsKey(realCategoryName))
                            SortedCategoryList.Add(realCategoryName, new CategoryList(realCategoryName, null));

                        SortedCategoryList[realCategoryName].RegisterList.Add(item);
                    }
                    else
                    {
                        var cats = _chipModel.GetRegCategories(item);

                        foreach (string cat in cats)
                        {
                            // Only categories that belong to the selected tab are kept.
                            if (!TabNames.GetTabNameForCategory(cat).Equals(category))
                                continue;

                            if (!SortedCategoryList.ContainsKey(cat))
                                SortedCategoryList.Add(cat, new CategoryList(cat, null));

                            SortedCategoryList[cat].RegisterList.Add(item);
                        }
                    }
                }

                return SortedCategoryList;
            }

            /// <summary>
            /// Rebuilds the grid for this chip under one BeginUpdate/EndUpdate pair; editable rows
            /// appear only in the non-telemetry view.
            /// </summary>
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef)) return;

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

                ConnectToPropBag(bag);

                SortedDictionary<string, CategoryList> SortedCategoryList = getSortedCategories(category, filter, showTelemetryOnly);

                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                int index = 1;
                foreach (string catLabel in SortedCategoryList.Keys)
                {
                    PropertyEnumerator categoryProp = grid.AppendRootCategory(index++, catLabel);
                    SortedCategoryList[catLabel].CategoryPropertyEnum = categoryProp;
                    foreach (var item in SortedCategoryList[catLabel].RegisterList)
                    {
                        PropertyEnumerator prop = grid.AppendProperty(categoryProp, index++, item.RegName, _chipModel, item.RegName, "");
                        grid.EnableProperty(prop, !item.Fvp.IsStatus);
                    }
                }
                grid.EndUpdate();
            }

            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                {
                    // ADM1272 and ADM1273 share Adm1272ChipModel; an unlisted type throws
                    // NotImplementedException.
                    switch (bag.ChipInfo.MfrAndRev.MfrType)
                    {
                        case eMfrType.Adm1272:
                        case eMfrType.Adm1273:
                            _chipModel = new Adm1272ChipModel();
                            break;
                        default:
                            throw new NotImplementedException("Unknown Chip Type");
                    }
                }

                if (_viewBuilder == null)
                {
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
                }
            }
        }


        [Serializable]
        public partial class CAdm1275Chip : ChipModelDefinedChip
        {
            protected ChipPropertyGridViewBuilder _viewBuilder;

            /// <summary>
            /// The HS_PowerRSenseValue default applies only when persist is null.
            /// </summary>
            public CAdm1275Chip(IChipStructurePersistence persist)
                : base(persist)
            {
                if (persist == null)
                {
                    HS_PowerRSenseValue = 0.000245;
                }
            }

            public Adm1275ChipModel Model
            {
                get { return _chipModel as Adm1275ChipModel; }
            }

            /// <summary>
            /// The model is picked from the bag's manufacturer type; the bag is not connected here.
            /// </summary>
            public static CAdm1275Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CAdm1275Chip chip = new CAdm1275Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            /// <summary>
            /// Set-up only fills null fields, so repeated calls connect the same model again.
            /// </summary>
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }

            /// <summary>
            /// Store and restore call STORE_USER_ALL and RESTORE_USER_ALL at once, while the wait
            /// methods have empty bodies.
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
            }

            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
            }

            public override void RebootChip()
            {
                // Sends byte 0xD9 to this chip's address.
                mTransport.SmBusTransport.SendByte(this.Address, 0xD9);
            }

            /// <summary>
            /// Clears the five ADM127x peak registers by writing zero to each in turn; the first
            /// write that throws stops the rest.
            /// </summary>
            public override void CLEAR_PEAKS()
            {
                SmBusWord ZERO_PK = new SmBusWord(0);

                CltPmbusCommand[] cmds = new CltPmbusCommand[]{
                        CltPmbusCommand.PEAK_IOUT_ADM127X, 
                        CltPmbusCommand.PEAK_VIN_ADM127X, 
                        CltPmbusCommand.PEAK_VOUT_ADM127X, 
                        CltPmbusCommand.PEAK_TEMP_ADM127X, 
                        CltPmbusCommand.PEAK_PIN_ADM127X
                };
                for (int i = 0; i < cmds.Length; ++i)
                {
                    mTransport.SmBusTransport.WriteWord(this.Address, cmds[i], ZERO_PK);
                }
            }
        }
    }
}
