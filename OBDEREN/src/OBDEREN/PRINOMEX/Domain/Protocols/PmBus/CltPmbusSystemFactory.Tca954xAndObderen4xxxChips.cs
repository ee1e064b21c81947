/*
 * Wraps several chip types so each can build a register model from a page property bag and show
 * that model's registers in a SmartPropertyGrid. Each wrapper keeps one chip model and one
 * ChipPropertyGridViewBuilder made from it; createModelAndBuilder makes both lazily, model first,
 * and both BuildFromPropBag and ConnectToPropBag go through it. PopulatePropGrid first checks that
 * the registry returned by ObjectFactory has a bag for the global page, then fetches this chip's
 * bag, connects the model to it and rebuilds the grid. Registers are grouped under root categories
 * and filtered by tab name and by status flag.
 */
using System;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using Linear;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX;
using PRINOMEX.PropertyStuff;
using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public partial class CltPmbusSystemFactory
	{
		public partial class CObderen4306Chip : ChipModelDefinedChip
		{
			/// <summary>
			/// Rebuilds the grid from scratch for this chip. It returns without touching the grid
			/// if no global page bag exists yet. It connects the model to the chip's bag before
			/// reading registers, because the builder and model may not exist until then.
			/// </summary>
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return;
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

				// A null or empty category, or one starting with "ELEC", shows every tab; any
				// other value must equal the tab name that TabNames maps the register's category
				// to.
				bool isBlank = string.IsNullOrEmpty(category) || category.StartsWith("ELEC");
				grid.BeginUpdate();
				grid.Clear();
				grid.SelectedObject = null;
				int tabIndex = 1;
				PropertyEnumerator propEnum = null;
				Dictionary<string, CategoryList> catList = new Dictionary<string, CategoryList>();
				foreach (RegisterModelBase regModel in _viewBuilder.Properties)
				{
					string regCategory = _chipModel.GetRegCategory(regModel);
					string catStr = TabNames.GetTabNameForCategory(regCategory);
					if (isBlank || catStr.Equals(category))
					{
						// Both halves together mean the register shows only when its IsStatus flag
						// equals showTelemetryOnly: telemetry mode shows status registers only,
						// and normal mode shows only the rest.
						if ((!showTelemetryOnly || regModel.Fvp.IsStatus) && (showTelemetryOnly || !regModel.Fvp.IsStatus))
						{
							// Categories are keyed by register category, not by tab name, so
							// several categories on one tab each get their own root, created when
							// the first matching register in that category is met.
							if (!catList.ContainsKey(regCategory))
							{
								// One counter numbers both category rows and property rows. For
								// example, registers r1 and r2 in category A and then r3 in B give
								// A=1, r1=2, r2=3, B=4, r3=5.
								PropertyEnumerator catEnum = grid.AppendRootCategory(tabIndex++, regCategory);
								catList.Add(regCategory, new CategoryList(regCategory, catEnum));
							}
							catList[regCategory].RegisterList.Add(regModel);
							// Each row is bound to the chip model and looked up by the register
							// name, so the model must expose a property of that name.
							propEnum = grid.AppendProperty(catList[regCategory].CategoryPropertyEnum,
															tabIndex++,
															regModel.RegName,
															_chipModel,
															regModel.RegName,
															"fake type");
							grid.EnableProperty(propEnum, true);
						}
					}
				}

				grid.EndUpdate();
			}

            /// <summary>
            /// Lazy and idempotent: once set, the model and builder are kept, and later bags are
            /// only connected and never used to rebuild. The model must be built first because the
            /// builder is constructed over it.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                    _chipModel = Obderen4306ChipModel.BuildModelFromBag(bag);
                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }
		}
		/// <summary>
		/// Wrapper whose model is a TCA9545AChipModel held in the base _chipModel field. It has no
		/// store, restore, reboot or fault action.
		/// </summary>
		[Serializable]
		public class CTca9545Chip : ChipModelDefinedChip
		{
			/// <summary>
			/// Set once by createModelAndBuilder; PopulatePropGrid enumerates its Properties, so it
			/// must exist before the grid is filled.
			/// </summary>
			protected ChipPropertyGridViewBuilder _viewBuilder;

			public CTca9545Chip(IChipStructurePersistence persist)
				: base(persist)
			{

			}
			/// <summary>
			/// Creates the chip with a null persistence object and builds its model and builder
			/// from the bag, but does not connect the model to the bag; ConnectToPropBag does that.
			/// </summary>
			public static CTca9545Chip BuildFromPropBag(PagePropertyBag bag)
			{
                CTca9545Chip chip = new CTca9545Chip(null);
				chip.createModelAndBuilder(bag);
				return chip;
			}

			/// <summary>
			/// Safe to call repeatedly: the model is built only on the first call, and then the
			/// existing model is connected to the given bag.
			/// </summary>
			public void ConnectToPropBag(PagePropertyBag bag)
			{
                createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}

			/// <summary>
			/// The begin calls forward to the synchronous STORE and RESTORE methods, which do
			/// nothing here, so the WAIT methods have nothing to wait for.
			/// </summary>
			public override void BEGIN_STORE_USER_ALL() { STORE_USER_ALL(); }

			public override void BEGIN_RESTORE_USER_ALL() { RESTORE_USER_ALL(); }

			public override void WAIT_RESTORE_USER_ALL_COMPLETE() { }

			public override void WAIT_STORE_USER_ALL_COMPLETE() { }

			public override void STORE_USER_ALL() { }

			public override void RESTORE_USER_ALL() { }

			public override void RebootChip() { }

			public override void CLEAR_FAULTS()	{ }

			/// <summary>
			/// Null if the model has not been built yet or if _chipModel holds another model type.
			/// </summary>
			public TCA9545AChipModel Model
			{
				get { return _chipModel as TCA9545AChipModel; }
			}

			/// <summary>
			/// Same steps as the grid fill above: it needs the global page bag, shows one root per
			/// register category, and matches status registers against showTelemetryOnly.
			/// </summary>
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return;
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

				bool isBlank = string.IsNullOrEmpty(category) || category.StartsWith("ELEC");
				grid.BeginUpdate();
				grid.Clear();
				grid.SelectedObject = null;
				int tabIndex = 1;
				PropertyEnumerator propEnum = null;
				Dictionary<string, CategoryList> catList = new Dictionary<string, CategoryList>();
				foreach (RegisterModelBase regModel in _viewBuilder.Properties)
				{
					string regCategory = _chipModel.GetRegCategory(regModel);
					string catStr = TabNames.GetTabNameForCategory(regCategory);
					if (isBlank || catStr.Equals(category))
					{
						if ((!showTelemetryOnly || regModel.Fvp.IsStatus) && (showTelemetryOnly || !regModel.Fvp.IsStatus))
						{
							if (!catList.ContainsKey(regCategory))
							{
								PropertyEnumerator catEnum = grid.AppendRootCategory(tabIndex++, regCategory);
								catList.Add(regCategory, new CategoryList(regCategory, catEnum));
							}
							catList[regCategory].RegisterList.Add(regModel);
							propEnum = grid.AppendProperty(catList[regCategory].CategoryPropertyEnum,
															tabIndex++,
															regModel.RegName,
															_chipModel,
															regModel.RegName,
															"fake type");
							grid.EnableProperty(propEnum, true);
						}
					}
				}

				grid.EndUpdate();
			}

            /// <summary>
            /// Builds a TCA9545AChipModel from the bag only on the first call; the builder is then
            /// made over that same model.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                    _chipModel = TCA9545AChipModel.BuildModelFromBag(bag);
                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }

		}
		/// <summary>
		/// Same structure as CTca9545Chip, but the model is built as a TCA9548AChipModel and all
		/// chip actions are empty.
		/// </summary>
		[Serializable]
		public class CTca9548Chip : ChipModelDefinedChip
		{
			protected ChipPropertyGridViewBuilder _viewBuilder;

			public CTca9548Chip(IChipStructurePersistence persist)
				: base(persist)
			{

			}
			/// <summary>
			/// Returns a chip with its model and builder built, but the model is not connected to
			/// the bag until ConnectToPropBag is called.
			/// </summary>
			public static CTca9548Chip BuildFromPropBag(PagePropertyBag bag)
			{
                CTca9548Chip chip = new CTca9548Chip(null);
				chip.createModelAndBuilder(bag);
				return chip;
			}

			public void ConnectToPropBag(PagePropertyBag bag)
			{
                createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}

			public override void BEGIN_STORE_USER_ALL() { STORE_USER_ALL(); }

			public override void BEGIN_RESTORE_USER_ALL() { RESTORE_USER_ALL(); }

			public override void WAIT_RESTORE_USER_ALL_COMPLETE() { }

			public override void WAIT_STORE_USER_ALL_COMPLETE() { }

			public override void STORE_USER_ALL() { }

			public override void RESTORE_USER_ALL() { }

			public override void RebootChip() { }

			public override void CLEAR_FAULTS() { }

			/// <summary>
			/// The as-cast gives null before the model is built, or if _chipModel was set to
			/// another model type.
			/// </summary>
			public TCA9548AChipModel Model
			{
				get { return _chipModel as TCA9548AChipModel; }
			}

			/// <summary>
			/// Clears and refills the grid. When no global page bag is registered it returns early
			/// and leaves the grid's current contents as they were.
			/// </summary>
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return;
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

				bool isBlank = string.IsNullOrEmpty(category) || category.StartsWith("ELEC");
				grid.BeginUpdate();
				grid.Clear();
				grid.SelectedObject = null;
				int tabIndex = 1;
				PropertyEnumerator propEnum = null;
				Dictionary<string, CategoryList> catList = new Dictionary<string, CategoryList>();
				foreach (RegisterModelBase regModel in _viewBuilder.Properties)
				{
					string regCategory = _chipModel.GetRegCategory(regModel);
					string catStr = TabNames.GetTabNameForCategory(regCategory);
					if (isBlank || catStr.Equals(category))
					{
						if ((!showTelemetryOnly || regModel.Fvp.IsStatus) && (showTelemetryOnly || !regModel.Fvp.IsStatus))
						{
							if (!catList.ContainsKey(regCategory))
							{
								PropertyEnumerator catEnum = grid.AppendRootCategory(tabIndex++, regCategory);
								catList.Add(regCategory, new CategoryList(regCategory, catEnum));
							}
							catList[regCategory].RegisterList.Add(regModel);
							propEnum = grid.AppendProperty(catList[regCategory].CategoryPropertyEnum,
															tabIndex++,
															regModel.RegName,
															_chipModel,
															regModel.RegName,
															"fake type");
							grid.EnableProperty(propEnum, true);
						}
					}
				}

				grid.EndUpdate();
			}

            /// <summary>
            /// The order matters: the view builder needs the model, so _chipModel is assigned
            /// first.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                    _chipModel = TCA9548AChipModel.BuildModelFromBag(bag);
                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }

		}
		/// <summary>
		/// Unlike the other wrappers, this one derives from CPmbusChipBase and keeps its model in
		/// its own _model field rather than the base _chipModel.
		/// </summary>
		[Serializable]
		public class CObderen4151Chip : CPmbusChipBase
		{
			/// <summary>
			/// The model that grid rows are bound to and that GetRegCategory is asked about. It
			/// stays null until createModelAndBuilder runs.
			/// </summary>
			private Obderen4151ChipModel _model;
			protected ChipPropertyGridViewBuilder _viewBuilder;

			public CObderen4151Chip(IChipStructurePersistence persist)
				: base(persist)
			{

			}
			public static CObderen4151Chip BuildFromPropBag(PagePropertyBag bag)
			{
                CObderen4151Chip chip = new CObderen4151Chip(null);
				chip.createModelAndBuilder(bag);
				return chip;
			}

			/// <summary>
			/// Builds the model on first use and then connects it to the bag. Calling this with a
			/// different bag later connects the same model again and does not rebuild it.
			/// </summary>
			public void ConnectToPropBag(PagePropertyBag bag)
			{
                createModelAndBuilder(bag);
				_model.ConnectToPropBag(bag);
			}

			/// <summary>
			/// Store, restore and fault clearing do nothing for this chip.
			/// </summary>
			public override void STORE_USER_ALL() { }

			public override void RESTORE_USER_ALL() { }

			public Obderen4151ChipModel Model
			{
				get { return _model; }
			}

			public override void CLEAR_FAULTS() { }

			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return;
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

				bool isBlank = string.IsNullOrEmpty(category) || category.StartsWith("ELEC");
				grid.BeginUpdate();
				grid.Clear();
				grid.SelectedObject = null;
				int tabIndex = 1;
				PropertyEnumerator propEnum = null;
				Dictionary<string, CategoryList> catList = new Dictionary<string, CategoryList>();
				foreach (RegisterModelBase regModel in _viewBuilder.Properties)
				{
					// Categories come from _model here, so this fill depends on
					// createModelAndBuilder having set _model through ConnectToPropBag above.
					string regCategory = _model.GetRegCategory(regModel);
					string catStr = TabNames.GetTabNameForCategory(regCategory);
					if (isBlank || catStr.Equals(category))
					{
						if ((!showTelemetryOnly || regModel.Fvp.IsStatus) && (showTelemetryOnly || !regModel.Fvp.IsStatus))
						{
							if (!catList.ContainsKey(regCategory))
							{
								PropertyEnumerator catEnum = grid.AppendRootCategory(tabIndex++, regCategory);
								catList.Add(regCategory, new CategoryList(regCategory, catEnum));
							}
							catList[regCategory].RegisterList.Add(regModel);
							propEnum = grid.AppendProperty(catList[regCategory].CategoryPropertyEnum,
															tabIndex++,
															regModel.RegName,
															_model,
															regModel.RegName,
															"fake type");
							grid.EnableProperty(propEnum, true);
						}
					}
				}
				grid.EndUpdate();
			}

			/// <summary>
			/// Not an override, because this class's base differs from the others. It builds _model
			/// once and then wraps it in the view builder.
			/// </summary>
			protected void createModelAndBuilder(PagePropertyBag bag)
            {
                if(_model == null)
                    _model = Obderen4151ChipModel.BuildModelFromBag(bag);
                if(_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_model);
            }

		}
		/// <summary>
		/// Wrapper over an Obderen4260ChipModel. Its only chip action is clearing faults over the
		/// SMBus transport.
		/// </summary>
		[Serializable]
		public class CObderen4260Chip : ChipModelDefinedChip
		{
			protected ChipPropertyGridViewBuilder _viewBuilder;

			public CObderen4260Chip(IChipStructurePersistence persist)
				: base(persist)
			{

			}

			/// <summary>
			/// Uses a null persistence object; the model is built but stays unconnected until
			/// ConnectToPropBag.
			/// </summary>
			public static CObderen4260Chip BuildFromPropBag(PagePropertyBag bag)
			{
                CObderen4260Chip chip = new CObderen4260Chip(null);
				chip.createModelAndBuilder(bag);
				return chip;
			}

			public void ConnectToPropBag(PagePropertyBag bag)
			{
                createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}


			/// <summary>
			/// Store and restore do nothing for this chip.
			/// </summary>
			public override void STORE_USER_ALL() { }

			public override void RESTORE_USER_ALL() { }

			public Obderen4260ChipModel Model
			{
				get { return _chipModel as Obderen4260ChipModel; }
			}

			/// <summary>
			/// Writes the byte 0 to the chip-specific fault command at this chip's bus address. Any
			/// transport error is left to the caller.
			/// </summary>
			public override void CLEAR_FAULTS()
			{
				mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_D_OBDEREN4260, 0);
			}

			/// <summary>
			/// Needs the global page bag. It fills the grid only with registers whose status flag
			/// matches showTelemetryOnly and whose tab matches the category, or every tab when the
			/// category is blank or starts with "ELEC".
			/// </summary>
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return;
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

				bool isBlank = string.IsNullOrEmpty(category) || category.StartsWith("ELEC");
				grid.BeginUpdate();
				grid.Clear();
				grid.SelectedObject = null;
				int tabIndex = 1;
				PropertyEnumerator propEnum = null;
				Dictionary<string, CategoryList> catList = new Dictionary<string, CategoryList>();
				foreach (RegisterModelBase regModel in _viewBuilder.Properties)
				{
					string regCategory = _chipModel.GetRegCategory(regModel);
					string catStr = TabNames.GetTabNameForCategory(regCategory);
					if (isBlank || catStr.Equals(category))
					{
						if ((!showTelemetryOnly || regModel.Fvp.IsStatus) && (showTelemetryOnly || !regModel.Fvp.IsStatus))
						{
							if (!catList.ContainsKey(regCategory))
							{
								PropertyEnumerator catEnum = grid.AppendRootCategory(tabIndex++, regCategory);
								catList.Add(regCategory, new CategoryList(regCategory, catEnum));
							}
							catList[regCategory].RegisterList.Add(regModel);
							propEnum = grid.AppendProperty(catList[regCategory].CategoryPropertyEnum,
															tabIndex++,
															regModel.RegName,
															_chipModel,
															regModel.RegName,
															"fake type");
							grid.EnableProperty(propEnum, true);
						}
					}
				}

				grid.EndUpdate();
			}

            /// <summary>
            /// Builds the Obderen4260ChipModel only if none exists yet, so the first bag seen
            /// decides the model's contents.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                    _chipModel = Obderen4260ChipModel.BuildModelFromBag(bag);
                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }

		}
		/// <summary>
		/// Same shape as CObderen4260Chip, with its own model type and fault command.
		/// </summary>
		[Serializable]
		public class CObderen4280Chip : ChipModelDefinedChip
		{
			/// <summary>
			/// Builder over _chipModel; null until createModelAndBuilder first runs.
			/// </summary>
			protected ChipPropertyGridViewBuilder _viewBuilder;

			public CObderen4280Chip(IChipStructurePersistence persist)
				: base(persist)
			{

			}
			/// <summary>
			/// Gives a chip with its model and builder ready but not connected to the bag.
			/// </summary>
			public static CObderen4280Chip BuildFromPropBag(PagePropertyBag bag)
			{
                CObderen4280Chip chip = new CObderen4280Chip(null);
				chip.createModelAndBuilder(bag);
				return chip;
			}

			/// <summary>
			/// Builds the model and builder on first use, then connects the model to the bag.
			/// </summary>
			public void ConnectToPropBag(PagePropertyBag bag)
			{
                createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}


			public override void STORE_USER_ALL() { }

			public override void RESTORE_USER_ALL() { }

			/// <summary>
			/// Null until the model is built, or if _chipModel holds a different type.
			/// </summary>
			public Obderen4280ChipModel Model
			{
				get { return _chipModel as Obderen4280ChipModel; }
			}

			/// <summary>
			/// Sends the byte 0 with this chip's own fault command to its address, the same way the
			/// 4260 wrapper does with its command.
			/// </summary>
			public override void CLEAR_FAULTS()
			{
				mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_D_OBDEREN4280, 0);
			}

			/// <summary>
			/// The shared tab counter runs across all categories, so row indexes depend on the
			/// order in which the view builder yields registers.
			/// </summary>
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                    return;
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

				bool isBlank = string.IsNullOrEmpty(category) || category.StartsWith("ELEC");
				grid.BeginUpdate();
				grid.Clear();
				grid.SelectedObject = null;
				int tabIndex = 1;
				PropertyEnumerator propEnum = null;
				Dictionary<string, CategoryList> catList = new Dictionary<string, CategoryList>();
				foreach (RegisterModelBase regModel in _viewBuilder.Properties)
				{
					string regCategory = _chipModel.GetRegCategory(regModel);
					string catStr = TabNames.GetTabNameForCategory(regCategory);
					if (isBlank || catStr.Equals(category))
					{
						if ((!showTelemetryOnly || regModel.Fvp.IsStatus) && (showTelemetryOnly || !regModel.Fvp.IsStatus))
						{
							if (!catList.ContainsKey(regCategory))
							{
								PropertyEnumerator catEnum = grid.AppendRootCategory(tabIndex++, regCategory);
								catList.Add(regCategory, new CategoryList(regCategory, catEnum));
							}
							catList[regCategory].RegisterList.Add(regModel);
							propEnum = grid.AppendProperty(catList[regCategory].CategoryPropertyEnum,
															tabIndex++,
															regModel.RegName,
															_chipModel,
															regModel.RegName,
															"fake type");
							grid.EnableProperty(propEnum, true);
						}
					}
				}

				grid.EndUpdate();
			}

            /// <summary>
            /// The first call decides the model; later calls keep both the model and the builder.
            /// </summary>
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                    _chipModel = Obderen4280ChipModel.BuildModelFromBag(bag);
                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
            }

		}
		[Serializable]
		public partial class CObderen4261Chip : ChipModelDefinedChip
		{
			/// <summary>
			/// Declared for this chip's view builder; nothing in this part of the class sets or
			/// reads it.
			/// </summary>
			protected ChipPropertyGridViewBuilder _viewBuilder;

			public CObderen4261Chip(IChipStructurePersistence persist)
				: base(persist)
			{

			}
			/// <summary>
			/// Gives _chipModel as an Obderen4261ChipModel, or null if it is unset or of another
			/// type.
			/// </summary>
			public Obderen4261ChipModel Model
			{
				get { return _chipModel as Obderen4261ChipModel; }
			}
		}
	}
}
