using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;

using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusSystemFactory
    {
        /// <summary>
        ///   This class combines the notions of a runtime view and an edit time model.
        ///   It has two sources of design: 
        ///     1. the SMBUS is defined and registers therin are driving the model 
        ///     2. the System Firmware API (SFWApi - used to fetch static user settable settings)
        ///        defines registers as well
        /// </summary>
        public partial class CAdm1275Chip : ChipModelDefinedChip
        {
            #region Propertygrid methods
            /// <summary>
            ///   Builds a SortedDictionary from the properties in the _viewBuilder#Properties collection
            ///     filters for visibility == status only and category.
            /// </summary>
            /// <param name="showTelemetryOnly">if true only dynamic properties (visiblity==STATUS)
            ///                                 will be added to the result</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
            {
                // Keys are ordered by SubCategoryComparer, so root categories reach the grid in
                // that order rather than plain string order.
                SortedDictionary<string, CategoryList> retval = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());

                // A null, empty or "*"-prefixed category means no tab restriction; each register
                // then lands under its single primary category.
                bool useCategories = !string.IsNullOrEmpty(category) && !category.StartsWith("*");

                // A filter that is empty, starts with "*" or starts with "ALL" disables filtering,
                // so every register passes this stage.
                bool useFilter = !string.IsNullOrEmpty(filter) && !filter.StartsWith("*") && !filter.StartsWith("ALL");
                foreach (RegisterModelBase rm in _viewBuilder.Properties)
                {
                    //   showTelemetryOnly -> show only STATUS_PROPS
                    //  !showTelemetryOnly -> show only non STATUS_PROPS
                    if (showTelemetryOnly && !rm.Fvp.IsStatus) continue;
                    // Telemetry and settings views are exclusive: a register appears in exactly
                    // one of them, never both.
                    if (!showTelemetryOnly && rm.Fvp.IsStatus) continue;

                    //check the filter if any
                    bool skip = false;
                    if (useFilter)
                    {
                        skip = !rm.Fvp.FiltersIncludedIn.Contains(filter);
                    }

                    // The primary category is looked up even for registers about to be skipped.
                    string subcategory = _chipModel.GetRegCategory(rm);
                    if (skip) continue;

                    if (!useCategories)
                    {
                        if (!retval.ContainsKey(subcategory))
                        {
                            retval.Add(subcategory, new CategoryList(subcategory, null));
                        }
                        retval[subcategory].RegisterList.Add(rm);
                    }
                    else
                    {
                        //create a property for each subcategory that meets this category filter
                        foreach (string subcat in _chipModel.GetRegCategories(rm))
                        {
                            // A register can belong to several subcategories, so it may be added
                            // to more than one list when a tab is chosen.
                            if (TabNames.GetTabNameForCategory(subcat).Equals(category))
                            {
                                if (!retval.ContainsKey(subcat))
                                {
                                    retval.Add(subcat, new CategoryList(subcat, null));
                                }
                                retval[subcat].RegisterList.Add(rm);
                            }
                        }
                    }
                }
                // Empty when nothing passes the filters; the caller then draws an empty grid.
                return retval;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                // Without the global page bag nothing is drawn and the grid keeps whatever it
                // showed before.
                if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }
                PagePropertyBag pbag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
                // Binds the model to the current bag before the category lookup, which reads
                // _chipModel and _viewBuilder.
                ConnectToPropBag(pbag);

                //add a property for each subcategory
                SortedDictionary<string, CategoryList> sdcats = getSortedCategories(category, filter, showTelemetryOnly);

                // BeginUpdate/EndUpdate bracket the rebuild so the grid repaints once; an
                // exception before EndUpdate leaves it suspended.
                grid.BeginUpdate();

                grid.Clear();
                grid.SelectedObject = null;
                // One counter supplies unique ids to both categories and properties, e.g.
                // categories A{x,y}, B{z} get ids A=1, x=2, y=3, B=4, z=5.
                int i = 1;
                foreach (string key in sdcats.Keys)
                {
                    PropertyEnumerator ptenm = grid.AppendRootCategory(i++, key);
                    sdcats[key].CategoryPropertyEnum = ptenm;

                    foreach (RegisterModelBase rm in sdcats[key].RegisterList)
                    {
                        PropertyEnumerator pe = grid.AppendProperty(ptenm, i++, rm.RegName, _chipModel, rm.RegName, "");
                        // Telemetry rows are read-only; only settings rows are editable.
                        grid.EnableProperty(pe, !rm.Fvp.IsStatus);
                    }
                }

                grid.EndUpdate();
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag)
            {
                if (_chipModel == null)
                {
                    // Only the Adm1275 type is accepted; any other type in the bag throws.
                    switch (bag.ChipInfo.MfrAndRev.MfrType)
                    {
                        case Linear.Common.Interfaces.eMfrType.Adm1275:
                            _chipModel = new Adm1275ChipModel();
                            break;
                        default:
                            throw new System.NotImplementedException("Unknown Manufacturer");
                    }
                }
                // Model and builder are created once and reused on later calls, even if a
                // different bag is passed.
                if (_viewBuilder == null)
                {
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
                }
            }
        }//CAdm1275Chip
    }//CltPmbusSystemFactory
}//OBDEREN.PRINOMEX.Domain.Protocols.PmBus
