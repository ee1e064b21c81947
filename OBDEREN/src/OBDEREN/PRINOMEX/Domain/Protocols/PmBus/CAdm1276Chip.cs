using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;

using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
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
        [SerializableAttribute()]
        public class CAdm1276Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// This field hides any _viewBuilder in the base class; code here reads and writes only
            /// this one.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            /// <summary>
            ///  Constructs an object from a BSON definition
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CAdm1276Chip(IChipStructurePersistence persist) : base(persist)
            {

                // A null persistence object means a fresh chip, which gets a default sense
                // resistor value; a loaded chip keeps its persisted value.
                if (persist == null)
                {
                    this.HS_PowerRSenseValue = 0.000245;
                }
            }

            public Adm1276ChipModel Model
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _chipModel as Adm1276ChipModel; }
            }

            #region Static Methods

            /// <summary>
            ///   Assumes pagebag has been populated somehow
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CAdm1276Chip BuildFromPropBag(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag)
            {
                // Passing null selects the default resistor value in the constructor.
                CAdm1276Chip retval = new CAdm1276Chip(null);

                retval.createModelAndBuilder(bag);
                return retval;
            }
            #endregion

            #region Member Methods

            /// <summary>
            ///   Transfers the statics parameters from this model object to the supplied
            ///   PagePropertyBag. 
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag)
            {
                // Ensures model and builder exist before the model is bound to the bag.
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }
            #endregion
            #region PMBus and proprietary commands

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_STORE_USER_ALL()
            {
                // The store runs synchronously here, so the matching wait method has nothing to
                // do.
                this.STORE_USER_ALL();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_RESTORE_USER_ALL()
            {
                // The restore runs synchronously here, so the matching wait method has nothing to
                // do.
                this.RESTORE_USER_ALL();
            }

            /// <summary>
            ///   a pure virtual that subclasses override and is aware of the necessity
            ///   for doing so or not.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
            }

            /// <summary>
            ///   a pure virtual that subclasses override and is aware of the necessity
            ///   for doing so or not.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RebootChip()
            {
                // A single send-byte command with no data; the command code is sent as given.
                CPmbusChipBase.mTransport.SmBusTransport.SendByte(Address, 217);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_PEAKS()
            {
                // Zero is written to every peak register to reset it.
                SmBusWord word = new SmBusWord(0);
                CltPmbusCommand[] writeCmds = new CltPmbusCommand[]
                {
                    CltPmbusCommand.PEAK_IOUT_ADM127X,
                    CltPmbusCommand.PEAK_VIN_ADM127X,
                    CltPmbusCommand.PEAK_VOUT_ADM127X,
                    CltPmbusCommand.PEAK_TEMP_ADM127X,
                    CltPmbusCommand.PEAK_PIN_ADM127X,
                };
                // The writes go out one by one; if one throws, the rest are not sent and earlier
                // peaks stay cleared.
                for (int i =0;i<writeCmds.Length;i++)
                {
                    CPmbusChipBase.mTransport.SmBusTransport.WriteWord(Address, writeCmds[i], word);
                }
            }
            #endregion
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
                SortedDictionary<string, CategoryList> retval = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());

                // A null, empty or "*"-prefixed category means no tab restriction; each register
                // then lands under its single primary category.
                bool useCategories = !string.IsNullOrEmpty(category) && !category.StartsWith("*");

                // A filter that is empty, starts with "*" or starts with "ALL" disables filtering.
                bool useFilter = !string.IsNullOrEmpty(filter) && !filter.StartsWith("*") && !filter.StartsWith("ALL");
                foreach (RegisterModelBase rm in _viewBuilder.Properties)
                {
                    //   showTelemetryOnly -> show only STATUS_PROPS
                    //  !showTelemetryOnly -> show only non STATUS_PROPS
                    if (showTelemetryOnly && !rm.Fvp.IsStatus) continue;
                    // Telemetry and settings views are exclusive; a register shows in only one.
                    if (!showTelemetryOnly && rm.Fvp.IsStatus) continue;

                    //check the filter if any
                    bool skip = false;
                    if (useFilter)
                    {
                        skip = !rm.Fvp.FiltersIncludedIn.Contains(filter);
                    }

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
                            // A register may be listed under several matching subcategories of the
                            // chosen tab.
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
                return retval;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                // Without the global page bag the method returns and leaves the grid unchanged.
                if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }
                PagePropertyBag pbag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
                // Must run before getSortedCategories, which needs _chipModel and _viewBuilder to
                // be set.
                ConnectToPropBag(pbag);

                //add a property for each subcategory
                SortedDictionary<string, CategoryList> sdcats = getSortedCategories(category, filter, showTelemetryOnly);

                grid.BeginUpdate();

                grid.Clear();
                grid.SelectedObject = null;
                // Shared id counter for categories and properties; every grid item gets a distinct
                // id.
                int i = 1;
                foreach (string key in sdcats.Keys)
                {
                    PropertyEnumerator ptenm = grid.AppendRootCategory(i++, key);
                    sdcats[key].CategoryPropertyEnum = ptenm;

                    foreach (RegisterModelBase rm in sdcats[key].RegisterList)
                    {
                        PropertyEnumerator pe = grid.AppendProperty(ptenm, i++, rm.RegName, _chipModel, rm.RegName, "");
                        // Status registers are shown but disabled for editing.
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
                    // Only Adm1276 is accepted; any other type throws.
                    switch (bag.ChipInfo.MfrAndRev.MfrType)
                    {
                        case Linear.Common.Interfaces.eMfrType.Adm1276:
                            _chipModel = new Adm1276ChipModel();
                            break;
                        default:
                            throw new System.NotImplementedException("Unknown Manufacturer");
                    }
                }
                // Built once from the model in place at that time; later calls reuse it.
                if (_viewBuilder == null)
                {
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
                }
            }
        }//CAdm1276Chip
    }//CltPmbusSystemFactory
}//OBDEREN.PRINOMEX.Domain.Protocols.PmBus
