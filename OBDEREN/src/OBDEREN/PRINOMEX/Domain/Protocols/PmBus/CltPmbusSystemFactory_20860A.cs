using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
   public partial class CltPmbusSystemFactory
   {
      public partial class CLtm3360Chip : ChipModelDefinedChip

      {
         #region ctor-null-validity

         // NO NON-NULL CTOR YET SINCE NO READBACK YET FOR THIS CHIP

         protected override void createModelAndBuilder(PagePropertyBag bag)
         {
            if (_chipModel == null)
            {
               if (bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Ltm3360A)
               {
                  _chipModel = new Ltm3360ChipModel();
               }
               else
               {
                  throw (new NotImplementedException(@"Asked to create an chipModel for some chip other than a Ltm3360Chip"));
               }
            }
            if (_viewBuilder == null)
            {
               _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }
         }

         #endregion
      }

#if true // new MAX20860 stuff
      [Serializable]
      public class Max20860AChip : ChipModelDefinedChip

      {
         protected ChipPropertyGridViewBuilder _viewBuilder;

         #region ctor-null-validity

         // NO NON-NULL CTOR YET SINCE NO READBACK YET FOR THIS CHIP
         [SuppressMessage("ReSharper", "UnusedParameter.Local")]
         public Max20860AChip(IChipStructurePersistence persist)
            : base(persist)
         {

         }

         public Max20860AChipModel Model
         {
            get
            {
               return _chipModel as Max20860AChipModel;
            }
         }

         public static Max20860AChip BuildFromPropBag(PagePropertyBag bag)
         {
            var newChip = new Max20860AChip(null);
            newChip.createModelAndBuilder(bag);
            return newChip;
         }

         public void ConnectToPropBag(PagePropertyBag bag)
         {
            createModelAndBuilder(bag);
            _chipModel.ConnectToPropBag(bag);
         }

         public override void BEGIN_STORE_USER_ALL()
         {
            this.STORE_USER_ALL();
         }
         public override void BEGIN_RESTORE_USER_ALL()
         {
            this.RESTORE_USER_ALL();
         }
         public override void WAIT_RESTORE_USER_ALL_COMPLETE()
         {
            //can't poll status byte, because it is TI compatible subset due to this single
            //cmd based restore
            return;
         }

         public override void WAIT_STORE_USER_ALL_COMPLETE()
         {
            //can't poll status byte, because it is TI compatible subset due to this single
            //cmd based store
            return;
         }
         public override void CLEAR_FAULT_LOG()
         {
            return;
         }
         public override void RebootChip()
         {
            return;
         }
         public override void CLEAR_PEAKS()
         {
            return;
         }

         protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
         {
            var grid = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());

            bool bIsSingleTab = string.IsNullOrEmpty(category) || category.StartsWith(@"All");
            bool bIsFilter = !(string.IsNullOrEmpty(filter) || filter.StartsWith(@"All") || filter.StartsWith(@"No Filter"));
            foreach (var property in _viewBuilder.Properties)
            {
               if (showTelemetryOnly && !property.Fvp.IsStatus)
               {
                  continue;
               }
               else if (!showTelemetryOnly && property.Fvp.IsStatus)
               {
                  continue;
               }

               bool bFilter_FilterIgnore = false;
               if (bIsFilter)
               {
                  bFilter_FilterIgnore = !property.Fvp.FiltersIncludedIn.Contains(filter);
               }
               string cat = _chipModel.GetRegCategory(property);
               if (!bFilter_FilterIgnore)
               {
                  if (bIsSingleTab)
                  {
                     // Add one tab for each sub-category
                     if (!grid.ContainsKey(cat))
                     {
                        grid.Add(cat, new CategoryList(cat));
                     }
                     grid[cat].RegisterList.Add(property);
                  }
                  else
                  {
                     foreach (var oneSubCategory in _chipModel.GetRegCategories(property))
                     {
                        if (TabNames.GetTabNameForCategory(oneSubCategory).Equals(category))
                        {
                           if (!grid.ContainsKey(oneSubCategory))
                           {
                              grid.Add(oneSubCategory, new CategoryList(oneSubCategory));
                           }
                           grid[oneSubCategory].RegisterList.Add(property);
                        }
                     }
                  }
               }
            }
            return grid;
         }

         public override void PopulatePropGrid(PropertyGrid grid, string category, string filter,
            bool showTelemetryOnly)
         {
            if (ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
            {
               PagePropertyBag bag;
               {
                  bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

               }
               ConnectToPropBag(bag);

               var sortedCategories = getSortedCategories(category, filter, showTelemetryOnly);

               IComparer<RegisterModelBase> comparer = new RegModelComparer();

               grid.BeginUpdate();
               grid.Clear();
               grid.SelectedObject = null;

               int nToken = 1;
               foreach (string cat in sortedCategories.Keys)
               {
                  var catEnum = grid.AppendRootCategory(nToken++, cat);
                  sortedCategories[cat].CategoryPropertyEnum = catEnum;

                  sortedCategories[cat].RegisterList.Sort(comparer);

                  foreach (var property in sortedCategories[cat].RegisterList)
                  {
                     PropertyEnumerator isme = grid.AppendProperty(catEnum, nToken++, property.RegName, _chipModel, property.RegName, @"Format=x");

                     grid.EnableProperty(isme, !property.Fvp.IsStatus);  // Set status registers to read-only with "false"

                  }
               }
               grid.EndUpdate();
            }
         }

         protected override void createModelAndBuilder(PagePropertyBag bag)
         {
            if (_chipModel == null)
            {
               if (bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Max20860A)
               {
                  _chipModel = new Max20860AChipModel();
               }
               else
               {
                  throw (new NotImplementedException(@"Asked to create an chipModel for some chip other than a Max20860AChip"));
               }
            }
            if (_viewBuilder == null)
            {
               _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }
         }

         #endregion
      }
#endif


#if true // new MAX20860B stuff
      [Serializable]
      public class CMax20860BChip : ChipModelDefinedChip

      {
         #region ctor

         protected ChipPropertyGridViewBuilder _viewBuilder;

         // NO NON-NULL CTOR YET SINCE NO READBACK YET FOR THIS CHIP
         [SuppressMessage("ReSharper", "UnusedParameter.Local")]
         public CMax20860BChip(IChipStructurePersistence persist)
            : base(persist)
         {

         }

         public Max20860BChipModel Model
         {
            get
            {
               return _chipModel as Max20860BChipModel;
            }
         }

         public static CMax20860BChip BuildFromPropBag(PagePropertyBag bag)
         {
            var newChip = new CMax20860BChip(null);
            newChip.createModelAndBuilder(bag);
            return newChip;
         }

         public void ConnectToPropBag(PagePropertyBag bag)
         {
            createModelAndBuilder(bag);
            _chipModel.ConnectToPropBag(bag);
         }

         public override void BEGIN_STORE_USER_ALL()
         {
            this.STORE_USER_ALL();
         }
         public override void BEGIN_RESTORE_USER_ALL()
         {
            this.RESTORE_USER_ALL();
         }
         public override void WAIT_RESTORE_USER_ALL_COMPLETE()
         {
            //can't poll status byte, because it is TI compatible subset due to this single
            //cmd based restore
            return;
         }
         public override void WAIT_STORE_USER_ALL_COMPLETE()
         {
            //can't poll status byte, because it is TI compatible subset due to this single
            //cmd based store
            return;
         }
         public override void CLEAR_FAULT_LOG()
         {
            return;
         }
         public override void RebootChip()
         {
            return;
         }
         public override void CLEAR_PEAKS()
         {
            return;
         }

         protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
         {
            var grid = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());

            bool bIsSingleTab = string.IsNullOrEmpty(category) || category.StartsWith(@"All");
            bool bIsFilter = !(string.IsNullOrEmpty(filter) || filter.StartsWith(@"All") || filter.StartsWith(@"No Filter"));
            foreach (var property in _viewBuilder.Properties)
            {
               if (showTelemetryOnly && !property.Fvp.IsStatus)
               {
                  continue;
               }
               else if (!showTelemetryOnly && property.Fvp.IsStatus)
               {
                  continue;
               }

               bool bFilter_FilterIgnore = false;
               if (bIsFilter)
               {
                  bFilter_FilterIgnore = !property.Fvp.FiltersIncludedIn.Contains(filter);
               }
               string cat = _chipModel.GetRegCategory(property);
               if (!bFilter_FilterIgnore)
               {
                  if (bIsSingleTab)
                  {
                     // Add one tab for each sub-category
                     if (!grid.ContainsKey(cat))
                     {
                        grid.Add(cat, new CategoryList(cat));
                     }
                     grid[cat].RegisterList.Add(property);
                  }
                  else
                  {
                     foreach (var oneSubCategory in _chipModel.GetRegCategories(property))
                     {
                        if (TabNames.GetTabNameForCategory(oneSubCategory).Equals(category))
                        {
                           if (!grid.ContainsKey(oneSubCategory))
                           {
                              grid.Add(oneSubCategory, new CategoryList(oneSubCategory));
                           }
                           grid[oneSubCategory].RegisterList.Add(property);
                        }
                     }
                  }
               }
            }
            return grid;
         }

         public override void PopulatePropGrid(PropertyGrid grid, string category, string filter,
            bool showTelemetryOnly)
         {
            if (ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
            {
               PagePropertyBag bag;
               {
                  bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

               }
               ConnectToPropBag(bag);

               var sortedCategories = getSortedCategories(category, filter, showTelemetryOnly);

               IComparer<RegisterModelBase> comparer = new RegModelComparer();

               grid.BeginUpdate();
               grid.Clear();
               grid.SelectedObject = null;

               int nToken = 1;
               foreach (string cat in sortedCategories.Keys)
               {
                  var catEnum = grid.AppendRootCategory(nToken++, cat);
                  sortedCategories[cat].CategoryPropertyEnum = catEnum;

                  sortedCategories[cat].RegisterList.Sort(comparer);

                  foreach (var property in sortedCategories[cat].RegisterList)
                  {
                     PropertyEnumerator isme = grid.AppendProperty(catEnum, nToken++, property.RegName, _chipModel, property.RegName, @"Format=x");

                     grid.EnableProperty(isme, !property.Fvp.IsStatus);  // Set status registers to read-only with "false"

                  }
               }
               grid.EndUpdate();
            }
         }

         protected override void createModelAndBuilder(PagePropertyBag bag)
         {
            if (_chipModel == null)
            {
               if (bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Max20860B)
               {
                  _chipModel = new Max20860BChipModel();
               }
               else
               {
                  throw (new NotImplementedException(@"Asked to create an chipModel for some chip other than a Max20860BChip"));
               }
            }
            if (_viewBuilder == null)
            {
               _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }
         }

         #endregion
      }
#endif



#if true // new Max16550 (Max16551) stuff
      [Serializable]
      public class CMax16550Chip : ChipModelDefinedChip

      {
         #region ctor

         protected ChipPropertyGridViewBuilder _viewBuilder;

         // NO NON-NULL CTOR YET SINCE NO READBACK YET FOR THIS CHIP
         [SuppressMessage("ReSharper", "UnusedParameter.Local")]
         public CMax16550Chip(IChipStructurePersistence persist)
            : base(persist)
         {
            if (persist == null)
            {
               // 8.2K Rsense
               HS_PowerRSenseValue = 8200.0;
            }
         }

         public Max16550ChipModel Model
         {
            get
            {
               return _chipModel as Max16550ChipModel;
            }
         }

         public static CMax16550Chip BuildFromPropBag(PagePropertyBag bag)
         {
            var newChip = new CMax16550Chip(null);
            newChip.createModelAndBuilder(bag);
            return newChip;
         }

         public void ConnectToPropBag(PagePropertyBag bag)
         {
            createModelAndBuilder(bag);
            _chipModel.ConnectToPropBag(bag);
         }

         public override void BEGIN_STORE_USER_ALL()
         {
            // NO DIRECT STORE TO EEPROM POSSIBLE
         }
         public override void BEGIN_RESTORE_USER_ALL()
         {
            // NO RESTORE FROM EEPROM POSSIBLE SINCE NONE IS POSSIBLE
         }
         public override void WAIT_RESTORE_USER_ALL_COMPLETE()
         {
            return;
         }
         public override void WAIT_STORE_USER_ALL_COMPLETE()
         {
            return;
         }
         public override void CLEAR_FAULT_LOG()
         {
            return;
         }
         public override void RebootChip()
         {
            return;
         }
         public override void CLEAR_PEAKS()
         {
            mTransport.SendByte(Address, CltPmbusCommand.CLEAR_PEAKS_MAX165XX);
         }

         protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
         {
            var grid = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());

            bool bIsSingleTab = string.IsNullOrEmpty(category) || category.StartsWith(@"All");
            bool bIsFilter = !(string.IsNullOrEmpty(filter) || filter.StartsWith(@"All") || filter.StartsWith(@"No Filter"));
            foreach (var property in _viewBuilder.Properties)
            {
               if (showTelemetryOnly && !property.Fvp.IsStatus)
               {
                  continue;
               }
               else if (!showTelemetryOnly && property.Fvp.IsStatus)
               {
                  continue;
               }

               bool bFilter_FilterIgnore = false;
               if (bIsFilter)
               {
                  bFilter_FilterIgnore = !property.Fvp.FiltersIncludedIn.Contains(filter);
               }
               string cat = _chipModel.GetRegCategory(property);
               if (!bFilter_FilterIgnore)
               {
                  if (bIsSingleTab)
                  {
                     // Add one tab for each sub-category
                     if (!grid.ContainsKey(cat))
                     {
                        grid.Add(cat, new CategoryList(cat));
                     }
                     grid[cat].RegisterList.Add(property);
                  }
                  else
                  {
                     foreach (var oneSubCategory in _chipModel.GetRegCategories(property))
                     {
                        if (TabNames.GetTabNameForCategory(oneSubCategory).Equals(category))
                        {
                           if (!grid.ContainsKey(oneSubCategory))
                           {
                              grid.Add(oneSubCategory, new CategoryList(oneSubCategory));
                           }
                           grid[oneSubCategory].RegisterList.Add(property);
                        }
                     }
                  }
               }
            }
            return grid;
         }

         public override void PopulatePropGrid(PropertyGrid grid, string category, string filter,
            bool showTelemetryOnly)
         {
            if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
            {
               return;
            }
            PagePropertyBag bag;
            {
               bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

            }
            ConnectToPropBag(bag);

            var sortedCategories = getSortedCategories(category, filter, showTelemetryOnly);

            grid.BeginUpdate();
            grid.Clear();
            grid.SelectedObject = null;

            int nToken = 1;
            foreach (string cat in sortedCategories.Keys)
            {
               var catEnum = grid.AppendRootCategory(nToken++, cat);
               sortedCategories[cat].CategoryPropertyEnum = catEnum;

               foreach (var property in sortedCategories[cat].RegisterList)
               {
                  PropertyEnumerator isme = grid.AppendProperty(catEnum, nToken++, property.RegName, _chipModel, property.RegName, @"Format=x");

                  grid.EnableProperty(isme, !property.Fvp.IsStatus);  // Set status registers to read-only with "false"

               }
            }
            grid.EndUpdate();
         }

         protected override void createModelAndBuilder(PagePropertyBag bag)
         {
            if (_chipModel == null)
            {
               if ((bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Max16550)  || 
                  (bag.ChipInfo.MfrAndRev.MfrType == eMfrType.Max16551))
               {
                   _chipModel = new Max16550ChipModel();
               }
               else
               {
                  throw (new NotImplementedException(@"Asked to create an chipModel for some chip other than a Max16550Chip"));
               }
            }
            if (_viewBuilder == null)
            {
               _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }
         }

         #endregion
      }
#endif

#if true // new Max16545 stuff
      [Serializable]
      public partial class CMax16545Chip : ChipModelDefinedChip

      {
         #region ctor

         protected ChipPropertyGridViewBuilder _viewBuilder;

         // NO NON-NULL CTOR YET SINCE NO READBACK YET FOR THIS CHIP
         [SuppressMessage("ReSharper", "UnusedParameter.Local")]
         public CMax16545Chip(IChipStructurePersistence persist)
            : base(persist)
         {
            if (persist == null)
            {
               // 8.2K Rsense
               HS_PowerRSenseValue = 8200.0;
            }
         }

         public Max16545ChipModel Model
         {
            get
            {
               return _chipModel as Max16545ChipModel;
            }
         }

         public static CMax16545Chip BuildFromPropBag(PagePropertyBag bag)
         {
            var newChip = new CMax16545Chip(null);
            newChip.createModelAndBuilder(bag);
            return newChip;
         }

         public void ConnectToPropBag(PagePropertyBag bag)
         {
            createModelAndBuilder(bag);
            _chipModel.ConnectToPropBag(bag);
         }

         public override void BEGIN_STORE_USER_ALL()
         {
            // NO DIRECT STORE TO EEPROM POSSIBLE
         }
         public override void BEGIN_RESTORE_USER_ALL()
         {
            // NO RESTORE FROM EEPROM POSSIBLE SINCE NONE IS POSSIBLE
         }
         public override void WAIT_RESTORE_USER_ALL_COMPLETE()
         {
            return;
         }
         public override void WAIT_STORE_USER_ALL_COMPLETE()
         {
            return;
         }
         public override void CLEAR_FAULT_LOG()
         {
            return;
         }
         public override void RebootChip()
         {
            return;
         }
         public override void CLEAR_PEAKS()
         {
            mTransport.SendByte(Address, CltPmbusCommand.CLEAR_PEAKS_MAX165XX);
         }

         protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
         {
            var grid = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());

            bool bIsSingleTab = string.IsNullOrEmpty(category) || category.StartsWith(@"All");
            bool bIsFilter = !(string.IsNullOrEmpty(filter) || filter.StartsWith(@"All") || filter.StartsWith(@"No Filter"));
            foreach (var property in _viewBuilder.Properties)
            {
               if (showTelemetryOnly && !property.Fvp.IsStatus)
               {
                  continue;
               }
               else if (!showTelemetryOnly && property.Fvp.IsStatus)
               {
                  continue;
               }

               bool bFilter_FilterIgnore = false;
               if (bIsFilter)
               {
                  bFilter_FilterIgnore = !property.Fvp.FiltersIncludedIn.Contains(filter);
               }
               string cat = _chipModel.GetRegCategory(property);
               if (!bFilter_FilterIgnore)
               {
                  if (bIsSingleTab)
                  {
                     // Add one tab for each sub-category
                     if (!grid.ContainsKey(cat))
                     {
                        grid.Add(cat, new CategoryList(cat));
                     }
                     grid[cat].RegisterList.Add(property);
                  }
                  else
                  {
                     foreach (var oneSubCategory in _chipModel.GetRegCategories(property))
                     {
                        if (TabNames.GetTabNameForCategory(oneSubCategory).Equals(category))
                        {
                           if (!grid.ContainsKey(oneSubCategory))
                           {
                              grid.Add(oneSubCategory, new CategoryList(oneSubCategory));
                           }
                           grid[oneSubCategory].RegisterList.Add(property);
                        }
                     }
                  }
               }
            }
            return grid;
         }

         #endregion
      }
#endif


   }
}
